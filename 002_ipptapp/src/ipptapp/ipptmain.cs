/*
 * Starts the program. It loads the settings file, sets up the language controller and loads the
 * module settings, then shows the licence dialog for the configured PBX type to get the feature
 * bits. It then runs the main window with those bits. When the window closed for a restart, with
 * mRestart set by CloseAppProceed, Main calls itself, so each restart repeats the whole sequence,
 * including the licence dialog.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace software_ippt
{
    partial class IpptGui
    {
        //! Language file shipped beside the program
        private const String kLanguageFile = "english.lang";

        /* ==================== Program start */
        [STAThread]
        static unsafe void Main()
        {
            Application.EnableVisualStyles();

            //! Language (the settings dialog may have chosen another file)
            IpptTools.CSettingsFile.Load();
            CLangController langController = new CLangController();
            // The default is language\english.lang under the program folder, and a LanguageFile
            // setting replaces it; CSettingsFile.Load above has to run first for that setting to
            // be read.
            langController.Initialize(IpptTools.CSettingsFile.GetString("LanguageFile", Path.Combine(Path.Combine(Application.StartupPath, "language"), kLanguageFile)));

            //! Settings
            IpptTools.CSettings* settings = Module.GetSettings();
            Module.LoadSettings(settings);

            //! License registration of the configured PBX; three failed keys end the program
            Int32 featureBits;
            if (2 == Module.GetPbxType(settings))
            {
                using (LicenseType2 license = new LicenseType2())
                {
                    license.InitializeLanguageSet(langController);
                    // Only Abort ends the program here; any other result goes on with the dialog's
                    // feature bits.
                    if (DialogResult.Abort == license.ShowDialog())
                    {
                        return;
                    }
                    featureBits = license.GetFeatureBits();
                }
            }
            else
            {
                using (LicenseType1 license = new LicenseType1())
                {
                    license.InitializeLanguageSet(langController);
                    // For this dialog it is Retry, not Abort, that ends the program.
                    if (DialogResult.Retry == license.ShowDialog())
                    {
                        return;
                    }
                    featureBits = license.GetFeatureBits();
                }
            }

            //! Main window
            Application.Run(new IpptGui(langController, featureBits));
            // The flag is cleared before Main runs again, so the new run ends normally unless its
            // own window asks for another restart.
            if (mRestart)
            {
                mRestart = false;
                Main();
            }
        }
    }
}
