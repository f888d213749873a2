using System;
using System.Drawing;
using System.Windows.Forms;

using IpptCtrl;
using IpptCtrl.FlexibleKey;
using IpptCtrl.Buttons;
using IpptCtrl.Display;
using ipptext;

namespace software_ippt
{
    partial class IpptGui
    {
        /* ==================== Key handlers */
        //! Dial pad keys (both layouts)
        protected void EventsCommon_DialPadClick(object sender, EventArgs e)
        {
            SendKey(sender, GetKeyCode(sender));
        }

        //! Navigation keys and LCD soft keys
        protected void EventsCommon_NavClick(object sender, EventArgs e)
        {
            SendKey(sender, GetKeyCode(sender));
        }

        //! Function keys and the hook
        protected void EventsCommon_FuncClick(object sender, EventArgs e)
        {
            if ((sender == phoneHook) || (sender == funcOffHook) || (sender == funcOnHook))
            {
                if (mHookBlocked)
                {
                    return;
                }
                phoneHook.OffHook = (sender == phoneHook) ? !phoneHook.OffHook : (sender == funcOffHook);
            }
            SendKey(sender, GetKeyCode(sender));
        }

        //! State keys
        protected void EventsCommon_StatClick(object sender, EventArgs e)
        {
            SendKey(sender, GetKeyCode(sender));
        }

        //! Flexible line keys
        protected void EventsLine_KeyClick(object sender, Int32 in_index)
        {
            SendKey(sender, GetLineControlKey(in_index));
        }

        //! Option keys
        protected unsafe void Events_OptionClick(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new Events_OptionClickDel(Events_OptionClick), new object[] { sender, e });
                return;
            }
            if (mIsReadyToShutdown)
            {
                return;
            }

            if (sender == userOptions)
            {
                mContextMenu.Show(userOptions, new Point(0, userOptions.Height));
            }
            else if (sender == mContext_Settings)
            {
                ShowSettings();
            }
            else if (sender == mContext_Reconnect)
            {
                RestartApp();
            }
            else if (0 != (mFeatureBits & 0x00008000))
            {
                //! Restricted license: no dial paste, no recording
                EventsCommon_BlockedClick(sender, e);
            }
            else if (sender == userPaste)
            {
                foreach (Char key in mPasteDial.GetNumber(Clipboard.GetText()))
                {
                    SendKey(sender, key);
                }
            }
            else if (sender == userRecord)
            {
                if (1 == Module.CRecorder_GetRecordingState(mRecorder))
                {
                    gui_stop_recording();
                }
                else
                {
                    gui_start_recording();
                }
            }
        }

        //! Keyboard: keys that may not be handled give no shortcut; the arrow keys are the navigation keys
        protected void Events_CommonKeyDown(object sender, KeyEventArgs e)
        {
            if (!CheckValidKey(e))
            {
                e.SuppressKeyPress = true;
                return;
            }

            switch (e.KeyCode)
            {
                case Keys.Up: EventsCommon_NavClick(navUp, null); break;
                case Keys.Right: EventsCommon_NavClick(navRight, null); break;
                case Keys.Down: EventsCommon_NavClick(navDown, null); break;
                case Keys.Left: EventsCommon_NavClick(navLeft, null); break;
            }
        }

        //! Settings dialog; the window then applies what is stored (Cancel: the stored microphone level again)
        private void ShowSettings()
        {
            mIsConfigOpen = true;
            using (NetworkConfigUI config = new NetworkConfigUI(mLangController))
            {
                config.mVolController = mVolController;
                SetForegroundForDialog();
                config.ShowDialog(this);
            }
            mIsConfigOpen = false;
            ReadSettings();
        }

        //! Stored settings of the window: ping, incoming call notice, minimize to tray, microphone level, PBX to ping,
        //! automatic recording (not with the restricted license)
        private unsafe void ReadSettings()
        {
            IpptTools.CSettingsFile.Load();
            mPingEnabled = (1 == IpptTools.CSettingsFile.GetInt("PingEnabled", 1));
            mPingTimer.Interval = 1000 * IpptTools.CSettingsFile.GetInt("PingInterval", kPingInterval / 1000);
            mPingTimer.Enabled = mPingEnabled && mIsEngineReady;
            mIsPopUpOrBalloon = (1 == IpptTools.CSettingsFile.GetInt("PopupNotice", 0));
            mIsMinimize = (1 == IpptTools.CSettingsFile.GetInt("MinimizeToTray", 0));
            ShowInTaskbar = !mIsMinimize;
            mVolController.setMicValue(IpptTools.CSettingsFile.GetInt("MicLevel", 5));
            mAutoRecDisabled = (1 != IpptTools.CSettingsFile.GetInt("AutoRecording", 0)) || (0 != (mFeatureBits & 0x00008000));
            System.Net.IPAddress pbx;
            if (System.Net.IPAddress.TryParse(IpptTools.CSettingsFile.GetString("PbxAddress", "127.0.0.1"), out pbx) && (mPbxIp != BitConverter.ToUInt32(pbx.GetAddressBytes(), 0)))
            {
                mPbxIp = BitConverter.ToUInt32(pbx.GetAddressBytes(), 0);
                Module.CPingAgent_SetTarget(mPing, mPbxIp, kPingTimeout);      //! another PBX: the ping follows it
            }
        }

        //! Window keys: minimize, close, layout switch
        private unsafe void EventsSys_Click(object sender, EventArgs e)
        {
            if (sender == sysMinimize)
            {
                WindowState = FormWindowState.Minimized;
                singletone.SetNotifyBalloonState(mSoftPhoneIcon, mIsMinimize ? 1 : 0);   //! in the tray: its icon brings the window back
            }
            else if (sender == sysClose)
            {
                CloseApp();
            }
            else
            {
                mNormalLayout = (sender == sysToLayoutNormal);
                ApplyLayout();
            }
        }

        //! Key code the engine expects for a key; 0 = none
        private UInt32 GetKeyCode(object sender)
        {
            if (sender == phoneHook)
            {
                return phoneHook.OffHook ? ptap.KEY_OFFHOOK : ptap.KEY_ONHOOK;
            }
            UInt32 key;
            return mKeyCodes.TryGetValue(sender, out key) ? key : 0;
        }

        //! Send a key to the engine
        private void SendKey(object sender, UInt32 in_key)
        {
            if (mDc || mIsReadyToShutdown || mConnecting || (0 == in_key))
            {
                return;
            }

            EnforceKeyLimitation(sender);
            ptap_putkey(in_key);
        }

        /* ==================== Display */
        //! Set the LED of a key (UI thread)
        protected unsafe void StateLed(UInt32 key, UInt32 state)
        {
            IBaseControl control = GetControlRef(key);
            if (null != control)
            {
                control.SetLed((IBaseControl.ELedColors)state);
                return;
            }

            Int32 line = GetLineControlRef(key);
            if (line >= 0)
            {
                flexibleKeys.SetLed(line, (IBaseControl.ELedColors)state);
                phoneHook.OffHook &= (0 != state);         //! the engine released the line: the handset is back on hook
                //! A call starts when a line lamp lights and ends when it goes off: automatic recording from start to end
                if (!mAutoRecDisabled && (mIsCallInProgress != (0 != state)))
                {
                    if (0 != state)
                    {
                        gui_start_recording();
                    }
                    else if (1 == Module.CRecorder_GetRecordingState(mRecorder))
                    {
                        gui_stop_recording();
                    }
                }
                mIsCallInProgress = (0 != state);
            }
        }

        //! Write a text into the LCD (UI thread): blinking characters, the list cursor; text null clears the LCD
        protected unsafe void LcdText(UInt32 row, UInt32 col, String text, Byte[] attrib)
        {
            if (null == text)
            {
                mLcdMatrix.Text = String.Empty;
                LcdBlink(0, 0, 0, 0);
                singletone.lcdCursorRow = -1;
                LcdClearSendProc();
                return;
            }

            LcdBlink(3, 0, row, 0);
            for (Int32 i = 0; i < text.Length; ++i)
            {
                Int32 line = (Int32)row;
                if ((null != attrib) && (0 != (attrib[i] & ptap.LCD_CURSOR)))
                {
                    mLcdCursor = (sbyte)text[i];
                    SetLcdCursorPos(&line);
                    continue;
                }
                mLcdMatrix.SetText(text[i], (Int32)col + i, line, true);
                if ((null != attrib) && (0 != (attrib[i] & ptap.LCD_BLINK)))
                {
                    LcdBlink(1, row, col + (UInt32)i, 1);
                }
            }
        }

        //! Tooltip of the ping indicator (also from the ping timer thread)
        protected delegate void AdjustPingTooltipDel(String in_text);
        protected void AdjustPingTooltip(String in_text)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new AdjustPingTooltipDel(AdjustPingTooltip), new object[] { in_text });
                return;
            }
            mTooltip.SetToolTip(indicatorPing, in_text);
        }

        //! Show the layout chosen by mNormalLayout
        private void ApplyLayout()
        {
            if (mNormalLayout)
            {
                NormalLayout();
            }
            else
            {
                CompactLayout();
            }
            sysToLayoutNormal.Visible = !mNormalLayout;
            sysToLayoutCompact.Visible = mNormalLayout;
            ClientSize = mNormalLayout ? kNormalLayoutSize : kCompactLayoutSize;
            RefreshBackground();
            RefreshRegion();
        }

        //! Key click tone through the engine's tone generator
        protected void play_keyclick_tone(Int32 in_duration)
        {
            ptap_toneplaytone(kToneKeyClick, in_duration, 0);
        }
    }
}
