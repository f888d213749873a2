/*
 * Drives the settings dialog as a user would and checks what it stores and what the phone window
 * and a later start read back. Each test instance points the settings store at its own empty temp
 * file, and Dispose puts the saved path back. WithPhone shows a connected phone window, and
 * OpenSettings opens the modal dialog from its menu. A WinForms timer, ticking inside that modal
 * loop, finds the dialog and hands it to the test's action, which must close it so the click
 * returns. The tests at the end call validators, gain arithmetic and language lookup directly on a
 * dialog, a VolController or the language controller, without a window.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using IpptCtrl;
using IpptCtrl.Display;
using IpptTools;
using software_ippt;
using Xunit;
using static ipptapp.Tests.CGuiFixture;

namespace ipptapp.Tests
{
    //! The settings dialog opened from the phone window: what it stores and what is read back; the licence tab;
    //! then the rules below it (validators, volume gains, language lookup)
    public class CSettingsTests : IDisposable
    {
        /// <summary>
        /// Captured before the constructor swaps the path, so Dispose can put it back and reload
        /// the real settings.
        /// </summary>
        readonly string mSavedPath = CSettingsFile.Path;
        readonly CLangController mLang = new CLangController();

        /// <summary>
        /// xUnit builds a new instance for every test, so each test starts from its own empty
        /// settings file and reads no values left by another test.
        /// </summary>
        public CSettingsTests()
        {
            CSettingsFile.Path = Path.GetTempFileName();
            CSettingsFile.Load();
            // The dialogs look up their messages through this controller, and the asserts compare
            // against the same lookups, so both use the English file.
            mLang.Initialize(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "language", "english.lang"));
        }

        public void Dispose()
        {
            // The path is restored and reloaded after the temp file is deleted. Without this,
            // later code in the same process would go on using a file that no longer exists.
            File.Delete(CSettingsFile.Path);
            CSettingsFile.Path = mSavedPath;
            CSettingsFile.Load();
        }

        //! The phone window, shown and connected; the action runs, then the window is closed
        void WithPhone(Action<IpptGui> in_test)
        {
            // The window is built from the settings loaded in the constructor.
            IpptGui gui = new IpptGui(mLang, 0);
            gui.Show();
            try
            {
                // The test waits until connecting has finished so the action never meets a
                // half-started window. Until yields a result that is asserted, so a timeout fails
                // the test.
                Assert.True(Until(() => !Get<bool>(gui, "mConnecting")));
                in_test(gui);
            }
            finally
            {
                // CloseApp sits in finally so the window closes even when an assert inside the
                // action throws.
                Call(gui, "CloseApp");
            }
        }

        //! Settings from the option menu of the window; in_user acts on the dialog and closes it
        static void OpenSettings(IpptGui gui, Action<NetworkConfigUI> in_user)
        {
            // The menu click blocks in the dialog's modal loop. This UI-thread timer still ticks
            // inside that loop, which is the only way the test gets hold of the dialog.
            Timer user = new Timer { Interval = 100 };
            user.Tick += (s, e) =>
            {
                NetworkConfigUI config = Application.OpenForms.OfType<NetworkConfigUI>().FirstOrDefault(f => f.Visible);
                if (config != null)
                {
                    // The timer stops before the action runs, because the action may block in
                    // another modal loop. If it kept running, the timer would tick again and call
                    // the action a second time.
                    user.Stop();
                    in_user(config);
                }
            };
            user.Start();
            Get<MenuItem>(gui, "mContext_Settings").PerformClick();   // returns when the dialog is closed
            user.Dispose();
        }

        static void Click(Form form, string button)
        {
            Get<Button>(form, button).PerformClick();
        }

        //! A user clicks only what is shown: the tab page first
        static void ShowTab(NetworkConfigUI config, string page)
        {
            // Selecting the page first leaves the page's controls in the state they are in when a
            // user clicks them.
            Get<TabControl>(config, "tabControl1").SelectedTab = Get<TabPage>(config, page);
        }

        [Fact]
        public void OptionMenuOpensSettingsAndOkStoresWhatTheWindowAndTheNextStartReadBack()
        {
            WithPhone(gui =>
            {
                OpenSettings(gui, config =>
                {
                    Get<CheckBox>(config, "chk_Ping").Checked = false;
                    Get<RadioButton>(config, "rdoPopup").Checked = true;
                    Get<RadioButton>(config, "rdoSystemTray").Checked = true;
                    Click(config, "button_Ok");
                });

                // Substring(11) cuts off the 11 characters of "PbxAddress=". The line is read from
                // the file itself, so the test sees what was written and not a cached value.
                Assert.Equal("127.0.0.1", File.ReadAllLines(CSettingsFile.Path).Single(l => l.StartsWith("PbxAddress=")).Substring(11));
                Assert.False(Get<bool>(gui, "mPingEnabled"));
                Assert.True(Get<bool>(gui, "mIsPopUpOrBalloon"));
                // Choosing the system-tray option takes the window out of the taskbar, but the
                // window still shows, as the next assert checks.
                Assert.False(gui.ShowInTaskbar);
                Assert.True(gui.Visible);                                  // the program goes on
            });

            // The file is reloaded and a fresh window is built, as at the next start. The three
            // values must come from the stored file, since this window never saw the dialog.
            CSettingsFile.Load();                                          // next start
            using (IpptGui next = new IpptGui(mLang, 0))
            {
                Assert.False(Get<bool>(next, "mPingEnabled"));
                Assert.True(Get<bool>(next, "mIsPopUpOrBalloon"));
                Assert.False(next.ShowInTaskbar);
            }
        }

        [Fact]
        public void RingToneFileIsPlayableAndStoredAndMicLevelAppliesToTheWindow()
        {
            string wav = Path.GetTempFileName();
            // 0.1 s at 8000 samples/s with 2 bytes per sample gives the 1600 data bytes. The RIFF
            // size is 36 header bytes plus that data, the byte rate is 8000 × 2 = 16000 and the
            // block align is 2.
            using (BinaryWriter writer = new BinaryWriter(File.Create(wav)))       // 0.1 s of silence, 8 kHz 16 bit mono
            {
                writer.Write(new[] { 'R', 'I', 'F', 'F' }); writer.Write(36 + 1600); writer.Write(new[] { 'W', 'A', 'V', 'E', 'f', 'm', 't', ' ' });
                writer.Write(16); writer.Write((short)1); writer.Write((short)1); writer.Write(8000); writer.Write(16000); writer.Write((short)2); writer.Write((short)16);
                writer.Write(new[] { 'd', 'a', 't', 'a' }); writer.Write(1600); writer.Write(new byte[1600]);
            }
            bool playable = false;
            int micInDialog = 0;

            WithPhone(gui =>
            {
                VolController volume = Get<VolController>(gui, "mVolController");
                OpenSettings(gui, config =>
                {
                    ShowTab(config, "audio");
                    Get<ListBox>(config, "lst_Tone").SelectedIndex = 1;
                    Get<ComboBox>(config, "combo_ToneFile").Text = wav;
                    // Setting Text does not move focus in a test, so the Leave handler is called
                    // directly. It checks the typed file and enables the play and stop buttons, as
                    // read on the next line.
                    Call(config, "combo_ToneFile_Leave", config, EventArgs.Empty);
                    playable = Get<Button>(config, "btn_PlayToneFile").Enabled && Get<Button>(config, "btn_StopToneFile").Enabled;
                    Click(config, "btn_PlayToneFile");
                    Click(config, "btn_StopToneFile");

                    Click(config, "btn_mic_insc");                           // 5 -> 6
                    Click(config, "btn_mic_insc");                           // 6 -> 7
                    // The value is read while the dialog is still open. It shows that the mic
                    // buttons change the window's own controller at once, not only on Ok.
                    micInDialog = volume.getMicValue();                      // the window's own controller
                    Click(config, "button_Ok");
                });
                Assert.Equal(7, volume.getMicValue());
            });
            File.Delete(wav);

            Assert.True(playable);
            Assert.Equal(7, micInDialog);
            CSettingsFile.Load();
            // The selected tone entry is stored under this key with the path of the temp WAV. The
            // asserts run after the file was deleted, so only the stored string is checked.
            Assert.Equal(wav, CSettingsFile.GetString("Tone21", null));
            Assert.Equal(7, CSettingsFile.GetInt("MicLevel", 0));
        }

        [Fact]
        public void DialPasteRecordingDisplayAndNetworkValuesAreStoredAndShownAgain()
        {
            string langFile = Path.Combine(Path.GetTempPath(), "settings-test.lang");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "language", "english.lang"), langFile, true);
            string folder = Path.GetTempPath();
            // The last adapter index is chosen so the test works on any machine, whatever the
            // number of interfaces.
            int adapters = NetworkInterface.GetAllNetworkInterfaces().Length;

            WithPhone(gui => OpenSettings(gui, config =>
            {
                Get<CheckBox>(config, "chkbox_autoDial").Checked = true;
                Get<NumericUpDown>(config, "numeric_minDigits").Value = 7;
                Get<TextBox>(config, "txtbox_outsideLine").Text = "0";
                Get<TextBox>(config, "txtbox_LD1").Text = "81";
                Get<TextBox>(config, "txtbox_AN1").Text = "0";
                Get<TextBox>(config, "txtRecorderPath").Text = folder;
                Get<CheckBox>(config, "chkAutoRecord").Checked = true;
                Get<RadioButton>(config, "rdoLangAdd").Checked = true;
                Get<TextBox>(config, "txtLangPath").Text = langFile;
                Get<RadioButton>(config, "rdoBalloon").Checked = true;
                Get<ComboBox>(config, "combo_Adapters").SelectedIndex = adapters - 1;
                Get<TextBox>(config, "text_Pbx").Text = "127.0.0.1";
                // Ok being enabled shows that every validator accepted the values just entered, so
                // the click stores them instead of being refused.
                Assert.True(Get<Button>(config, "button_Ok").Enabled);
                Click(config, "button_Ok");
            }));

            // A dialog built with no window has to fill its controls from the stored settings
            // alone, so each assert checks that one value went in and came back out.
            using (NetworkConfigUI again = new NetworkConfigUI(mLang))
            {
                Assert.True(Get<CheckBox>(again, "chkbox_autoDial").Checked);
                Assert.Equal(7, Get<NumericUpDown>(again, "numeric_minDigits").Value);
                Assert.Equal("0", Get<TextBox>(again, "txtbox_outsideLine").Text);
                Assert.Equal("81", Get<TextBox>(again, "txtbox_LD1").Text);
                Assert.Equal("0", Get<TextBox>(again, "txtbox_AN1").Text);
                Assert.Equal(folder, Get<TextBox>(again, "txtRecorderPath").Text);
                Assert.True(Get<CheckBox>(again, "chkAutoRecord").Checked);
                Assert.True(Get<RadioButton>(again, "rdoLangAdd").Checked);
                Assert.Equal(langFile, Get<TextBox>(again, "txtLangPath").Text);
                Assert.True(Get<RadioButton>(again, "rdoBalloon").Checked);
                Assert.Equal(adapters - 1, Get<ComboBox>(again, "combo_Adapters").SelectedIndex);
                Assert.Equal("127.0.0.1", Get<TextBox>(again, "text_Pbx").Text);
            }
            File.Delete(langFile);
        }

        [Fact]
        public void LicenceTabShowsTheTrialStateAndRefusesAMadeUpKey()
        {
            string state = null;
            System.Collections.Generic.List<string> boxes = null;

            WithPhone(gui => OpenSettings(gui, config =>
            {
                // A second timer is needed because btnRegister opens TrialInfo in a nested modal
                // loop inside the settings dialog's own loop. The outer timer has already stopped.
                Timer user = new Timer { Interval = 100 };
                user.Tick += (s, e) =>
                {
                    TrialInfo trial = Application.OpenForms.OfType<TrialInfo>().FirstOrDefault(f => f.Visible);
                    if (trial == null)
                    {
                        return;
                    }
                    user.Stop();
                    state = Get<Label>(trial, "lblState").Text;
                    Get<TextBox>(trial, "txtNumber").Text = "1234-5678-9012-3456";
                    Get<TextBox>(trial, "txtKey").Text = "ABCD-EFGH-IJKL-MNOP";
                    boxes = AnswerMessageBoxes(() => Click(trial, "btnRegister"));
                    Click(trial, "btnOK");
                };
                user.Start();
                ShowTab(config, "license");
                Click(config, "btnRegister");                              // returns when TrialInfo is closed
                user.Dispose();
                Click(config, "button_Cancel");
            }));

            Assert.Equal(mLang.GetItem("main_gui", "D18"), state);
            Assert.Equal(mLang.GetItem("main_gui", "J3") + ": " + mLang.GetItem("main_gui", "D14"), Assert.Single(boxes));
            CSettingsFile.Load();
            // The refused key leaves no LicenseCode in the store, so the default comes back.
            Assert.Equal(string.Empty, CSettingsFile.GetString("LicenseCode", string.Empty));
        }

        [Fact]
        public void CancelStoresNothingAndThePhoneGoesOn()
        {
            WithPhone(gui =>
            {
                VolController volume = Get<VolController>(gui, "mVolController");
                int during = 0;
                OpenSettings(gui, config =>
                {
                    Get<TextBox>(config, "txtRecorderPath").Text = Path.GetTempPath();
                    ShowTab(config, "audio");
                    Click(config, "btn_mic_desc");
                    during = volume.getMicValue();
                    Click(config, "button_Cancel");
                });

                // The settings file was created empty, and Cancel writes nothing into it, not even
                // the recorder path typed earlier.
                Assert.Equal(string.Empty, File.ReadAllText(CSettingsFile.Path));
                // The level starts at 5, so one decrease gives 4 live. Cancel then puts back the
                // stored 5.
                Assert.Equal(4, during);
                Assert.Equal(5, volume.getMicValue());                     // the stored level again
                // A key press after Cancel must still reach the display, which shows that the
                // window keeps working.
                Call(Get<IBaseControl>(gui, "keyDial5"), "OnClick", EventArgs.Empty);
                Assert.True(Until(() => Get<LcdMatrix>(gui, "mLcdMatrix").Text.StartsWith("5")));
            });
        }

        /* ==================== Rules */
        [Fact]
        public void PbxAddressValidatorRefusesAMalformedAddressWithItsMessage()
        {
            using (NetworkConfigUI config = new NetworkConfigUI(mLang))
            {
                TextBox pbx = Get<TextBox>(config, "text_Pbx");
                ErrorProvider errors = Get<ErrorProvider>(config, "errorProvider");
                Get<ComboBox>(config, "combo_Adapters").SelectedIndex = 0;

                // The last octet is above 255. The error text is the lookup the test compares
                // against, and Ok stays disabled while any validator refuses.
                pbx.Text = "192.168.0.256";
                Assert.False(Get<Button>(config, "button_Ok").Enabled);
                Assert.Equal(mLang.GetItem("main_gui", "N1"), errors.GetError(pbx));

                // An address with only three parts is refused too, with Ok disabled.
                pbx.Text = "10.0.0";
                Assert.False(Get<Button>(config, "button_Ok").Enabled);

                pbx.Text = "10.0.0.1";
                Assert.True(Get<Button>(config, "button_Ok").Enabled);
                // A valid address clears the error to an empty string and enables Ok again.
                Assert.Equal(string.Empty, errors.GetError(pbx));
            }
        }

        [Fact]
        public void DialPasteValidatorsRefuseLettersAndATwiceUsedLeadingNumber()
        {
            using (NetworkConfigUI config = new NetworkConfigUI(mLang))
            {
                ErrorProvider errors = Get<ErrorProvider>(config, "errorProvider");
                Button ok = Get<Button>(config, "button_Ok");
                TextBox outside = Get<TextBox>(config, "txtbox_outsideLine");
                TextBox first = Get<TextBox>(config, "txtbox_LD1"), second = Get<TextBox>(config, "txtbox_LD2");
                // With auto dial checked, the dial fields below are validated and can block Ok.
                Get<CheckBox>(config, "chkbox_autoDial").Checked = true;

                outside.Text = "9a";
                Assert.Equal(mLang.GetItem("main_gui", "N16"), errors.GetError(outside));
                Assert.False(ok.Enabled);
                outside.Text = "9";
                Assert.True(ok.Enabled);

                first.Text = "81";
                // An added-number box is enabled only once its own leading number is filled. AN2
                // stays disabled because LD2 is still empty.
                Assert.True(Get<TextBox>(config, "txtbox_AN1").Enabled);     // an added number needs its leading one
                Assert.False(Get<TextBox>(config, "txtbox_AN2").Enabled);
                // The same leading number used in a second slot is refused with its own message.
                second.Text = "81";
                Assert.Equal(mLang.GetItem("main_gui", "N17"), errors.GetError(second));
                Assert.False(ok.Enabled);
                second.Text = "82";
                Assert.True(ok.Enabled);
            }
        }

        [Fact]
        public void AfterARefusedLanguageFileTheDialogStaysOpenWithTheUsersValuesAndOkThenStores()
        {
            string notLanguage = Path.GetTempFileName();
            // This is valid XML, but the language controller does not accept it as a language
            // file. Ok must refuse it with a message and leave the dialog open.
            File.WriteAllText(notLanguage, "<language><other/></language>");
            System.Collections.Generic.List<string> boxes = null;
            bool openAfterRefusal = false;

            WithPhone(gui => OpenSettings(gui, config =>
            {
                Get<CheckBox>(config, "chk_Ping").Checked = false;
                ShowTab(config, "display");
                Get<RadioButton>(config, "rdoLangAdd").Checked = true;
                Get<TextBox>(config, "txtLangPath").Text = notLanguage;
                boxes = AnswerMessageBoxes(() => Click(config, "button_Ok"));
                // BeginInvoke queues the check until the message box and the Ok handler have
                // returned and the dialog's modal loop runs again. A direct call here would still
                // be inside the refused click.
                config.BeginInvoke(new MethodInvoker(() =>                 // after the dialog's own loop has run
                {
                    openAfterRefusal = config.Visible && !Get<CheckBox>(config, "chk_Ping").Checked;
                    // The built-in language is chosen again so the second Ok succeeds and closes
                    // the dialog, which lets OpenSettings return.
                    Get<RadioButton>(config, "rdoLang").Checked = true;
                    Click(config, "button_Ok");
                }));
            }));
            File.Delete(notLanguage);

            Assert.Equal(mLang.GetItem("main_gui", "J3") + ": " + mLang.GetItem("main_gui", "J20"), Assert.Single(boxes));
            Assert.True(openAfterRefusal);
            CSettingsFile.Load();
            // The default 1 differs from the expected 0, so the assert can pass only if Ok really
            // stored the unchecked ping.
            Assert.Equal(0, CSettingsFile.GetInt("PingEnabled", 1));
            // The default is the refused path itself, so a missing key also fails. The assert
            // passes only when a different language file was stored.
            Assert.NotEqual(notLanguage, CSettingsFile.GetString("LanguageFile", notLanguage));
        }

        [Fact]
        public void MicAndIncomingGainsFollowTheToneTableLevels()
        {
            // The table holds three 4-byte ints, at offsets 0, 4 and 8. The buffer holds one
            // 16-bit sample, and the byte count 2 passed below covers exactly that one sample.
            IntPtr table = Marshal.AllocHGlobal(12);                       // TONE_TABLE: m_Mic, m_HS, m_SP
            IntPtr buffer = Marshal.AllocHGlobal(2);
            VolController volume = new VolController();
            volume.setMultiplier(0f, 0f);                                  // default steps: 0.25 (mic), 0.6 (voice)
            Call(volume, "RegisterVolumeController", table);
            // The mic level is written at offset 0 before each call. The sample is scaled in place
            // in the buffer and read back.
            Func<int, int, short> mic = (level, input) =>
            {
                Marshal.WriteInt32(table, 0, level);
                Marshal.WriteInt16(buffer, (short)input);
                Call(volume, "MicVolumeAmplifier", buffer, 2);
                return Marshal.ReadInt16(buffer);
            };
            Func<int, short> incoming = status =>
            {
                Marshal.WriteInt16(buffer, 1000);
                Call(volume, "IncomingVolumeAmplifier", buffer, 2, status);
                return Marshal.ReadInt16(buffer);
            };

            Assert.Equal(1000, mic(0, 1000));                              // level 0 passes the sample
            // Level 4 gives 0.25 × (4 + 1) + 1 = 2.25, so 1000 becomes 2250.
            Assert.Equal(2250, mic(4, 1000));                              // 0.25 * (4 + 1) + 1
            // Level 40 is out of range and is treated as level 5: 0.25 × 6 + 1 = 2.5, so 1000
            // becomes 2500.
            Assert.Equal(2500, mic(40, 1000));                             // out of range: level 5
            // 20000 times any gain above the 1.64 limit exceeds the 16-bit range, so the sample is
            // clipped to 32767 or −32768 and never wraps around.
            Assert.Equal(32767, mic(12, 20000));                           // clipped
            Assert.Equal(-32768, mic(12, -20000));
            Marshal.WriteInt32(table, 4, 1);
            Marshal.WriteInt32(table, 8, 9);
            // Status 0 reads the handset level from offset 4: 0.6 × 3 + 1 = 2.8, so 1000 becomes
            // 2800. Status 1 reads the speaker level from offset 8: 0.6 × 10 + 1 = 7, so 1000
            // becomes 7000.
            Assert.Equal(2800, incoming(0));                               // handset level 1: 0.6 * (2 * 1 + 1) + 1
            Assert.Equal(7000, incoming(1));                               // speaker level 9: 0.6 * (9 + 1) + 1
            // Unmanaged memory is freed by hand, and this runs only if every assert above passed.
            Marshal.FreeHGlobal(buffer);
            Marshal.FreeHGlobal(table);
        }

        [Fact]
        public void LanguageLookupGivesTheKeysTextAndNothingForUnknownKeysOrFiles()
        {
            Assert.Equal("Register", mLang.GetItem("main_gui", "K7"));
            // An unknown key, or a known key in an unknown section, gives an empty string and no
            // exception.
            Assert.Equal(string.Empty, mLang.GetItem("main_gui", "Z99"));
            Assert.Equal(string.Empty, mLang.GetItem("other_gui", "K7"));
            Assert.True(mLang.InitializeTest(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "language", "english.lang")));
            // InitializeTest returns false for a file that is not a language file, here this test
            // assembly. Initialize also returns false for a path that does not exist.
            Assert.False(mLang.InitializeTest(typeof(CSettingsTests).Assembly.Location));
            Assert.False(new CLangController().Initialize(Path.GetTempPath() + "missing.lang"));
        }
    }
}
