// Stand-in for the native parts of the C++/CLI module that module.cs and the forms use but that are not in the
// sources: the module's static data, the constructors of its native classes, and the IpptTools settings library
// (GetSettings / LoadSettings / SaveSettings / GetPbxType ..., kept in the plain settings file of CSettingsFile
// instead of the registry; the PC's network adapters as GetAdaptersInfo would list them). The licence check
// CheckLicense is the maker's native code: its stand-in refuses every code.
// Class ModuleNative: the C runtime (free, memcmp) and winmm (sndPlaySoundA, here System.Media.SoundPlayer) behind
// the externs of module.cs that the settings dialog reaches.
// Members that no job reaches throw NotSupportedException.

using System;
using System.Globalization;
using System.Media;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Text;

internal partial class Module
{
    #region Static data
    public static unsafe TONE_TABLE* toneTable;
    public static unsafe int* inner_sp_status;
    public static unsafe bool* phoneHook;
    public static unsafe int* audioState;
    public static unsafe int* navState;
    public static unsafe int* programMode;

    public static unsafe CCommunicator* CCommunicator_instance;
    public static unsafe CNetworkConfig* CNetworkConfig_instance;
    public static unsafe CRecorder* CRecorder_instance;
    public static unsafe IpptTools.CSettings* IpptTools_Settings_instance;
    public static bool mFirstPtapAckReceived;
    public static unsafe sbyte* NC_DEFAULTMAC;

    static unsafe APP_INIT* mAppInfo;
    #endregion

    #region Native class constructors
    //! new() hands over a zero-filled block: the members start at 0. The settings list the PC's network adapters
    //! (GetAdaptersInfo): count at 4, list at 8 (a full pointer: on 64-bit it also covers the x86 slot of the proxy
    //! type at 12, which no job uses); IP_ADAPTER_INFO nodes of 640 bytes: next 0, description 268, MAC 404
    public static unsafe IpptTools.CSettings* IpptTools_Settings_Settings(IpptTools.CSettings* pThis)
    {
        nint* next = (nint*)((nint)pThis + 8);
        int count = 0;
        foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
        {
            byte* node = (byte*)@new(640u);
            byte[] description = Encoding.ASCII.GetBytes(adapter.Description);
            Marshal.Copy(description, 0, (IntPtr)(node + 268), Math.Min(description.Length, 131));
            byte[] mac = adapter.GetPhysicalAddress().GetAddressBytes();
            Marshal.Copy(mac, 0, (IntPtr)(node + 404), Math.Min(mac.Length, 8));
            *next = (nint)node;
            next = (nint*)node;
            count++;
        }
        *(int*)((nint)pThis + 4) = count;
        return pThis;
    }

    public static unsafe CCommunicator* CCommunicator_CCommunicator(CCommunicator* pThis)
    {
        return pThis;
    }

    public static unsafe CNetworkConfig* CNetworkConfig_CNetworkConfig(CNetworkConfig* pThis)
    {
        return pThis;
    }

    //! Value after "-Name" on the command line, e.g. "-MultiStartUp 1"
    public static unsafe string CCommunicator_FindVariableValue(CCommunicator* pThis, sbyte* in_cmdline, string in_name)
    {
        string[] parts = new string(in_cmdline).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        int at = Array.IndexOf(parts, in_name);
        return (at >= 0 && at + 1 < parts.Length) ? parts[at + 1] : null;
    }

    public static unsafe void CNetworkConfig_UpdateConfiguration(CNetworkConfig* pThis)
    {
        throw new NotSupportedException("network adapter configuration is not part of this stand-in");
    }

    //! The recorder's lock (offset 0) is set up; it registers as the instance
    public static unsafe CRecorder* CRecorder_CRecorder(CRecorder* pThis)
    {
        InitializeCriticalSection((_RTL_CRITICAL_SECTION*)pThis);
        CRecorder_instance = pThis;
        return pThis;
    }

    //! Name of the recording file (new[] at offset 216, see singletone.startRecording)
    public static unsafe void CRecorder_free_file_names(CRecorder* pThis)
    {
        Native.operator_delete_array((void*)*(nint*)((nint)pThis + 216));
        *(nint*)((nint)pThis + 216) = 0;
    }

    public static void std_locale__Locimp__Incref(int impl)
    {
        throw new NotSupportedException("std::locale is not part of this stand-in");
    }

    public static unsafe std.basic_string_char* std_basic_string_char__char_traits_char____allocator_char____assign(std.basic_string_char* pThis, std.basic_string_char* _Right, uint _Roff, uint _Count)
    {
        throw new NotSupportedException("std::string is not part of this stand-in");
    }
    #endregion

    #region IpptTools settings (registry stand-in: CSettingsFile)
    public static unsafe IpptTools.CSettings* GetSettings()
    {
        return Settings_SharedInstance();
    }

    //! Read the settings; the adapter address (MAC, 6 bytes) goes into the settings block
    public static unsafe void LoadSettings(IpptTools.CSettings* in_settings)
    {
        IpptTools.CSettingsFile.Load();
        byte* address = (byte*)IpptTools_Settings_GetAdapterAddress(in_settings);
        string[] parts = IpptTools.CSettingsFile.GetString("AdapterAddress", string.Empty).Split('-');
        for (int i = 0; i < 6; i++)
        {
            byte part;
            address[i] = (i < parts.Length && byte.TryParse(parts[i], NumberStyles.HexNumber, null, out part)) ? part : (byte)0;
        }
    }

    //! Write the settings back
    public static unsafe void SaveSettings(IpptTools.CSettings* in_settings)
    {
        byte* address = (byte*)IpptTools_Settings_GetAdapterAddress(in_settings);
        IpptTools.CSettingsFile.SetString("AdapterAddress", BitConverter.ToString(new byte[] { address[0], address[1], address[2], address[3], address[4], address[5] }));
        IpptTools.CSettingsFile.Save();
    }

    //! Make adapter in_index of the list the settings' adapter: its MAC (node 404 = description + 136) becomes the adapter address
    public static unsafe void SetAdapter(IpptTools.CSettings* in_settings, int in_index)
    {
        bool isActive;
        sbyte* description = IpptTools_Settings_GetAdapterInfo(in_settings, &in_index, &isActive);
        if (null != description)
        {
            Buffer.MemoryCopy(description + 136, IpptTools_Settings_GetAdapterAddress(in_settings), 6, 6);
        }
    }

    public static unsafe int GetPbxType(IpptTools.CSettings* in_settings)
    {
        return IpptTools.CSettingsFile.GetInt("PbxType", 0);
    }

    public static unsafe APP_INIT* GetAppInfo()
    {
        if (null == mAppInfo)
        {
            mAppInfo = (APP_INIT*)@new((uint)sizeof(APP_INIT));
        }
        return mAppInfo;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool UsesSingleLicense(APP_INIT* in_appInfo)
    {
        return 1 == IpptTools.CSettingsFile.GetInt("SingleLicense", 0);
    }

    public static unsafe IpptTools.CSettings* GetIPPTSettings()
    {
        return Settings_SharedInstance();
    }

    public static unsafe void InitEasyMainte(IpptTools.CSettings* in_settings)
    {
        IpptTools.CSettingsFile.Load();
    }

    public static unsafe int GetEasyMainteType(IpptTools.CSettings* in_settings)
    {
        return IpptTools.CSettingsFile.GetInt("EasyMainteType", 0);
    }

    public static string GetLicenseCode()
    {
        return IpptTools.CSettingsFile.GetString("LicenseCode", string.Empty);
    }

    //! Licence code check (absent native code): refuses every code
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool CheckLicense(string in_code)
    {
        return false;
    }
    #endregion
}

internal static class ModuleNative
{
    #region C runtime
    //! Blocks of operator new come from the process heap (Native.@new)
    public static unsafe void free(void* ptr)
    {
        Marshal.FreeHGlobal((IntPtr)ptr);
    }

    public static unsafe int memcmp(void* buf1, void* buf2, uint count)
    {
        for (uint i = 0; i < count; i++)
        {
            int difference = ((byte*)buf1)[i] - ((byte*)buf2)[i];
            if (0 != difference)
            {
                return difference;
            }
        }
        return 0;
    }
    #endregion

    #region winmm
    public const uint SND_ASYNC = 0x0001;
    public const uint SND_LOOP = 0x0008;

    static SoundPlayer mPlayer;

    //! Play a WAV file, or stop the sound playing (null). Without an audio device the player stays silent.
    public static unsafe int sndPlaySoundA(sbyte* sound, uint flags)
    {
        lock (typeof(ModuleNative))
        {
            if (null != mPlayer)
            {
                mPlayer.Stop();
                mPlayer.Dispose();
                mPlayer = null;
            }
            if (null == sound)
            {
                return 1;
            }

            string file = new string(sound);
            if (!System.IO.File.Exists(file))
            {
                return 0;
            }
            try
            {
                mPlayer = new SoundPlayer(file);
                if (0 != (flags & SND_LOOP))
                {
                    mPlayer.PlayLooping();
                }
                else if (0 != (flags & SND_ASYNC))
                {
                    mPlayer.Play();
                }
                else
                {
                    mPlayer.PlaySync();
                }
            }
            catch (Exception e) when (e is InvalidOperationException || e is System.IO.IOException || e is TimeoutException)
            {
                return 0;
            }
            return 1;
        }
    }
    #endregion
}
