// Stand-in for the native parts of the C++/CLI module that module.cs and the forms use but that are not in the
// sources: the module's static data, the constructors of its native classes, and the IpptTools settings library
// (GetSettings / LoadSettings / GetPbxType ..., kept in the plain settings file of CSettingsFile instead of the
// registry). The licence check CheckLicense is the maker's native code: its stand-in refuses every code.
// Members that no job reaches yet throw NotSupportedException.

using System;
using System.Runtime.InteropServices;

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
    //! new() hands over a zero-filled block: the members start at 0
    public static unsafe IpptTools.CSettings* IpptTools_Settings_Settings(IpptTools.CSettings* pThis)
    {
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

    public static unsafe void CRecorder_free_file_names(CRecorder* pThis)
    {
        throw new NotSupportedException("recording is not part of this stand-in");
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

    public static unsafe void LoadSettings(IpptTools.CSettings* in_settings)
    {
        IpptTools.CSettingsFile.Load();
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
