using System.ComponentModel;

namespace PrileDex.TransmutePro {
    internal sealed partial class AppInfo {
        public static string ProductName () {
            return productName ;
        }

        public static void SetProductName (string value) {
            productName = value ;
        }

        public static bool IsTrial () {
            return isTrial ;
        }

        public static void SetTrial (bool value) {
            isTrial = value ;
        }

        public static License GetLicense () {
            return license ;
        }

        public static void SetLicense (License value) {
            license = value ;
        }
    }
}
