using System.Web ;
using System.ComponentModel ;

namespace PrileDex.TransmutePro {
    internal sealed partial class AppInfo {
        public AppInfo () {
        }

        private static string      productName = "Transmute" ;
        private static bool        isTrial     = false ;
        private static License     license     = null ;
    }
}
