/*
 * Handles user input on the phone window: it maps keyboard characters and LCD column clicks onto
 * the same click handlers the on-screen buttons use, and filters which keys count. It also
 * refreshes the ping indicator from a timer and counts clicks to show a warning dialog under one
 * feature bit. Most handlers first check the shared disconnected, shutting-down and connecting
 * flags and do nothing while any is set. The key-block flag suppresses keyboard input until
 * KeyBlockTimerTick clears it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using IpptCtrl.FlexibleKey;
using IpptCtrl.Buttons;
using IpptCtrl.Display;
using IpptCtrl;
using ipptext;

namespace software_ippt
{
	partial class IpptGui
	{

        //! Cross-thread call delegates
        protected delegate void Events_OptionClickDel(object sender, EventArgs e);
        /// <summary>
        /// Delegates with the same signatures as the UI methods they wrap, so calls from other
        /// threads can be marshalled through Control.Invoke; StateLedDel is used this way by
        /// cb_func_state_led.
        /// </summary>
        protected delegate void LcdBlinkDel(UInt32 type, UInt32 param1, UInt32 param2, UInt32 param3);
        protected delegate void StateLedDel(UInt32 key, UInt32 state);
        protected delegate void SyncThreadFuncDel();

        //! Click on a blocked control
        private void EventsCommon_BlockedClick(object sender, EventArgs e)
        {
            // A blocked control stays silent while disconnected, shutting down or connecting, so
            // no warning dialog appears during those transitions.
            if (mDc || mIsReadyToShutdown || mConnecting)
            {
                return;
            }

            // The window is forced to the foreground first so the modal message box is not hidden
            // behind other applications.
            SetForegroundForDialog();
            MessageBox.Show(this, mLangController.GetItem("main_gui", "J5"), mLangController.GetItem("main_gui", "J3"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        //! Ping level refresh
        protected unsafe void PingTimerTick(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Skips the refresh entirely while the connection is down or changing, leaving the
            // indicator at its last level.
            if (mDc || mIsReadyToShutdown || mConnecting)
            {
                return;
            }

            Int32 current = singletone.PingGetCurrent(mPing);
            Int32 level = singletone.PingGetLevel(mPing, current);
            // A negative level is clamped to 0 before the cast to PingLevel.ELevel; for example,
            // -1 shows as level 0 instead of producing an undefined enum value.
            if (level < 0)
            {
                level = 0;
            }

            String tooltip = singletone.PingGetDescription(mPing, current, mLangController.GetItem("main_gui", "A83"), mLangController.GetItem("main_gui", "A91"));
            AdjustPingTooltip(tooltip);
            indicatorPing.CurrentLevel = (PingLevel.ELevel)level;
        }

        //! Keyboard shortcuts
        protected void Events_CommonKeyPress(object sender, KeyPressEventArgs e)
        {
            // Keyboard input is ignored in GUI mode 2, during connection changes or shutdown, and
            // while the key-block timer is running.
            if (mGuiMode == 2 || mDc || mIsReadyToShutdown || mConnecting || mKeyBlock)
            {
                return;
            }

            // When an any-key answer is pending, the first key press only clears that flag and is
            // consumed, so it does not also trigger a button.
            if (mAnyKeyAnswer)
            {
                mAnyKeyAnswer = false;
                return;
            }

            // Each character is routed through the same handler as the matching on-screen control,
            // so keyboard and mouse input behave the same way; characters not listed are ignored.
            switch (e.KeyChar)
            {
                // Enter maps to the navigation Enter key and Escape ('\x1b') maps to Cancel; space
                // toggles the speakerphone function key.
                case '\r': EventsCommon_NavClick(navEnter, null); break;
                case '\x1b': EventsCommon_NavClick(navCancel, null); break;
                case ' ': EventsCommon_FuncClick(funcSpphone, null); break;
                case '#': EventsCommon_DialPadClick(keyDialHash, null); break;
                case '*': EventsCommon_DialPadClick(keyDialAsterisk, null); break;
                case '0': EventsCommon_DialPadClick(keyDial0, null); break;
                case '1': EventsCommon_DialPadClick(keyDial1, null); break;
                case '2': EventsCommon_DialPadClick(keyDial2, null); break;
                case '3': EventsCommon_DialPadClick(keyDial3, null); break;
                case '4': EventsCommon_DialPadClick(keyDial4, null); break;
                case '5': EventsCommon_DialPadClick(keyDial5, null); break;
                case '6': EventsCommon_DialPadClick(keyDial6, null); break;
                case '7': EventsCommon_DialPadClick(keyDial7, null); break;
                case '8': EventsCommon_DialPadClick(keyDial8, null); break;
                case '9': EventsCommon_DialPadClick(keyDial9, null); break;
                // Letter shortcuts accept both upper and lower case through paired case labels.
                case 'A':
                case 'a': EventsCommon_StatClick(statAutoAns, null); break;
                case 'C':
                case 'c': EventsCommon_StatClick(statConf, null); break;
                case 'D':
                case 'd': EventsCommon_StatClick(statFwdDnd, null); break;
                case 'F':
                case 'f': EventsCommon_FuncClick(funcRecall, null); break;
                case 'H':
                case 'h': EventsCommon_FuncClick(funcHold, null); break;
                case 'I':
                case 'i': EventsCommon_StatClick(statIntercom, null); break;
                case 'O':
                case 'o': Events_OptionClick(userOptions, null); break;
                // Both P and W trigger the pause key.
                case 'P':
                case 'p':
                case 'W':
                case 'w': EventsCommon_StatClick(statPause, null); break;
                case 'R':
                case 'r': EventsCommon_FuncClick(funcRedial, null); break;
                case 'S':
                case 's': EventsCommon_StatClick(statAutoDial, null); break;
                case 'T':
                case 't': EventsCommon_FuncClick(funcTransfer, null); break;
            }
        }

        //! Check whether a key may be handled
        protected bool CheckValidKey(KeyEventArgs e)
        {
            // With no modifier held, every key is allowed except PrintScreen, CapsLock, NumLock,
            // ScrollLock, Pause, both Windows keys and the Apps key.
            if (!e.Alt && !e.Shift && !e.Control)
            {
                if ((e.KeyCode == Keys.PrintScreen) || (e.KeyCode == Keys.CapsLock) ||
                    (e.KeyCode == Keys.NumLock) || (e.KeyCode == Keys.Scroll) ||
                    (e.KeyCode == Keys.Pause) || (e.KeyCode == Keys.LWin) ||
                    (e.KeyCode == Keys.RWin) || (e.KeyCode == Keys.Apps))
                {
                    return false;
                }
                return true;
            }

            // With Alt, Shift or Ctrl held, only digits, numpad digits and letters pass. For
            // example, Ctrl+C returns true, while Ctrl+F1 and Shift+Tab fall through to false.
            if ((e.KeyCode >= Keys.D0) && (e.KeyCode <= Keys.D9))
            {
                return true;
            }
            if ((e.KeyCode >= Keys.NumPad0) && (e.KeyCode <= Keys.NumPad9))
            {
                return true;
            }
            if ((e.KeyCode >= Keys.A) && (e.KeyCode <= Keys.Z))
            {
                return true;
            }

            return false;
        }

        //! Click on an LCD soft key column
        protected void EventsLcd_ColumnClick(LcdMatrix.LcdColumnClickArgs eArgs)
        {
            // LCD regions 0 to 3 map to the four soft keys under the display; any other region is
            // ignored.
            switch (eArgs.Region)
            {
                case 0: EventsCommon_NavClick(softKey0, null); break;
                case 1: EventsCommon_NavClick(softKey1, null); break;
                case 2: EventsCommon_NavClick(softKey2, null); break;
                case 3: EventsCommon_NavClick(softKey3, null); break;
            }
        }

        //! Arrow keys are input keys
        protected override bool IsInputKey(Keys keyData)
        {
            // Left, Up, Right and Down are consecutive Keys values, so this range covers exactly
            // the four arrows. Returning true delivers them to key events instead of letting focus
            // navigation consume them. keyData carries modifier bits, so Shift+Left falls outside
            // the range and returns false.
            if ((keyData >= Keys.Left) && (keyData <= Keys.Down))
            {
                return true;
            }
            return false;
        }

        //! Limit key clicks for restricted licenses
        protected void EnforceKeyLimitation(object sender)
        {
            // The counter saturates at 27, so it can never overflow however many clicks arrive.
            if (mClickCount < 27)
            {
                mClickCount++;
            }

            // The warning appears only when feature bit 0x00008000 is set, starting with the 21st
            // click, and then on every click after that.
            if ((0 != (mFeatureBits & 0x00008000)) && (mClickCount > 20))
            {
                // While the dialog is open, hook clicks are marked blocked when the click came
                // from the hook control; the flag is cleared again once the dialog closes.
                if (sender == phoneHook)
                {
                    mHookBlocked = true;
                }

                SetForegroundForDialog();
                MessageBox.Show(this, mLangController.GetItem("main_gui", "J5"), mLangController.GetItem("main_gui", "J3"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                if (sender == phoneHook)
                {
                    mHookBlocked = false;
                }
            }
        }

        //! Release key block
        protected void KeyBlockTimerTick(object sender, System.Timers.ElapsedEventArgs e)
        {
            // The timer is disabled first so it fires only once per block, then keyboard input is
            // re-enabled for Events_CommonKeyPress.
            mKeyBlockTimer.Enabled = false;
            mKeyBlock = false;
        }

    }
}
