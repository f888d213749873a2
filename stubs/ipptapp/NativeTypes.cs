// Stand-in for the native types the softphone's C++/CLI code handles through pointers: the Win32 / C runtime
// structures (windows.h, iphlpapi.h, stdio.h, md5.h), the application's own native classes, the C++ standard
// library types (namespace std) and the IpptTools settings library (CSettings, MappingState, MappingFeature).
// The managed code never reads their fields by name (it uses byte offsets, e.g. module.cs); only sizes that
// the offsets and allocations imply are given. TONE_TABLE is read by name (VolController).

using System.Runtime.InteropServices;

#region Win32 / C runtime
public struct HWND__ { }
public struct HINSTANCE__ { }
public struct HMENU__ { }
public struct HKEY__ { }
public struct HICON__ { }
public struct _iobuf { }
public struct _SECURITY_ATTRIBUTES { }
[StructLayout(LayoutKind.Sequential, Size = 24)]
public struct _RTL_CRITICAL_SECTION { }
public struct _LARGE_INTEGER { public long QuadPart; }
public struct _SYSTEMTIME { }
public struct _STARTUPINFOA { }
public struct _PROCESS_INFORMATION { }
[StructLayout(LayoutKind.Sequential, Size = 956)]
public struct _NOTIFYICONDATAW { }
public struct _IP_ADAPTER_INFO { }
public struct _EXCEPTION_POINTERS { }
public struct _s__ThrowInfo { }
public struct FLASHWINFO { }
public struct tagTPMPARAMS { }
public struct tagPOINT { }
public struct ip_option_information { }
public struct md5_state_s { }
#endregion

#region Application native classes
public struct CCheckExpiration { }
[StructLayout(LayoutKind.Sequential, Size = 72)]
public struct CCommunicator { }
[StructLayout(LayoutKind.Sequential, Size = 40)]
public struct CNetworkConfig { }
public struct CBackTrace { }
//! ICMP handle 0, target 4, timeout 8, timing 1024..1056, lock 1060, state 1084
[StructLayout(LayoutKind.Sequential, Size = 1088)]
public struct CPingAgent { }
[StructLayout(LayoutKind.Sequential, Size = 28)]
public struct CNavState { }
//! lock 0, state 32, WAV headers 36 / 80, FILE* 168 / 176, file name 216, folder to return to 224 (64-bit slots)
[StructLayout(LayoutKind.Sequential, Size = 232)]
public struct CRecorder { }
public struct CParamConfig { public float value; }
[StructLayout(LayoutKind.Sequential, Size = 32)]
public struct CDtmState { }
//! NOTIFYICONDATAW 0, FLASHWINFO 956, timer 976, timeout 980
[StructLayout(LayoutKind.Sequential, Size = 984)]
public struct notifyBalloon { }
public struct TONE_TABLE
{
    public int m_Mic;
    public int m_HS;
    public int m_SP;
}
public unsafe struct DIALCOPYSTRUCT { public void* data; }
//! Engine start parameters (ptap_initialize / ptap_audiostart)
public struct PTAP_INIT { }
//! Engine answer of ptap_initialize: the PBX it talks to (IPv4, network byte order)
public struct PTAP_PARAM { public uint pbxIp; }
public struct APP_INIT { }
#endregion

namespace std
{
    public struct _Lockit { }
    public struct _String_base { }
    public struct allocator_unsigned_char { }
    public struct _Timevec { }
    public struct locale { }
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    public struct basic_string_char { }
    public struct String_val_char { }
    public struct allocator_char { }
}

namespace IpptTools
{
    //! Settings block read by the IpptTools_Settings_* accessors of module.cs
    [StructLayout(LayoutKind.Sequential, Size = 164)]
    public struct CSettings { }

    public class MappingState { }

    public class MappingFeature { }
}
