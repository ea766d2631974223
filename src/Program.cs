/*
 * Entry point that opens the setup window, or, when the first argument is "--stage", installs into
 * the folder in args[1] without a window and returns 0 on success or 1 on any exception, writing
 * an OK or FAIL line to the optional report file in args[2].
 */
using System;
using System.IO;

namespace Taldeto.DeskSetup
{
    public static class Program
    {
        /// <summary>
        /// WPF requires the UI thread to run in a single-threaded apartment.
        /// </summary>
        [STAThread]
        public static int Main(string[] args)
        {
            if (args != null && args.Length > 0 && args[0] == "--stage")
                return Stage(args);
            ShowWindow();
            return 0;
        }

        static void ShowWindow()
        {
            var app = new System.Windows.Application();
            app.Run(new SetupWindow());
        }

        static int Stage(string[] args)
        {
            // Read before the try so the catch can still report failures, including a missing
            // folder argument.
            string reportPath = args.Length > 2 ? args[2] : null;
            try
            {
                LicenseClient.ProtectionRoundtrip();
                if (args.Length < 2) throw new InstallException("Missing stage folder.");
                var install = DeskInstall.ApplyTo(args[1]);
                string version = DeskInstall.ReadVersionLabel();
                WriteReport(reportPath, "OK " + version + " wrote=" + install.WroteSupportFiles + " kept=" + install.KeptSupportFiles);
                return 0;
            }
            catch (Exception ex)
            {
                WriteReport(reportPath, "FAIL " + ex.Message);
                return 1;
            }
        }

        static void WriteReport(string path, string text)
        {
            // Without a report path, only the exit code carries the outcome.
            if (string.IsNullOrEmpty(path)) return;
            File.WriteAllText(path, text);
        }
    }
}
