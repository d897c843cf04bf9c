using System.Windows.Forms ;

namespace PrileDex.TransmutePro {
    internal sealed partial class AboutForm : Form {
        public AboutForm() {
            this.InitializeComponent () ;

            this.Text = string.Format (StringResources.GetString ("130"), AppInfo.ProductName ()) ;
            uxProduct.Text = string.Format ("{0} v{1}", AppInfo.ProductName (), GetDisplayVersion ()) ;
            uxCopyright.Text = string.Format (uxCopyright.Text, Application.CompanyName) ;

            uxOK.Text = StringResources.GetString ("201") ;
            uxRegInfoPage.Text = StringResources.GetString ("134") ;
            uxLicenseeLabel.Text = StringResources.GetString ("466") ;
            uxLicenseKindLabel.Text = StringResources.GetString ("467") ;
            uxAcknowledgmentsPage.Text = StringResources.GetString ("132") ;

            ShowRuntimeInfo () ;
        }
    }
}
