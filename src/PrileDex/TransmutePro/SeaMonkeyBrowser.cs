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

        public override string GetId () {
            return "SeaMonkeyHtml" ;
        }

        public override string GetName () {
            return "SeaMonkey" ;
        }

        public override string GetDisplayName () {
            return string.Format (StringResources.GetString ("125"), GetName ()) ;
        }

        public override string GetBrowseTitle () {
            return string.Format (StringResources.GetString ("127"), GetDisplayName ()) ;
        }

        public override string GetDescription () {
            return string.Format (StringResources.GetString ("128"), GetDisplayName ()) ;
        }

        public override string GetDefaultExtension () {
            return null ;
        }

        public override Image GetIcon () {
            return IconResources.GetSeaMonkeyImage () ;
        }

        public override ImportTaskBase GetImporter () {
            return importTask ;
        }

        public override BackgroundTask GetExporter () {
            return mapper ;
        }

        public override string GetFileFilter () {
            return string.Format ("{0} (*.html)|*.html|{1} (*.*)|*.*", GetDisplayName (), StringResources.GetString ("129")) ;
        }

        public override BookmarkFormat GetAccessType () {
            return BookmarkFormat.File ;
        }

        public override bool SupportedBackup () {
            return true ;
        }

        public override bool GetFileCreationSupport () {
            return true ;
        }

        public override bool SupportsFolders () {
            return true ;
        }

        public override bool SupportsDescriptions () {
            return true ;
        }

        public override bool SupportsDates () {
            return false ;
        }

        public override bool IsExperimental () {
            return false ;
        }

        public override bool IsHidden () {
            return false ;
        }

        public override bool SupportsUnicode () {
            return true ;
        }

        public override bool RequiresElevation () {
            return false ;
        }

        public override bool GetFileMustExist () {
            return false ;
        }

        public override bool IsDeprecated () {
            return false ;
        }

        public override List <string> GetBookmarkFiles () {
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
