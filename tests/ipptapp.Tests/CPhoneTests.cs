/*
 * Tests the phone window, IpptGui, as a user would use it: opened and connected to the engine,
 * clicked through its private OnClick handlers, and checked through private fields read by name.
 * Open shows the window and pumps the message loop until the engine has connected; every test
 * closes it through CloseApp in a finally block. WithSettings points the static CSettingsFile.Path
 * at a temporary file for one test and then restores it. The restart and reconnect tests run the
 * whole program through RunMain, which blocks, so a Windows Forms timer acts as the user on the
 * same message loop. The rule tests only create the window and call its private methods.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using IpptCtrl;
using IpptCtrl.Display;
using IpptCtrl.FlexibleKey;
using IpptTools;
using software_ippt;
using Xunit;
using static ipptapp.Tests.CGuiFixture;

namespace ipptapp.Tests
{
    //! The phone window's jobs against the engine stand-in: keys, LCD and LEDs, licence limits, ping, recording, window
    public class CPhoneTests
    {
        /// <summary>
        /// The window loads its texts from language/english.lang under the test's base directory;
        /// in_bits goes to the IpptGui constructor unchanged.
        /// </summary>
        static IpptGui Create(int in_bits)
        {
            CLangController lang = new CLangController();
            lang.Initialize(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "language", "english.lang"));
            return new IpptGui(lang, in_bits);
        }

        //! The window shown and connected to the engine; close it with Close(gui)
        static IpptGui Open(int in_bits)
        {
            IpptGui gui = Create(in_bits);
            gui.Show();
            // Connected means mConnecting is false and the engine has put text on the first LCD
            // row; Until pumps the message loop for up to 5 seconds.
            bool connected = Until(() => !Get<bool>(gui, "mConnecting") && Row(gui, 0).Length > 0);
            if (!connected)
            {
                // Open runs before the caller's try block, so a window that fails to connect is
                // closed here before the assertion throws.
                Close(gui);
            }
            Assert.True(connected);
            return gui;
        }

        static string Row(IpptGui gui, int row)
        {
            // The LCD text holds one line per row, separated by '\n'.
            return Get<LcdMatrix>(gui, "mLcdMatrix").Text.Split('\n')[row];
        }

        static void Close(IpptGui gui)
        {
            // CloseApp is used rather than Form.Close, so the engine is stopped along with the
            // window.
            Call(gui, "CloseApp");
        }

        static void Click(IpptGui gui, string key)
        {
            // Runs the control's own click handler by reflection, so no mouse input or visible
            // window is needed.
            Call(Get<IBaseControl>(gui, key), "OnClick", EventArgs.Empty);
        }

        static IBaseControl.ELedColors Led(IpptGui gui, string key)
        {
            return Get<IBaseControl.ELedColors>(Get<IBaseControl>(gui, key), "mLedColor");
        }

        static IBaseControl.ELedColors LineLed(IpptGui gui, int line)
        {
            // Line LEDs are stored in an array inside the flexible key group, indexed by line.
            return Get<IBaseControl.ELedColors[]>(Get<FKeyGroup>(gui, "flexibleKeys"), "mLeds")[line];
        }

        //! Runs the test against a settings file holding in_settings
        static void WithSettings(string in_settings, Action in_test)
        {
            string saved = CSettingsFile.Path;
            // The settings file holds "Key=value" lines, one per setting.
            CSettingsFile.Path = Path.GetTempFileName();
            File.WriteAllText(CSettingsFile.Path, in_settings);
            try
            {
                in_test();
            }
            finally
            {
                // The temporary file is deleted and the previous path restored even when the test
                // fails, so later tests read the usual settings.
                File.Delete(CSettingsFile.Path);
                CSettingsFile.Path = saved;
            }
        }

        [Fact]
        public void KeysReachTheEngineAndItsAnswerShowsOnLcdAndLeds()
        {
            IpptGui gui = Open(0);
            try
            {
                Click(gui, "keyDial1");                                         // dial pad
                // The keyboard shortcut adds '2' after the clicked '1', so row 0 reads "12".
                Call(gui, "OnKeyPress", new KeyPressEventArgs('2'));            // keyboard shortcut
                Click(gui, "statAutoAns");                                      // status key
                // The engine answers asynchronously, so the first check pumps the message loop;
                // once it holds, the LEDs set with it are checked directly.
                Assert.True(Until(() => Led(gui, "statAutoAns") == IBaseControl.ELedColors.Red));
                Assert.Equal("12", Row(gui, 0));
                Assert.Equal(IBaseControl.ELedColors.Red, Led(gui, "funcSpphone"));
                Assert.Equal(IBaseControl.ELedColors.Green, LineLed(gui, 0));

                Click(gui, "navCancel");                                        // navigation key: back to idle
                // Cancel puts the phone back to idle, which turns off the line LED and then the
                // speakerphone LED.
                Assert.True(Until(() => LineLed(gui, 0) == IBaseControl.ELedColors.Off));
                Assert.Equal(IBaseControl.ELedColors.Off, Led(gui, "funcSpphone"));
            }
            finally
            {
                Close(gui);
            }
        }

        [Fact]
        public void EngineClearsTheLcdBlinksHoldAndMovesTheListCursor()
        {
            IpptGui gui = Open(0);
            try
            {
                LcdMatrix lcd = Get<LcdMatrix>(gui, "mLcdMatrix");
                // Text is put on the LCD first, so the empty row checked below shows that the
                // engine cleared the display when the call began.
                lcd.SetText('X', 0, 5, true);
                Click(gui, "keyDial7");                                         // the engine clears the LCD for the call
                Click(gui, "funcHold");
                Assert.True(Until(() => Row(gui, 1) == "HOLD"));
                Assert.Equal("", Row(gui, 5));
                // The blink flag of row 1, column 0 marks the HOLD text as blinking.
                Assert.True(Get<bool[][]>(lcd, "mBlinks")[1][0]);

                Click(gui, "funcSpphone");                                      // hang up: 7 goes to the list of numbers
                Assert.True(Until(() => Row(gui, 0) != "7"));
                // The Up key goes through the window's own key handler and moves the cursor onto
                // the number 7, shown as ">7".
                Call(gui, "OnKeyDown", new KeyEventArgs(Keys.Up));
                Assert.True(Until(() => Row(gui, 0) == ">7"));
                // The cursor row is kept in the shared ipptext.singletone object.
                Assert.Equal(0, ipptext.singletone.lcdCursorRow);
                // The hold blink is gone once the call has ended.
                Assert.False(Get<bool[][]>(lcd, "mBlinks")[1][0]);
            }
            finally
            {
                Close(gui);
            }
        }

        //! The message box of a function the licence does not cover: caption J3, text J5
        const string J3J5 = "IP Softphone: This function is not available with the current license.";

        [Fact]
        public void RestrictedLicenceShowsJ5OnThe21stClickAndBlocksRecording()
        {
            // With in_bits 0x8000, the first 20 clicks pass without a message.
            IpptGui gui = Open(0x8000);
            try
            {
                System.Drawing.Point location = gui.Location;
                // AnswerMessageBoxes closes each message box as it opens and returns its "caption:
                // text", which is compared with J3J5.
                var boxes = AnswerMessageBoxes(() => { for (int i = 0; i < 20; i++) Click(gui, "keyDial1"); });
                Assert.Empty(boxes);
                boxes = AnswerMessageBoxes(() => Click(gui, "keyDial1"));
                Assert.Equal(J3J5, Assert.Single(boxes));
                // The window is back at the position it had before the dialog.
                Assert.Equal(location, gui.Location);                          // SetForegroundForDialog put it back

                boxes = AnswerMessageBoxes(() => Click(gui, "userRecord"));
                Assert.Equal(J3J5, Assert.Single(boxes));
                // The record key stays off because recording is refused.
                Assert.Equal(IBaseControl.ELedColors.Off, Led(gui, "userRecord"));
            }
            finally
            {
                Close(gui);
            }
        }

        [Fact]
        public void PingOfThePbxInTheSettingsSetsTheLevelAndTooltip()
        {
            WithSettings("PbxAddress=127.0.0.1\n", () =>
            {
                IpptGui gui = Open(0);
                try
                {
                    // The timer handler is called directly with a null sender and null arguments,
                    // instead of waiting for the timer to fire.
                    Call(gui, "PingTimerTick", null, null);
                    PingLevel ping = Get<PingLevel>(gui, "indicatorPing");
                    Assert.Equal(PingLevel.ELevel.Level5, ping.CurrentLevel);
                    // The tooltip shows the measured round trip in milliseconds.
                    Assert.Matches(@"^Network quality: \d+ ms$", Get<ToolTip>(gui, "mTooltip").GetToolTip(ping));
                }
                finally
                {
                    Close(gui);
                }
            });
        }

        [Fact]
        public void RecordKeyRecordsAWavFileThatStopEnds()
        {
            // A new folder name per run, so the single file found below is the one this recording
            // wrote.
            string folder = Path.Combine(Path.GetTempPath(), "ippt-rec-" + Guid.NewGuid().ToString("N"));
            // The current directory is kept to check that recording does not change it.
            string cwd = Directory.GetCurrentDirectory();
            WithSettings("RecordingFolder=" + folder + "\n", () =>
            {
                IpptGui gui = Open(0);
                try
                {
                    Click(gui, "userRecord");
                    Assert.Equal(IBaseControl.ELedColors.Red, Led(gui, "userRecord"));
                    string file = Directory.GetFiles(folder).Single();
                    // More than 4096 bytes means audio has been written beyond the 44-byte header.
                    Assert.True(Until(() => new FileInfo(file).Length > 4096));
                    Click(gui, "userRecord");                                  // gui_stop_recording
                    Assert.Equal(IBaseControl.ELedColors.Off, Led(gui, "userRecord"));

                    byte[] wav = File.ReadAllBytes(file);
                    Assert.Equal("RIFF", Encoding.ASCII.GetString(wav, 0, 4));
                    // The RIFF size is the file length less 8; for example, an 8044-byte file must
                    // hold 8036 here, and the data size at offset 40 must hold 8000, which shows
                    // stop wrote the final sizes.
                    Assert.Equal(wav.Length - 8, BitConverter.ToInt32(wav, 4));
                    Assert.Equal("WAVEfmt ", Encoding.ASCII.GetString(wav, 8, 8));
                    Assert.Equal("data", Encoding.ASCII.GetString(wav, 36, 4));
                    Assert.Equal(wav.Length - 44, BitConverter.ToInt32(wav, 40));
                    // Every sample after the 44-byte header is zero.
                    Assert.True(wav.Skip(44).All(b => b == 0));                 // the stand-in's silence
                    Assert.Equal(cwd, Directory.GetCurrentDirectory());
                }
                finally
                {
                    Close(gui);
                    Directory.Delete(folder, true);
                }
            });
        }

        [Fact]
        public void AutomaticRecordingRecordsACallFromOffHookToOnHook()
        {
            string folder = Path.Combine(Path.GetTempPath(), "ippt-rec-" + Guid.NewGuid().ToString("N"));
            // With automatic recording on, recording follows the call and no record click is
            // needed.
            WithSettings("AutoRecording=1\nRecordingFolder=" + folder + "\n", () =>
            {
                IpptGui gui = Open(0);
                try
                {
                    Click(gui, "phoneHook");                                   // off hook: the call starts
                    Click(gui, "keyDial3");
                    // The record LED turns red on its own once the call is under way.
                    Assert.True(Until(() => Led(gui, "userRecord") == IBaseControl.ELedColors.Red));
                    string file = Directory.GetFiles(folder).Single();
                    Assert.True(Until(() => new FileInfo(file).Length > 4096));
                    Click(gui, "phoneHook");                                   // on hook: the call ends
                    Assert.True(Until(() => Led(gui, "userRecord") == IBaseControl.ELedColors.Off));
                    // The data size at offset 40 equals the file length less the 44-byte header
                    // only once the file has been closed, which on-hook must have done.
                    Assert.Equal(new FileInfo(file).Length - 44, BitConverter.ToInt32(File.ReadAllBytes(file), 40));   // closed
                }
                finally
                {
                    Close(gui);
                    Directory.Delete(folder, true);
                }
            });
        }

        [Fact]
        public void PasteDialsTheClipboardsNumberModifiedByTheTableOrAsItIsWithTheOptionOff()
        {
            // The clipboard number contains dashes, which the pasted result drops.
            Clipboard.SetText("03-1234-5678");
            WithSettings("DialPasteAutoDial=1\nDialPasteMinDigits=4\nDialPasteLeading1=03\nDialPasteAdded1=6\nDialPasteOutsideLine=9\n", () =>
            {
                IpptGui gui = Open(0);
                try
                {
                    Click(gui, "userPaste");
                    Assert.True(Until(() => Row(gui, 0) == "9612345678"));    // outside line 9, 03 -> 6
                    Click(gui, "funcSpphone");
                    Assert.True(Until(() => LineLed(gui, 0) == IBaseControl.ELedColors.Off));

                    // Auto-dial is switched off during the test, and the same paste then shows the
                    // plain digits with no table change or outside line.
                    CSettingsFile.SetString("DialPasteAutoDial", "0");
                    Click(gui, "userPaste");
                    Assert.True(Until(() => Row(gui, 0) == "0312345678"));
                }
                finally
                {
                    Close(gui);
                }
            });
        }

        [Fact]
        public void WindowKeysSwitchLayoutAndClose()
        {
            IpptGui gui = Open(0);
            try
            {
                Click(gui, "sysToLayoutCompact");
                // The compact layout resizes the client area to 305 × 165 and shows the compact
                // dial keys in place of the normal ones.
                Assert.Equal(new System.Drawing.Size(305, 165), gui.ClientSize);
                Assert.True(Get<Control>(gui, "keyDial1c").Visible);
                Assert.False(Get<Control>(gui, "keyDial1").Visible);
                Click(gui, "sysToLayoutNormal");
                Assert.Equal(new System.Drawing.Size(520, 440), gui.ClientSize);
                Assert.True(Get<Control>(gui, "keyDial1").Visible);

                Click(gui, "sysClose");
                // The close key disposes the window and marks the engine as no longer ready.
                Assert.True(gui.IsDisposed);
                Assert.False(Get<bool>(gui, "mIsEngineReady"));
            }
            finally
            {
                Close(gui);
            }
        }

        [Fact]
        public void RestartCallbackClosesTheWindowAndStartsTheApplicationAgain()
        {
            int licenceDialogs = 0;
            IpptGui first = null, second = null;
            // A Windows Forms timer, so its Tick runs on the message loop RunMain pumps; it acts
            // as the user because Main does not return until the windows close.
            Timer user = new Timer { Interval = 100 };
            user.Tick += (s, e) =>
            {
                LicenseType1 license = Application.OpenForms.OfType<LicenseType1>().FirstOrDefault();
                if (license != null)
                {
                    // Each licence dialog is counted and closed; a start followed by a restart
                    // should show it twice.
                    licenceDialogs++;
                    license.Close();
                    return;
                }
                IpptGui gui = Application.OpenForms.OfType<IpptGui>().FirstOrDefault();
                // Nothing happens until a window exists and has finished connecting.
                if (gui == null || Get<bool>(gui, "mConnecting"))
                {
                    return;
                }
                if (first == null)
                {
                    first = gui;
                    // The restart is started through the static CCommunicator_RestartApplication
                    // on the assembly's Module type, as the program's own callback would start it.
                    Call(typeof(IpptGui).Assembly.GetType("Module"), "CCommunicator_RestartApplication");
                }
                else if (gui != first)
                {
                    // A window other than the first is the restarted one; the timer stops and the
                    // window closes, so Main ends.
                    user.Stop();
                    second = gui;
                    Click(gui, "sysClose");
                }
            };
            user.Start();

            RunMain();
            user.Dispose();

            // The restart closes the first window and opens a second, and both end up disposed.
            Assert.Equal(2, licenceDialogs);
            Assert.True(first.IsDisposed);
            Assert.True(second.IsDisposed);
        }

        [Fact]
        public void ReconnectFromTheOptionMenuBringsThePhoneBackIdleWithTheEngineRunning()
        {
            IpptGui first = null, second = null;
            string idle = null, dialled = null;
            Timer user = new Timer { Interval = 100 };
            user.Tick += (s, e) =>
            {
                // Licence dialogs are closed without being counted.
                Application.OpenForms.OfType<LicenseType1>().FirstOrDefault()?.Close();
                IpptGui gui = Application.OpenForms.OfType<IpptGui>().FirstOrDefault();
                // Each tick waits for a window that is connected and shows text on row 0.
                if (gui == null || Get<bool>(gui, "mConnecting") || Row(gui, 0).Length == 0)
                {
                    return;
                }
                if (first == null)
                {
                    first = gui;
                    // A digit is dialled first, so Reconnect is chosen while a call is in
                    // progress.
                    Click(gui, "keyDial1");                                    // a call when Reconnect is chosen
                    Get<MenuItem>(gui, "mContext_Reconnect").PerformClick();
                }
                else if (gui != first && idle == null)
                {
                    second = gui;
                    // Row 0 of the new window is kept to check it is idle, then 5 is dialled to
                    // show the engine answers.
                    idle = Row(gui, 0);
                    Click(gui, "keyDial5");
                }
                else if (gui == second && Row(gui, 0) == "5")
                {
                    user.Stop();
                    dialled = Row(gui, 0);
                    Click(gui, "sysClose");
                }
            };
            user.Start();

            RunMain();
            user.Dispose();

            Assert.True(first.IsDisposed);
            // The idle row is a space, three capitals, two digits, three capitals, two spaces,
            // then hours:minutes.
            Assert.Matches(@"^ [A-Z]{3} \d\d [A-Z]{3}  \d\d:\d\d$", idle);
            Assert.Equal("5", dialled);
        }

        /* ==================== Rules */
        [Fact]
        public void CheckValidKeyRefusesLockAndSystemKeysAndModifiedNonAlphanumerics()
        {
            // The window is only created, never shown, because these rules are checked by calling
            // private methods; it is freed with Dispose.
            IpptGui gui = Create(0);
            try
            {
                Func<Keys, bool> valid = k => (bool)Call(gui, "CheckValidKey", new KeyEventArgs(k));
                Assert.True(valid(Keys.Up));
                Assert.False(valid(Keys.CapsLock));
                Assert.False(valid(Keys.LWin));
                // A modifier with a digit, a keypad digit or a letter is accepted; with Space or
                // F5 it is refused.
                Assert.True(valid(Keys.Shift | Keys.D3));
                Assert.True(valid(Keys.Control | Keys.NumPad5));
                Assert.True(valid(Keys.Alt | Keys.A));
                Assert.False(valid(Keys.Shift | Keys.Space));
                Assert.False(valid(Keys.Control | Keys.F5));
            }
            finally
            {
                gui.Dispose();
            }
        }

        [Fact]
        public void LineKeysAre0x0C00To0x0C2F()
        {
            IpptGui gui = Create(0);
            try
            {
                // The u suffix passes uint values, because Call picks the method by name and
                // argument count only, and Invoke does not turn a boxed int into a uint.
                Assert.Equal(0, Call(gui, "GetLineControlRef", 0x0C00u));
                // 0x0C2F − 0x0C00 = 0x2F = 47, the last of the 48 line keys; codes just below or
                // above the range give −1.
                Assert.Equal(47, Call(gui, "GetLineControlRef", 0x0C2Fu));
                Assert.Equal(-1, Call(gui, "GetLineControlRef", 0x0BFFu));
                Assert.Equal(-1, Call(gui, "GetLineControlRef", 0x0C30u));
                // A line key code is not resolved as an ordinary control, so GetControlRef gives
                // null for it.
                Assert.Null(Call(gui, "GetControlRef", 0x0C00u));
            }
            finally
            {
                gui.Dispose();
            }
        }

        [Fact]
        public void KeyClicksAreCountedUpTo27AndOnlyARestrictedLicenceIsLimited()
        {
            IpptGui gui = Open(0);
            try
            {
                // With in_bits 0, 30 clicks show no message box, while the count stops at 27.
                var boxes = AnswerMessageBoxes(() => { for (int i = 0; i < 30; i++) Click(gui, "keyDial2"); });
                Assert.Empty(boxes);
                Assert.Equal(27, Get<int>(gui, "mClickCount"));
            }
            finally
            {
                Close(gui);
            }
        }
    }
}
