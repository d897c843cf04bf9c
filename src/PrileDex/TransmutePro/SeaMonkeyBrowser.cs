using System;
using System.Collections.Generic ;
using System.Drawing;
using System.IO;
using System.Web ;

namespace PrileDex.TransmutePro {
    internal sealed class SeaMonkeyBrowser : BrowserBase {
        private ImportTaskBase importTask = new BookmarkHtmlImporter () ;
        private BackgroundTask mapper = new DefaultImportMapper () ;

        public SeaMonkeyBrowser () {
        }

        public override string BrowserKey () {
            return "SeaMonkeyHtml" ;
        }

        public override string BrowserName () {
            return "SeaMonkey" ;
        }

        public override string ProfileDisplayName () {
            return string.Format (StringResources.GetString ("125"), BrowserName ()) ;
        }

        public override string ImportLabel () {
            return string.Format (StringResources.GetString ("127"), ProfileDisplayName ()) ;
        }

        public override string ExportLabel () {
            return string.Format (StringResources.GetString ("128"), ProfileDisplayName ()) ;
        }

        public override string ExtraDataPath () {
            return null ;
        }

        public override Image BrowserIcon () {
            return IconResources.GetSeaMonkeyImage () ;
        }

        public override ImportTaskBase GetProfileSettings () {
            return importTask ;
        }

        public override BackgroundTask GetProfileMapper () {
            return mapper ;
        }

        public override string FileFilter () {
            return string.Format ("{0} (*.html)|*.html|{1} (*.*)|*.*", ProfileDisplayName (), StringResources.GetString ("129")) ;
        }

        public override BookmarkFormat DefaultProfileKind () {
            return BookmarkFormat.Html ;
        }

        public override bool CanImportBookmarks () {
            return true ;
        }

        public override bool CanImportSettings () {
            return true ;
        }

        public override bool SupportsProfiles () {
            return true ;
        }

        public override bool SupportsMultipleProfiles () {
            return true ;
        }

        public override bool RequiresRestart () {
            return false ;
        }

        public override bool IsExperimental () {
            return false ;
        }

        public override bool NeedsAdminRights () {
            return false ;
        }

        public override bool UsesFileDialog () {
            return true ;
        }

        public override bool IsPortable () {
            return false ;
        }

        public override bool SupportsEncryption () {
            return false ;
        }

        public override bool SupportsCompression () {
            return false ;
        }

        public override List <string> FindBookmarkFiles () {
            List <string> bookmarkFiles = new List<string> () ;

            try {
                string profilesRoot = Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.ApplicationData), "Mozilla\\Profiles") ;

                const string fileName = "bookmarks.html" ;

                if (Directory.Exists (profilesRoot)) {
                    foreach (string profileGroup in Directory.GetDirectories (profilesRoot)) {
                        foreach (string profileDir in Directory.GetDirectories (profileGroup)) {
                            string bookmarkFile = Path.Combine (profileDir, fileName) ;

                            if (File.Exists (bookmarkFile)) {
                                bookmarkFiles.Add (bookmarkFile) ;
                            }
                        }
                    }
                }
            }
            catch (Exception) {
                // Ignore errors -- not much we can do.
            }

            return bookmarkFiles ;
        }
    }
}
