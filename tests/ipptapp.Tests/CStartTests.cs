using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IpptCtrl;
using IpptCtrl.Display;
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
                if (gui != null && !Get<bool>(gui, "mConnecting") && Get<LcdMatrix>(gui, "mLcdMatrix").Text.Trim().Length > 0)
                {
                    user.Stop();
                    lcd = Get<LcdMatrix>(gui, "mLcdMatrix").Text;
                    trial = Get<bool>(gui, "mIsTrialLicense");
                    Get<IBaseControl>(gui, "sysClose").PerformClick();  // close the phone
                }
            };
            user.Start();

            Call(typeof(IpptGui), "Main");                             // returns when the program ends

            Assert.True(sawLicense);
            Assert.NotNull(lcd);
            Assert.True(trial);                                        // feature bits 0: trial mode
            Assert.True(gui.IsDisposed);
        }

        [Fact]
        public void MadeUpKeyIsRefusedAndTheThirdTryEndsTheDialog()
        {
            CLangController lang = new CLangController();
            lang.Initialize(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "language", "english.lang"));
            using (LicenseType1 license = new LicenseType1())
            {
                license.InitializeLanguageSet(lang);
                license.Show();
                TextBox[] key = { Get<TextBox>(license, "key1_part1"), Get<TextBox>(license, "key1_part2"), Get<TextBox>(license, "key1_part3"), Get<TextBox>(license, "key1_part4") };
                Button register = Get<Button>(license, "btnRegister1");

                var boxes = AnswerMessageBoxes(() =>
                {
                    for (int tries = 0; tries < 3; tries++)
                    {
                        foreach (TextBox part in key) { part.Text = "1234"; }
                        Call(license, "EventCommon_ClickRegister", register, EventArgs.Empty);
                    }
                });

                Assert.Equal(3, boxes.Count);
                Assert.Equal(DialogResult.Retry, license.DialogResult);
                Assert.Equal(0, license.GetFeatureBits());
            }
        }
    }
}
