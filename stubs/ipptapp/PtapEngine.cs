// Stand-in for the softphone's native engine library (the PTAP protocol stack that talks to the PBX): the entry
// points the GUI's function table binds (ptap_initialize, ptap_startup, ptap_audiostart, ptap_putkey,
// ptap_audioshutdown; the null engine Module.stub_* has the same signatures) and the key codes they take.
// It answers key presses the way a PBX does, from its own thread and through the GUI's own callbacks
// Module.cb_func_state_lcd / cb_func_state_led / cb_func_state_error: the idle display (date and time),
// going off-hook by handset, SP-PHONE or a dialled digit (SP-PHONE lamp red while the speaker is on),
// the dialled digits on the top row, and back to idle on hook / SP-PHONE / CANCEL.
// No audio and no network: the PBX address is only reported back (PTAP_PARAM.pbxIp) for the GUI's ping.

using System;
using System.Collections.Concurrent;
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

    public const int LCD_ROWS = 6;
    public const int LCD_COLUMNS = 24;
    #endregion

    static BlockingCollection<uint> mKeys;
    static Thread mThread;
    static bool mHandset;
    static bool mSpeaker;
    static string mDigits = string.Empty;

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
        if (null != mThread)
        {
            return 1;
        }
        mHandset = false;
        mSpeaker = false;
        mDigits = string.Empty;
        mKeys = new BlockingCollection<uint>();
        mThread = new Thread(Run) { IsBackground = true, Name = "ptap" };
        mThread.Start();
        return 0;
    }

    public static unsafe uint ptap_audiostart(APP_INIT* app_init)
    {
        return (null != mThread) ? 0u : 1u;
    }

    //! Queue a key for the PBX; 1 when the engine is not started
    public static uint ptap_putkey(uint in_key)
    {
        if (null == mKeys || mKeys.IsAddingCompleted)
        {
            return 1;
        }
        mKeys.Add(in_key);
        return 0;
    }

    public static uint ptap_audioshutdown()
    {
        if (null != mKeys)
        {
            mKeys.CompleteAdding();
        }
        mThread = null;
        return 0;
    }
    #endregion

    #region PBX side (engine thread)
    static void Run()
    {
        BlockingCollection<uint> keys = mKeys;
        try
        {
            Module.cb_func_state_error(0, 0, 0);
            ShowIdle();
            foreach (uint key in keys.GetConsumingEnumerable())
            {
                Answer(key);
            }
        }
        catch (Exception e) when (e is ObjectDisposedException || e is InvalidOperationException)
        {
            //! The GUI is gone
            keys.CompleteAdding();
        }
    }

    static void Answer(uint in_key)
    {
        bool active = mHandset || mSpeaker;
        switch (in_key)
        {
            case KEY_OFFHOOK:
                mHandset = true;
                if (mSpeaker)
                {
                    mSpeaker = false;
                    Module.cb_func_state_led(KEY_SPPHONE, LED_OFF);
                }
                if (!active)
                {
                    ShowDigits();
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
                mSpeaker = true;
                Module.cb_func_state_led(KEY_SPPHONE, LED_RED);
                if (!active)
                {
                    ShowDigits();
                }
                break;
            case KEY_CANCEL:
                if (active)
                {
                    Release();
                }
                break;
            default:
                if (('0' <= in_key && in_key <= '9') || '*' == in_key || '#' == in_key)
                {
                    if (!active)
                    {
                        mSpeaker = true;
                        Module.cb_func_state_led(KEY_SPPHONE, LED_RED);
                    }
                    mDigits += (char)in_key;
                    ShowDigits();
                }
                break;
        }
    }

    static void Release()
    {
        mHandset = false;
        mSpeaker = false;
        mDigits = string.Empty;
        Module.cb_func_state_led(KEY_SPPHONE, LED_OFF);
        ShowIdle();
    }

    static void ShowIdle()
    {
        ShowRow(0, DateTime.Now.ToString(" ddd dd MMM  HH:mm", CultureInfo.InvariantCulture).ToUpperInvariant());
        for (uint row = 1; row < LCD_ROWS; ++row)
        {
            ShowRow(row, string.Empty);
        }
    }

    //! Dialled digits on the top row (the last LCD_COLUMNS of them), the other rows blank
    static void ShowDigits()
    {
        string shown = (mDigits.Length > LCD_COLUMNS) ? mDigits.Substring(mDigits.Length - LCD_COLUMNS) : mDigits;
        ShowRow(0, shown);
        for (uint row = 1; row < LCD_ROWS; ++row)
        {
            ShowRow(row, string.Empty);
        }
    }

    static unsafe void ShowRow(uint in_row, string in_text)
    {
        IntPtr data = Marshal.StringToHGlobalAnsi(in_text.PadRight(LCD_COLUMNS));
        try
        {
            Module.cb_func_state_lcd(in_row, 0, (sbyte*)data.ToPointer(), null);
        }
        finally
        {
            Marshal.FreeHGlobal(data);
        }
    }
    #endregion
}
