using System;
using System.IO;
using System.Net ;
using System.Runtime.Remoting.Messaging ;
using System.Text;
using System.Windows.Forms ;
using System.Xml;

namespace PrileDex.TransmutePro {
    internal static class UpdateChecker {
        private static EventHandler<UpdateCheckEventArgs> updateChecked ;
        private static bool       isChecking     = false ;
        private static XmlDocument updateInfo = new XmlDocument () ;

        public static bool IsChecking () {
            return isChecking ;
        }

        private static void SetChecking (bool value) {
            isChecking = value ;
        }

        private static string GetUpdateUrl () {
            StringBuilder url = new StringBuilder (Properties.Settings.Default.UpdateUrl) ;

            url.Append ("?product=").Append (AppInfo.ProductName ().Replace (" ", string.Empty)) ;
            url.Append ("&platform=").Append (Environment.OSVersion.Platform.ToString ()) ;
            url.Append ("&version=").Append (Application.ProductVersion) ;

            return url.ToString () ;
        }

        private static XmlDocument GetUpdateInfo () {
            return updateInfo ;
        }

        private static void SetUpdateInfo (XmlDocument document) {
            updateInfo = document ;
        }

        public static void AddUpdateChecked (EventHandler<UpdateCheckEventArgs> handler) {
            EventHandler <UpdateCheckEventArgs> previous;
            EventHandler<UpdateCheckEventArgs> current = UpdateChecker.updateChecked ;

            do {
                previous = current ;
                EventHandler<UpdateCheckEventArgs> combined = (EventHandler<UpdateCheckEventArgs>) System.Delegate.Combine (previous, handler) ;
                current = System.Threading.Interlocked.CompareExchange (ref UpdateChecker.updateChecked, combined, previous) ;
            }
            while (current != previous) ;
        }

        public static void RemoveUpdateChecked (EventHandler<UpdateCheckEventArgs> handler) {
            EventHandler <UpdateCheckEventArgs> previous;
            EventHandler<UpdateCheckEventArgs> current = UpdateChecker.updateChecked ;

            do {
                previous = current ;
                EventHandler<UpdateCheckEventArgs> remaining = (EventHandler<UpdateCheckEventArgs>) System.Delegate.Remove (previous, handler) ;
                current = System.Threading.Interlocked.CompareExchange (ref UpdateChecker.updateChecked, remaining, previous) ;
            }
            while (current != previous) ;
        }

        private static void OnUpdateChecked (UpdateCheckEventArgs e) {
            if (updateChecked != null) {
                updateChecked (null, e) ;
            }
        }

        public static void CheckForUpdatesAsync (DateTime? lastCheck) {
            if (IsChecking ()) {
                return ;
            }

            SetChecking (true) ;

            UpdateRequestDelegate request = RequestUpdateInfo ;

            request.BeginInvoke (lastCheck, RequestCompleted, null) ;
        }

        private static void RequestUpdateInfo (DateTime? lastCheck) {
            string lastCheckText = null ;

            if (lastCheck.HasValue) {
                DateTime lastCheckTime = lastCheck.Value;

                lastCheckTime = lastCheckTime.ToUniversalTime () ;
                lastCheckText = lastCheckTime.ToString ("u") ;
            }

            string formData = FormEncoder.Encode (new System.Collections.Generic.List <KeyValueEntry> () {
                new KeyValueEntry ("ProductName", AppInfo.ProductName ()),
                new KeyValueEntry ("ProductVersion", Application.ProductVersion),
                new KeyValueEntry ("LastUpdateCheck", lastCheckText)
            }, EncodingMode.Default) ;

            byte [] body = Encoding.UTF8.GetBytes (formData) ;

            HttpWebRequest request = (HttpWebRequest) WebRequest.Create (GetUpdateUrl ()) ;

            request.AllowAutoRedirect = true ;
            request.Headers.Add ("Pragma", "no-cache") ;
            request.Headers.Add ("Cache-Control", "no-cache") ;
            request.Timeout = 120000 ;
            request.KeepAlive = false ;
            request.Method = "POST" ;
            request.ContentType = "application/x-www-form-urlencoded" ;
            request.ContentLength = body.Length ;

            using (Stream requestStream = request.GetRequestStream ()) {
                requestStream.Write (body, 0, body.Length) ;
            }

            using (WebResponse response = request.GetResponse ()) {
                Encoding encoding = CharsetResolver.GetEncodingFromContentType (response.ContentType, Encoding.UTF8) ;

                using (Stream responseStream = response.GetResponseStream ()) {
                    using (StreamReader reader = new StreamReader (responseStream, encoding)) {
                        SetUpdateInfo (new XmlDocument () { XmlResolver = null }) ;
                        GetUpdateInfo ().LoadXml (reader.ReadToEnd ()) ;
                    }
                }
            }
        }

        private static void RequestCompleted (IAsyncResult result) {
            try {
                AsyncResult asyncResult = (AsyncResult) result ;

                ((UpdateRequestDelegate) asyncResult.AsyncDelegate).EndInvoke (asyncResult) ;

                Version version = new Version() ;

                try {
                    version = GetReleaseVersion () ;
                }
                catch (Exception) {
                    throw new Exception() ;
                }

                OnUpdateChecked (new UpdateCheckEventArgs (version)) ;
            }
            catch (Exception ex) {
                OnUpdateChecked (new UpdateCheckEventArgs (ex)) ;
            }
            finally {
                SetChecking (false) ;
            }
        }

        private static Version GetReleaseVersion () {
            return new Version (GetUpdateInfo ().CreateNavigator ().SelectSingleNode ("/updateInfo/version[@type='release']").Value) ;
        }

        private delegate void UpdateRequestDelegate (DateTime? lastCheck) ;
    }
}
