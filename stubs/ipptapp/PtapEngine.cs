// Stand-in for the softphone's native engine library (the PTAP protocol stack that talks to the PBX): the entry
// points the GUI's function table binds (ptap_initialize, ptap_startup, ptap_audiostart, ptap_putkey,
// ptap_audiorecord, ptap_audioshutdown; the null engine Module.stub_* has the same signatures) and the key codes
// they take. It answers key presses the way a PBX does, from its own thread and through the GUI's own callbacks
// Module.cb_func_state_lcd / cb_func_state_led / cb_func_state_error: the idle display (date and time), going
// off-hook by handset, SP-PHONE, a line key or a dialled digit (SP-PHONE lamp red while the speaker is on, the
// line key lamp green while the line is in use), the dialled digits on the top row, HOLD blinking on the second
// row while the call is held, AUTO ANS / FWD-DND lamps, the numbers dialled before as a list with a cursor
// (UP / DOWN at idle, ENTER dials the selected one), and back to idle on hook / SP-PHONE / CANCEL.
// No voice and no network: the PBX address is only reported back (PTAP_PARAM.pbxIp) for the GUI's ping, and the
// recorded audio it hands to Module.callback_record_callback is silence.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Runtime.InteropServices;
using System.Threading;

public static class ptap
{
    #region Key codes (ptap_putkey) and LED keys (cb_func_state_led)
    //! Dial pad: ASCII '0'..'9', '*', '#'
    public const uint KEY_AUTOANS = 0x0A00;
    public const uint KEY_SPPHONE = 0x0A01;
    public const uint KEY_CONF = 0x0A02;
    public const uint KEY_FWDDND = 0x0A03;
    public const uint KEY_AUTODIAL = 0x0A04;
    public const uint KEY_INTERCOM = 0x0A05;
    public const uint KEY_MESSAGE = 0x0A06;
    public const uint KEY_REDIAL = 0x0B00;
    public const uint KEY_TRANSFER = 0x0B01;
    public const uint KEY_RECALL = 0x0B02;
    public const uint KEY_HOLD = 0x0B03;
    public const uint KEY_PAUSE = 0x0B04;
    //! Line keys: KEY_LINE + index (0..47)
    public const uint KEY_LINE = 0x0C00;
    public const uint KEY_UP = 0x0D00;
    public const uint KEY_RIGHT = 0x0D01;
    public const uint KEY_DOWN = 0x0D02;
    public const uint KEY_LEFT = 0x0D03;
    public const uint KEY_ENTER = 0x0D04;
    public const uint KEY_CANCEL = 0x0D05;
    //! Soft keys under the LCD: KEY_SOFT + 0..3
    public const uint KEY_SOFT = 0x0D10;
    public const uint KEY_OFFHOOK = 0x0F00;
    public const uint KEY_ONHOOK = 0x0F01;

    //! LED states: 0 off, 1 red, 2 green, 3 orange
    public const uint LED_OFF = 0;
    public const uint LED_RED = 1;
    public const uint LED_GREEN = 2;

    //! LCD (cb_func_state_lcd): data null = clear the display; attrib = one byte per character or null
    public const byte LCD_BLINK = 0x01;
    public const byte LCD_CURSOR = 0x02;

    public const int LCD_ROWS = 6;
    public const int LCD_COLUMNS = 24;

    //! Recorded audio (Module.callback_record_callback): 20 ms frames of 8 kHz 16 bit mono
    public const int RECORD_FRAME_MS = 20;
    public const int RECORD_FRAME_BYTES = 320;
    #endregion

    //! The engine started by ptap_startup; null when not started
    static CSession mSession;

    #region Entry points
    public static unsafe uint ptap_initialize(PTAP_INIT* in_init, PTAP_PARAM* out_param, APP_INIT* app_init)
    {
        IpptTools.CSettingsFile.Load();
        IPAddress pbx;
        if (!IPAddress.TryParse(IpptTools.CSettingsFile.GetString("PbxAddress", "127.0.0.1"), out pbx))
        {
            return 1;
        }
        out_param->pbxIp = BitConverter.ToUInt32(pbx.GetAddressBytes(), 0);
        return 0;
    }

    //! Connect to the PBX and start answering keys
    public static unsafe uint ptap_startup(sbyte* _filename)
    {
        if (null != mSession)
        {
            return 1;
        }
        mSession = new CSession();
        return 0;
    }

    public static unsafe uint ptap_audiostart(APP_INIT* app_init)
    {
        return (null != mSession) ? 0u : 1u;
    }

    //! Queue a key for the PBX; 1 when the engine is not started
    public static uint ptap_putkey(uint in_key)
    {
        CSession session = mSession;
        return ((null != session) && session.Put(in_key)) ? 0u : 1u;
    }

    //! Start / stop handing recorded audio to the GUI; 1 when the engine is not started
    public static uint ptap_audiorecord(bool start)
    {
        CSession session = mSession;
        if (null == session)
        {
            return 1;
        }
        session.Record(start);
        return 0;
    }

    //! Stop the engine: from now on it calls the GUI no more (a call on its way when it stops is the last)
    public static uint ptap_audioshutdown()
    {
        CSession session = mSession;
        mSession = null;
        if (null != session)
        {
            session.Stop();
        }
        return 0;
    }
    #endregion

    #region PBX side (engine thread)
    //! One run of the engine: its own thread, keys and call state
    sealed class CSession
    {
        readonly BlockingCollection<uint> mKeys = new BlockingCollection<uint>();
        bool mHandset;
        bool mSpeaker;
        string mDigits = string.Empty;
        int mLine = -1;
        bool mHeld;
        int mCursor = -1;
        readonly List<string> mLog = new List<string>();
        readonly HashSet<uint> mFeatures = new HashSet<uint>();
        Timer mRecordTimer;
        readonly byte[] mSilence = new byte[RECORD_FRAME_BYTES];

        public CSession()
        {
            new Thread(Run) { IsBackground = true, Name = "ptap" }.Start();
        }

        public bool Put(uint in_key)
        {
            try
            {
                mKeys.Add(in_key);
                return true;
            }
            catch (InvalidOperationException)
            {
                return false;
            }
        }

        public void Record(bool in_start)
        {
            lock (mSilence)
            {
                if (in_start && (null == mRecordTimer) && !mKeys.IsAddingCompleted)
                {
                    mRecordTimer = new Timer(SendRecordFrame, null, 0, RECORD_FRAME_MS);
                }
                else if (!in_start && (null != mRecordTimer))
                {
                    mRecordTimer.Dispose();
                    mRecordTimer = null;
                }
            }
        }

        public void Stop()
        {
            mKeys.CompleteAdding();
            Record(false);
        }

        bool Stopped
        {
            get { return mKeys.IsAddingCompleted; }
        }

        void Run()
        {
            try
            {
                Module.cb_func_state_error(0, 0, 0);
                ShowIdle();
                foreach (uint key in mKeys.GetConsumingEnumerable())
                {
                    if (Stopped)
                    {
                        break;      //! shut down: the keys left are dropped
                    }
                    Answer(key);
                }
            }
            catch (Exception e) when (e is ObjectDisposedException || e is InvalidOperationException)
            {
                //! The GUI is gone
                mKeys.CompleteAdding();
            }
        }

        void Answer(uint in_key)
        {
            bool active = mHandset || mSpeaker;
            if (mCursor >= 0)
            {
                if ((KEY_UP == in_key) || (KEY_DOWN == in_key))
                {
                    mCursor = (mCursor + mLog.Count + ((KEY_UP == in_key) ? -1 : 1)) % mLog.Count;
                    ShowText((uint)mCursor, 0, ">", LCD_CURSOR);
                    return;
                }
                string selected = mLog[mCursor];
                mCursor = -1;
                if (KEY_ENTER == in_key)
                {
                    mDigits = selected;
                    SpeakerOn();
                    Seize(0);
                    return;
                }
                ShowIdle();
                if (KEY_CANCEL == in_key)
                {
                    return;
                }
            }

            switch (in_key)
            {
                case KEY_OFFHOOK:
                    mHandset = true;
                    if (mSpeaker)
                    {
                        mSpeaker = false;
                        Led(KEY_SPPHONE, LED_OFF);
                    }
                    if (!active)
                    {
                        Seize(0);
                    }
                    break;
                case KEY_ONHOOK:
                    if (mHandset)
                    {
                        Release();
                    }
                    break;
                case KEY_SPPHONE:
                    if (mSpeaker)
                    {
                        Release();
                        break;
                    }
                    SpeakerOn();
                    if (!active)
                    {
                        Seize(0);
                    }
                    break;
                case KEY_CANCEL:
                    if (active)
                    {
                        Release();
                    }
                    break;
                case KEY_HOLD:
                    if (active)
                    {
                        mHeld = !mHeld;
                        ShowText(1, 0, (mHeld ? "HOLD" : string.Empty).PadRight(LCD_COLUMNS), mHeld ? LCD_BLINK : (byte)0);
                    }
                    break;
                case KEY_UP:
                case KEY_DOWN:
                    if (!active && (mLog.Count > 0))
                    {
                        ShowLog();
                    }
                    break;
                case KEY_AUTOANS:
                case KEY_FWDDND:
                    if (!mFeatures.Remove(in_key))
                    {
                        mFeatures.Add(in_key);
                    }
                    Led(in_key, mFeatures.Contains(in_key) ? LED_RED : LED_OFF);
                    break;
                default:
                    if ((KEY_LINE <= in_key) && (in_key < KEY_LINE + 48))
                    {
                        if (!active)
                        {
                            SpeakerOn();
                            Seize(in_key - KEY_LINE);
                        }
                    }
                    else if (('0' <= in_key && in_key <= '9') || '*' == in_key || '#' == in_key)
                    {
                        mDigits += (char)in_key;
                        if (!active)
                        {
                            SpeakerOn();
                            Seize(0);
                        }
                        else
                        {
                            ShowDigits();
                        }
                    }
                    break;
            }
        }

        void SpeakerOn()
        {
            mSpeaker = true;
            Led(KEY_SPPHONE, LED_RED);
        }

        //! Take a line: its lamp green, the display cleared for the digits
        void Seize(uint in_line)
        {
            mLine = (int)in_line;
            Led(KEY_LINE + in_line, LED_GREEN);
            ClearDisplay();
            ShowDigits();
        }

        void Release()
        {
            mHandset = false;
            mSpeaker = false;
            mHeld = false;
            if (0 != mDigits.Length)
            {
                mLog.Insert(0, mDigits);
                if (mLog.Count > LCD_ROWS)
                {
                    mLog.RemoveAt(LCD_ROWS);
                }
            }
            mDigits = string.Empty;
            Led(KEY_SPPHONE, LED_OFF);
            Led(KEY_LINE + (uint)mLine, LED_OFF);
            mLine = -1;
            ShowIdle();
        }

        void ShowIdle()
        {
            ClearDisplay();
            ShowText(0, 0, DateTime.Now.ToString(" ddd dd MMM  HH:mm", CultureInfo.InvariantCulture).ToUpperInvariant(), 0);
        }

        //! Dialled digits on the top row (the last LCD_COLUMNS of them)
        void ShowDigits()
        {
            string shown = (mDigits.Length > LCD_COLUMNS) ? mDigits.Substring(mDigits.Length - LCD_COLUMNS) : mDigits;
            ShowText(0, 0, shown.PadRight(LCD_COLUMNS), 0);
        }

        //! Numbers dialled before, newest first, with the cursor on the first
        void ShowLog()
        {
            mCursor = 0;
            ClearDisplay();
            for (int row = 0; row < mLog.Count; ++row)
            {
                ShowText((uint)row, 1, mLog[row], 0);
            }
            ShowText(0, 0, ">", LCD_CURSOR);
        }

        //! The GUI's callbacks, as long as the engine runs
        void Led(uint in_key, uint in_state)
        {
            if (!Stopped)
            {
                Module.cb_func_state_led(in_key, in_state);
            }
        }

        unsafe void ClearDisplay()
        {
            if (!Stopped)
            {
                Module.cb_func_state_lcd(0, 0, null, null);
            }
        }

        unsafe void ShowText(uint in_row, uint in_col, string in_text, byte in_attrib)
        {
            if (Stopped)
            {
                return;
            }
            byte[] attrib = new byte[in_text.Length];
            for (int i = 0; i < attrib.Length; ++i)
            {
                attrib[i] = in_attrib;
            }
            IntPtr data = Marshal.StringToHGlobalAnsi(in_text);
            try
            {
                fixed (byte* pAttrib = attrib)
                {
                    Module.cb_func_state_lcd(in_row, in_col, (sbyte*)data.ToPointer(), (0 != in_attrib) ? (sbyte*)pAttrib : null);
                }
            }
            finally
            {
                Marshal.FreeHGlobal(data);
            }
        }

        //! One frame of recorded audio (timer thread)
        unsafe void SendRecordFrame(object in_state)
        {
            if (Stopped)
            {
                return;
            }
            fixed (byte* frame = mSilence)
            {
                Module.callback_record_callback((sbyte*)frame, RECORD_FRAME_BYTES);
            }
        }
    }
    #endregion
}
