/*
 * Drives the program's real start through RunMain, with a Windows Forms timer acting as the user:
 * every 100 ms a tick inspects the open forms and closes, fills or clicks them. The first test
 * closes the licence dialog without a key, waits for the phone window to finish connecting and
 * show LCD text, reads its trial flag and clicks its close control. The second writes a temporary
 * settings file, enters one made-up key three times, and collects the message boxes shown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IpptCtrl;
using IpptCtrl.Display;
using IpptTools;
using software_ippt;
using Xunit;
using static ipptapp.Tests.CGuiFixture;

namespace ipptapp.Tests
{
    //! The program's start: licence dialog, then the phone window; and the licence dialog's refusal
    public class CStartTests
    {
        [Fact]
        public void StartWithoutKeyOpensTheTrialPhoneWindowAndCloseEndsIt()
        {
            string lcd = null;
            bool sawLicense = false, trial = false;
            IpptGui gui = null;
            // This is the Windows Forms timer, so its ticks run on the UI thread inside the
            // message loop that RunMain runs.
            Timer user = new Timer { Interval = 100 };
            user.Tick += (s, e) =>
            {
                LicenseType1 license = Application.OpenForms.OfType<LicenseType1>().FirstOrDefault();
                if (license != null)
                {
                    sawLicense = true;
                    license.Close();                                   // leave the dialog without a key
                    return;
                }
                gui = Application.OpenForms.OfType<IpptGui>().FirstOrDefault();
                // Until connecting has ended and the LCD shows non-blank text, the tick does
                // nothing and the next tick checks again.
                if (gui != null && !Get<bool>(gui, "mConnecting") && Get<LcdMatrix>(gui, "mLcdMatrix").Text.Trim().Length > 0)
                {
                    // Stopped before the close, so no later tick looks at a window that is being
                    // torn down.
                    user.Stop();
                    lcd = Get<LcdMatrix>(gui, "mLcdMatrix").Text;
                    trial = Get<bool>(gui, "mIsTrialLicense");
                    Call(Get<IBaseControl>(gui, "sysClose"), "OnClick", EventArgs.Empty);  // close the phone
                }
            };
            // Must start before RunMain, which blocks until the program ends.
            user.Start();

            RunMain();                                                 // returns when the program ends
            user.Dispose();

            Assert.True(sawLicense);
            Assert.NotNull(lcd);
            Assert.True(trial);                                        // feature bits 0: trial mode
            // gui still holds the window found on the last tick, so its disposal proves the close
            // ran.
            Assert.True(gui.IsDisposed);
        }

        //! PbxType 2 asks through LicenseType2, any other through LicenseType1
        [Theory]
        [InlineData(0, typeof(LicenseType1))]
        [InlineData(2, typeof(LicenseType2))]
        public void ThreeMadeUpKeysAreRefusedAndEndTheProgramWithoutThePhoneWindow(int in_pbxType, Type in_dialog)
        {
            string saved = CSettingsFile.Path;
            // The settings path is redirected to a temporary file; the finally block deletes it
            // and restores the old path even when RunMain throws.
            CSettingsFile.Path = Path.GetTempFileName();
            File.WriteAllText(CSettingsFile.Path, "PbxType=" + in_pbxType + "\nLanguageFile=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "language", "english.lang") + "\n");
            Form license = null;
            List<string> boxes = null;
            bool phone = false;
            Timer user = new Timer { Interval = 100 };
            user.Tick += (s, e) =>
            {
                // Any phone window is recorded and closed at once, so a wrongly accepted key fails
                // the test instead of leaving it waiting.
                foreach (IpptGui gui in Application.OpenForms.OfType<IpptGui>().ToList())
                {
                    phone = true;
                    Call(gui, "CloseApp");
                }
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is LicenseType1 || f is LicenseType2);
                // Once license is set, later ticks skip, so the three tries happen on a single
                // tick.
                if (license != null || dialog == null)
                {
                    return;                                            // the keys are tried once
                }
                license = dialog;
                boxes = AnswerMessageBoxes(() =>
                {
                    // Each try fills all four key parts with "1234" and clicks register, which
                    // should raise one refusal box per try.
                    for (int tries = 0; tries < 3; tries++)
                    {
                        for (int part = 1; part <= 4; part++)
                        {
                            Get<TextBox>(license, "key1_part" + part).Text = "1234";
                        }
                        Get<Button>(license, "btnRegister1").PerformClick();
                    }
                });
            };
            user.Start();
            try
            {
                RunMain();
            }
            finally
            {
                user.Dispose();
                File.Delete(CSettingsFile.Path);
                CSettingsFile.Path = saved;
            }

            Assert.IsType(in_dialog, license);
            Assert.Equal(Enumerable.Repeat("IP Softphone: The registration key is not valid.", 3), boxes);   // J3: D14
            Assert.False(phone);
        }
    }
}
