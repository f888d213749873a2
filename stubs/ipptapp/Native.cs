// Stand-in for the native functions behind the `extern` declarations of module.cs that a job reaches:
// the C runtime heap (operator new), kernel32 critical sections and performance counter, and the maker's
// licence key validators (ValidateLicense, ValidateLicense8100). The validators are the maker's native code,
// which is absent: their stand-in refuses every key, whatever the settings, start options or date.

using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;

internal static class Native
{
    #region C runtime
    //! operator new: zero-filled block from the process heap
    public static unsafe void* @new(uint size)
    {
        IntPtr block = Marshal.AllocHGlobal((int)Math.Max(size, 1u));
        byte* p = (byte*)block.ToPointer();
        for (uint i = 0; i < size; ++i)
        {
            p[i] = 0;
        }
        return p;
    }
    #endregion

    #region kernel32
    //! The section's first pointer-sized slot holds a handle to a managed lock
    public static unsafe void InitializeCriticalSection(_RTL_CRITICAL_SECTION* section)
    {
        *(nint*)section = GCHandle.ToIntPtr(GCHandle.Alloc(new object()));
    }

    public static unsafe void EnterCriticalSection(_RTL_CRITICAL_SECTION* section)
    {
        Monitor.Enter(GCHandle.FromIntPtr(*(nint*)section).Target);
    }

    public static unsafe void LeaveCriticalSection(_RTL_CRITICAL_SECTION* section)
    {
        Monitor.Exit(GCHandle.FromIntPtr(*(nint*)section).Target);
    }

    public static unsafe int QueryPerformanceFrequency(_LARGE_INTEGER* frequency)
    {
        frequency->QuadPart = Stopwatch.Frequency;
        return 1;
    }
    #endregion

    #region Licence validators (absent native code: always refuse)
    //! 1 = the key fits the registration number; this stand-in never answers 1
    public static unsafe int ValidateLicense(byte* license, byte* key)
    {
        return 0;
    }

    public static unsafe int ValidateLicense8100(byte* license, byte* key)
    {
        return 0;
    }
    #endregion
}
