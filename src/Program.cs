using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace PrileDex.TransmutePro
{
    /// <summary>
    /// The program's start.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Gets the licence, then runs "/sync &lt;profile&gt;" from the command line, or else the
        /// main window, which opens a profile path given as the argument.
        /// </summary>
        [STAThread]
        private static int Main(string[] args)
        {
            // FileLicenseProvider gives the installed licence, or the DemoLicense without a valid one.
            AppInfo.SetLicense(LicenseManager.Validate(typeof(ApplicationLauncher), null));

            ApplicationLauncher launcher = new ApplicationLauncher();
            if (args.Length == 2 && string.Equals(args[0], "/sync", StringComparison.OrdinalIgnoreCase))
            {
                return launcher.RunSyncFromProfile(args[1]);
            }

            Application.EnableVisualStyles();
            return launcher.RunMainForm(string.Join(" ", args));
        }
    }
}
