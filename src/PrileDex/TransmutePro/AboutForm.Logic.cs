using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PrileDex.TransmutePro {
    partial class AboutForm {
        private void ShowRuntimeInfo () {
            string monoName = PlatformInfo.GetMonoDisplayName () ;

            if (string.IsNullOrEmpty (monoName)) {
                uxFramework.Text = string.Format (StringResources.GetString ("131"), RuntimeEnvironment.GetSystemVersion ()) ;
            }
            else {
                uxFramework.Text = string.Format (StringResources.GetString ("131"), RuntimeEnvironment.GetSystemVersion ()) + " / " + monoName ;
            }

            ShowRegistrationInfo () ;
        }

        private string GetDisplayVersion () {
            Version version = new Version (Application.ProductVersion) ;

            string displayVersion = string.Format ("{0}.{1}", version.Major.ToString (), version.Minor.ToString ().PadLeft (2, '0')) ;

            return displayVersion ;
        }

        private void ShowRegistrationInfo () {
            if (AppInfo.GetLicense () != null) {
                if (AppInfo.GetLicense () is TransmuteLicense) {
                    TransmuteLicense license = (TransmuteLicense) AppInfo.GetLicense () ;

                    uxLicensee.Text = license.GetOwner () ;

                    if (license.GetEdition () == LicenseEdition.Standard) {
                        uxLicenseKind.Text = "Standard" ;
                    }
                    else if (license.GetEdition () == LicenseEdition.Professional) {
                        uxLicenseKind.Text = "Professional" ;
                    }
                    else if (license.GetEdition () == LicenseEdition.Lifetime) {
                        uxLicenseKind.Text = "Lifetime" ;
                    }
                    else {
                        uxLicenseKind.Text = "N/A" ;
                    }
                }
                else if (AppInfo.GetLicense () is DemoLicense) {
                    uxLicensee.Text = "<Demo>" ;
                    uxLicenseKind.Text = "N/A" ;
                }
            }

            using (Stream stream = GetType ().Assembly.GetManifestResourceStream ("PrileDex.TransmutePro.Acknowledgments.txt")) {
                if (stream != null) {
                    using (StreamReader reader = new StreamReader (stream)) {
                        string acknowledgments = reader.ReadToEnd () ;

                        uxAcknowledgmentsInfo.Text = acknowledgments ;
                    }
                }
            }
        }

        private void uxWebSite_LinkClicked (object sender, LinkLabelLinkClickedEventArgs e) {
            string url = "http://www.app-homepage.example/" ;

            try {
                Process.Start (url) ;
            }
            catch (Exception) {
            }
        }
    }
}
