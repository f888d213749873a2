// Stand-in for the native functions behind the `extern` declarations of module.cs that a job reaches:
// the C runtime heap (operator new, delete, new[], delete[]), files (fopen ... fclose: a FILE* is a block holding a handle
// to a FileStream) and chdir, kernel32 critical sections and performance counter, and the maker's
// licence key validators (ValidateLicense, ValidateLicense8100). The validators are the maker's native code,
// which is absent: their stand-in refuses every key, whatever the settings, start options or date.

using System;
using System.Diagnostics;
using System.IO;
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

    public static unsafe void @delete(void* ptr)
    {
        Marshal.FreeHGlobal((IntPtr)ptr);
    }

    public static unsafe void* operator_new_array(uint size)
    {
        return @new(size);
    }

    public static unsafe void operator_delete_array(void* ptr)
    {
        Marshal.FreeHGlobal((IntPtr)ptr);
    }

    //! Modes "r", "w", "a", each with an optional "+" (and "b", which changes nothing here); null when it fails
    public static unsafe _iobuf* fopen(sbyte* fileName, sbyte* mode)
    {
        string how = new string(mode);
        bool update = how.Contains("+");
        FileMode open = how.StartsWith("w") ? FileMode.Create : how.StartsWith("a") ? FileMode.Append : FileMode.Open;
        FileAccess access = (update && FileMode.Append != open) ? FileAccess.ReadWrite : how.StartsWith("r") ? FileAccess.Read : FileAccess.Write;
        FileStream stream;
        try
        {
            stream = new FileStream(new string(fileName), open, access, FileShare.Read);
        }
        catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException)
        {
            return null;
        }
        _iobuf* file = (_iobuf*)@new((uint)sizeof(nint));
        *(nint*)file = GCHandle.ToIntPtr(GCHandle.Alloc(stream));
        return file;
    }

    static unsafe FileStream Stream(_iobuf* stream)
    {
        return (FileStream)GCHandle.FromIntPtr(*(nint*)stream).Target;
    }

    //! origin 0 / 1 / 2 = SEEK_SET / SEEK_CUR / SEEK_END
    public static unsafe int fseek(_iobuf* stream, int offset, int origin)
    {
        Stream(stream).Seek(offset, (SeekOrigin)origin);
        return 0;
    }

    public static unsafe uint fwrite(void* buffer, uint size, uint count, _iobuf* stream)
    {
        byte[] data = new byte[size * count];
        Marshal.Copy((IntPtr)buffer, data, 0, data.Length);
        Stream(stream).Write(data, 0, data.Length);
        return count;
    }

    public static unsafe int fclose(_iobuf* stream)
    {
        GCHandle handle = GCHandle.FromIntPtr(*(nint*)stream);
        ((FileStream)handle.Target).Dispose();
        handle.Free();
        Marshal.FreeHGlobal((IntPtr)stream);
        return 0;
    }

    //! 0 = done, -1 = no such folder
    public static unsafe int chdir(sbyte* path)
    {
        try
        {
            Directory.SetCurrentDirectory(new string(path));
            return 0;
        }
        catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException)
        {
            return -1;
        }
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
