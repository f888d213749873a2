/*
 * Binds the native Win32, C runtime, Winsock, registry, ICMP and helper-library functions the
 * program calls, and reimplements small native C++ members as static methods that read and write
 * objects through raw pointers at fixed byte offsets. CCommunicator, CNetworkConfig and the
 * IpptTools settings object are process-wide singletons built lazily in unmanaged memory through
 * @new and kept in static fields. CPingAgent and CRecorder embed a critical section in the object
 * and lock it around most field updates. Native callbacks enter through static methods that
 * forward to the IpptGui instance. Strings cross the boundary as HGlobal blocks that the
 * String_Acquire/Release pairs create and free. Many pointers are kept in 32-bit int fields, so
 * the layouts assume a 32-bit process.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using software_ippt;

internal partial class Module
{
    public static unsafe void delete(void* ptr) => Native.@delete(ptr);

    /// <summary>
    /// The extern methods in this class carry no DllImport. MethodImplOptions.Unmanaged marks each
    /// one as implemented in native code. PreserveSig passes its return value through unchanged
    /// rather than turning failure codes into exceptions. SuppressUnmanagedCodeSecurity skips the
    /// permission stack walk on each call.
    /// </summary>
    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void CCheckExpiration_DESTR_CCheckExpiration(CCheckExpiration* pThis);

    /// <summary>
    /// U1 marshals the native result as a single byte, so only that byte decides true or false, not
    /// a 4-byte BOOL.
    /// </summary>
    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool CCheckExpiration_IsExpired(CCheckExpiration* pThis);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe CCheckExpiration* CCheckExpiration_CCheckExpiration(CCheckExpiration* pThis);

    /// <summary>
    /// memmove copies correctly even when the source and destination ranges overlap, and
    /// std_char_traits_char__move depends on that.
    /// </summary>
    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void* memmove(void* dest, void* src, uint count);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void std__Lockit_DESTR__Lockit(std._Lockit* pThis);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe std._Lockit* std__Lockit__Lockit(std._Lockit* pThis, int kind);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void operator_delete_array(void* ptr);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void* operator_new_array(uint size);

    /// <summary>
    /// Forwards to Native.@new. The singleton factories, std_allocator_char__allocate and dummy_ptr
    /// take memory from here, and that memory goes back through delete.
    /// </summary>
    public static unsafe void* @new(uint size) => Native.@new(size);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int sndPlaySoundW(ushort* sound, uint flags);

    /// <summary>
    /// The ANSI variant forwards to ModuleNative instead of being bound directly like sndPlaySoundW
    /// above.
    /// </summary>
    public static unsafe int sndPlaySoundA(sbyte* sound, uint flags) => ModuleNative.sndPlaySoundA(sound, flags);

    /// <summary>
    /// fclose, fseek, fwrite and chdir all forward to Native. CRecorder_CloseRecordingFile uses all
    /// four when it finishes a recording.
    /// </summary>
    public static unsafe int fclose(_iobuf* stream) => Native.fclose(stream);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int fputs(sbyte* str, _iobuf* stream);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int strcmp(sbyte* str1, sbyte* str2);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe _iobuf* fopen(sbyte* fileName, sbyte* mode);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int atoi(sbyte* str);

    /// <summary>
    /// itoa writes into the caller's buffer, which must be large enough for every digit in the
    /// chosen radix plus a sign and a terminator.
    /// </summary>
    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe sbyte* itoa(int value, sbyte* buffer, int radix);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int CloseHandle(void* handle);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int strncmp(sbyte* str1, sbyte* str2, uint count);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe uint strlen(sbyte* str);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int SetEvent(void* handle);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int wcscmp(ushort* str1, ushort* str2);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe ushort* wcscpy(ushort* dest, ushort* src);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int QueryPerformanceCounter(_LARGE_INTEGER* counter);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int SendMessageTimeoutA(HWND__* hWnd, uint msg, uint wParam, int lParam, uint flags, uint timeout, uint* result);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void Sleep(uint milliseconds);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int SetCurrentDirectoryA(sbyte* path);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe ushort* wcsncpy(ushort* dest, ushort* src, uint count);

    /// <summary>
    /// strtok keeps its position in hidden state between calls. A tokenizing loop therefore must
    /// not be interleaved with a second strtok sequence.
    /// </summary>
    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe sbyte* strtok(sbyte* str, sbyte* delimiters);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe uint fread(void* buffer, uint size, uint count, _iobuf* stream);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void GetLocalTime(_SYSTEMTIME* time);

    /// <summary>
    /// strncpy pads the destination with zeros when the source is shorter than count. It writes no
    /// terminator when the source fills all count bytes. CCommunicator_GetRunTestExt and
    /// CCommunicator_GetRemoteVideoIp copy with it.
    /// </summary>
    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe sbyte* strncpy(sbyte* dest, sbyte* src, uint count);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int ShowWindow(HWND__* hWnd, int cmdShow);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int SetForegroundWindow(HWND__* hWnd);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern int AttachThreadInput(uint idAttach, uint idAttachTo, int attach);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe HWND__* GetForegroundWindow();

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe uint GetWindowThreadProcessId(HWND__* hWnd, uint* processId);

    /// <summary>
    /// exit ends the whole process and never returns to the caller.
    /// </summary>
    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void exit(int status);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe HINSTANCE__* ShellExecuteA(HWND__* hWnd, sbyte* operation, sbyte* file, sbyte* parameters, sbyte* directory, int showCmd);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe sbyte* strcat(sbyte* dest, sbyte* src);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe uint GetModuleFileNameA(HINSTANCE__* module, sbyte* fileName, uint size);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe uint WaitForSingleObject(void* handle, uint milliseconds);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int IsWindow(HWND__* hWnd);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe HWND__* FindWindowA(sbyte* className, sbyte* windowName);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe HWND__* SetActiveWindow(HWND__* hWnd);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int SetWindowPos(HWND__* hWnd, HWND__* hWndInsertAfter, int x, int y, int cx, int cy, uint flags);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern int GetSystemMetrics(int index);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int CCheckExpiration_ReadFile(CCheckExpiration* pThis, sbyte* fileName);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int CCheckExpiration_WriteFile(CCheckExpiration* pThis, sbyte* fileName);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int DeleteFileA(sbyte* fileName);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe uint mbstowcs(ushort* dest, sbyte* src, uint count);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int FreeLibrary(HINSTANCE__* module);

    /// <summary>
    /// _endthreadex ends the calling thread and never returns. CRecorder_CheckAndEndThread relies
    /// on this to finish its polling thread.
    /// </summary>
    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern void _endthreadex(uint retval);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void std__String_base__Xlen(std._String_base* pThis);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void __CxxUnregisterExceptionObject(void* storage, int rethrow);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void _CxxThrowException(void* exceptionObject, _s__ThrowInfo* throwInfo);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int __CxxRegisterExceptionObject(void* exceptionPointers, void* storage);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern int __CxxQueryExceptionSize();

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int __CxxDetectRethrow(void* exceptionPointers);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int __CxxExceptionFilter(void* exceptionPointers, void* type, int adjectives, void* catchObject);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void std__String_base__Xran(std._String_base* pThis);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe sbyte* _strupr(sbyte* str);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe uint inet_addr(sbyte* address);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern uint htonl(uint value);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe uint ResumeThread(void* thread);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int SetThreadPriority(void* thread, int priority);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe uint wcslen(ushort* str);

    /// <summary>
    /// Forwards to Native. CPingAgent_InitFrequency uses it to turn counter ticks into
    /// milliseconds.
    /// </summary>
    public static unsafe int QueryPerformanceFrequency(_LARGE_INTEGER* frequency) => Native.QueryPerformanceFrequency(frequency);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int CreateDirectoryA(sbyte* path, _SECURITY_ATTRIBUTES* attributes);

    public static unsafe int fseek(_iobuf* stream, int offset, int origin) => Native.fseek(stream, offset, origin);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe HINSTANCE__* LoadLibraryA(sbyte* fileName);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int CreateProcessA(sbyte* applicationName, sbyte* commandLine, _SECURITY_ATTRIBUTES* processAttributes, _SECURITY_ATTRIBUTES* threadAttributes, int inheritHandles, uint creationFlags, void* environment, sbyte* currentDirectory, _STARTUPINFOA* startupInfo, _PROCESS_INFORMATION* processInformation);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int TerminateProcess(void* process, uint exitCode);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe uint GetWindowModuleFileNameA(HWND__* hWnd, sbyte* fileName, uint size);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int ResetEvent(void* handle);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe uint wcstombs(sbyte* dest, ushort* src, uint count);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int DestroyMenu(HMENU__* menu);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int PostMessageA(HWND__* hWnd, uint msg, uint wParam, int lParam);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int TrackPopupMenuEx(HMENU__* menu, uint flags, int x, int y, HWND__* hWnd, tagTPMPARAMS* parameters);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int AppendMenuA(HMENU__* menu, uint flags, uint id, sbyte* item);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int AppendMenuW(HMENU__* menu, uint flags, uint id, ushort* item);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int GetCursorPos(tagPOINT* point);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe HMENU__* CreatePopupMenu();

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe uint RegisterWindowMessageA(sbyte* message);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int SendMessageA(HWND__* hWnd, uint msg, uint wParam, int lParam);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void* CreateEventA(_SECURITY_ATTRIBUTES* attributes, int manualReset, int initialState, sbyte* name);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern uint waveInGetNumDevs();

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern ushort htons(ushort value);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int RegCloseKey(HKEY__* key);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int RegQueryValueExA(HKEY__* key, sbyte* valueName, uint* reserved, uint* type, byte* data, uint* dataSize);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int RegOpenKeyExA(HKEY__* key, sbyte* subKey, uint options, uint samDesired, HKEY__** result);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int RegSetValueExA(HKEY__* key, sbyte* valueName, uint reserved, uint type, byte* data, uint dataSize);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int RegCreateKeyExA(HKEY__* key, sbyte* subKey, uint reserved, sbyte* className, uint options, uint samDesired, _SECURITY_ATTRIBUTES* attributes, HKEY__** result, uint* disposition);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int RegQueryValueExW(HKEY__* key, ushort* valueName, uint* reserved, uint* type, byte* data, uint* dataSize);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int RegOpenKeyExW(HKEY__* key, ushort* subKey, uint options, uint samDesired, HKEY__** result);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int RegSetValueExW(HKEY__* key, ushort* valueName, uint reserved, uint type, byte* data, uint dataSize);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int RegCreateKeyExW(HKEY__* key, ushort* subKey, uint reserved, ushort* className, uint options, uint samDesired, _SECURITY_ATTRIBUTES* attributes, HKEY__** result, uint* disposition);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int SendNotifyMessageA(HWND__* hWnd, uint msg, uint wParam, int lParam);

    public static unsafe void free(void* ptr) => ModuleNative.free(ptr);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void* malloc(uint size);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe uint GetAdaptersInfo(_IP_ADAPTER_INFO* adapterInfo, uint* size);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int Shell_NotifyIconW(uint message, _NOTIFYICONDATAW* data);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int FlashWindowEx(FLASHWINFO* info);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int KillTimer(HWND__* hWnd, uint id);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern uint GetCurrentThreadId();

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe HINSTANCE__* GetModuleHandleA(sbyte* moduleName);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe HICON__* LoadIconA(HINSTANCE__* instance, sbyte* iconName);

    public static unsafe uint fwrite(void* buffer, uint size, uint count, _iobuf* stream) => Native.fwrite(buffer, size, count, stream);

    public static unsafe int chdir(sbyte* path) => Native.chdir(path);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe double atof(sbyte* str);

    /// <summary>
    /// The critical-section wrappers forward to Native. CPingAgent keeps its section at offset 1060
    /// and CRecorder keeps its section at offset 0, inside the object itself.
    /// </summary>
    public static unsafe void InitializeCriticalSection(_RTL_CRITICAL_SECTION* section) => Native.InitializeCriticalSection(section);

    public static unsafe void LeaveCriticalSection(_RTL_CRITICAL_SECTION* section) => Native.LeaveCriticalSection(section);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe int IcmpCloseHandle(void* handle);

    public static unsafe void EnterCriticalSection(_RTL_CRITICAL_SECTION* section) => Native.EnterCriticalSection(section);

    /// <summary>
    /// CPingAgent holds an ICMP handle of this kind at offset 0 and releases it with
    /// IcmpCloseHandle in CPingAgent_ExitIcmpEngine and in its destructor.
    /// </summary>
    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe uint IcmpSendEcho(void* handle, uint destination, void* requestData, ushort requestSize, ip_option_information* requestOptions, void* replyBuffer, uint replySize, uint timeout);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void DeleteCriticalSection(_RTL_CRITICAL_SECTION* section);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void* IcmpCreateFile();

    /// <summary>
    /// The three md5 functions are used in the order md5_init, then md5_append any number of times,
    /// then md5_finish, which writes the 16-byte digest into digest.
    /// </summary>
    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void md5_finish(md5_state_s* state, byte* digest);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void md5_append(md5_state_s* state, byte* data, int length);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void md5_init(md5_state_s* state);

    /// <summary>
    /// As with CCheckExpiration_IsExpired, the one-byte U1 return decides the result.
    /// </summary>
    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool DecryptRegNo(sbyte* input, sbyte* key, sbyte* output);

    public static unsafe int ValidateLicense(byte* license, byte* key) => Native.ValidateLicense(license, key);

    public static unsafe int ValidateLicense8100(byte* license, byte* key) => Native.ValidateLicense8100(license, key);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe uint GetBestInterface(uint destAddress, uint* bestIfIndex);

    /// <summary>
    /// Forwards to ModuleNative. IpptTools_Settings_GetAdapterInfo uses it to compare six
    /// hardware-address bytes.
    /// </summary>
    public static unsafe int memcmp(void* buf1, void* buf2, uint count) => ModuleNative.memcmp(buf1, buf2, count);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern unsafe void CBackTrace_HandleException(CBackTrace* pThis, _EXCEPTION_POINTERS* exceptionPointers);

    [SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public static extern uint _WinMainCRTStartup();

    /// <summary>
    /// The column counter is the int at offset 12 of the CDtmState. Nothing in this method limits
    /// how far it grows.
    /// </summary>
    public static unsafe void CDtmState_IncrementColumn(CDtmState* pThis)
    {
        *(int*)((nint)pThis + 12) = *(int*)((nint)pThis + 12) + 1;
    }

    public static unsafe void std_char_traits_char__assign(sbyte* _Left, sbyte* _Right)
    {
        *_Left = *_Right;
    }

    /// <summary>
    /// Returns _First1, because memmove returns its destination. Overlapping ranges, such as a
    /// string shifting its own characters, come out correct.
    /// </summary>
    public static unsafe sbyte* std_char_traits_char__move(sbyte* _First1, sbyte* _First2, uint _Count)
    {
        return (sbyte*)memmove((void*)_First1, (void*)_First2, _Count);
    }

    /// <summary>
    /// The allocator holds no state, so assignment copies nothing and just returns the target.
    /// </summary>
    public static unsafe std.allocator_unsigned_char* std_allocator_unsigned_char__operator_assign(std.allocator_unsigned_char* pThis, std.allocator_unsigned_char* _Right)
    {
        return pThis;
    }

    /// <summary>
    /// Transfers the single int from _Right into this object and then zeroes _Right. Only one of
    /// the two holds the value afterwards; for example, a value of 0x40 ends up in pThis and _Right
    /// reads 0.
    /// </summary>
    public static unsafe std._Timevec* std___Iosb_int___Timevec__operator_assign(std._Timevec* pThis, std._Timevec* _Right)
    {
        *(int*)pThis = *(int*)_Right;
        *(int*)_Right = 0;
        return pThis;
    }

    /// <summary>
    /// Performs the same one-int transfer as the variant above, zeroing the source so that the
    /// value has a single holder.
    /// </summary>
    public static unsafe std._Timevec* std___Iosb__Timevec__operator_assign(std._Timevec* pThis, std._Timevec* _Right)
    {
        *(int*)pThis = *(int*)_Right;
        *(int*)_Right = 0;
        return pThis;
    }

    /// <summary>
    /// Copy constructor. Both locales end up holding the same implementation value, and
    /// std_locale__Locimp__Incref is called on it so the shared implementation records the added
    /// holder.
    /// </summary>
    public static unsafe std.locale* std_locale_locale(std.locale* pThis, std.locale* _Right)
    {
        // The implementation value is the first int of the locale object.
        int impl = *(int*)_Right;
        *(int*)pThis = impl;
        std_locale__Locimp__Incref(impl);
        return pThis;
    }

    /// <summary>
    /// Native code needs a plain static entry point. This method and the callbacks below each look
    /// up the instance through IpptGui.GetInstance() on every call, then pass their arguments on
    /// unchanged and return the instance's result.
    /// </summary>
    public static unsafe uint callback_record_callback(sbyte* in_buffer, int in_len)
    {
        return IpptGui.GetInstance().cb_record_callback(in_buffer, in_len);
    }

    public static unsafe uint callback_thread_poll_audio(void* in_pData)
    {
        return IpptGui.GetInstance().cb_thread_poll_audio(in_pData);
    }

    public static unsafe uint cb_func_recv_pbx(uint in_type, uint in_size, sbyte* in_data)
    {
        return IpptGui.GetInstance().cb_func_recv_pbx(in_type, in_size, in_data);
    }

    public static uint cb_func_state_error(uint in_error, uint in_reserve1, uint in_reserve2)
    {
        return IpptGui.GetInstance().cb_func_state_error(in_error, in_reserve1, in_reserve2);
    }

    public static unsafe uint cb_func_state_lcd(uint row, uint col, sbyte* data, sbyte* attrib)
    {
        return IpptGui.GetInstance().cb_func_state_lcd(row, col, data, attrib);
    }

    public static uint cb_func_state_led(uint key, uint state)
    {
        return IpptGui.GetInstance().cb_func_state_led(key, state);
    }

    /// <summary>
    /// Only records the flag in the static mFirstPtapAckReceived. No GUI method is called here.
    /// </summary>
    public static void CCommunicator_FirstPtapAckReceived([MarshalAs(UnmanagedType.U1)] bool in_received)
    {
        mFirstPtapAckReceived = in_received;
    }

    /// <summary>
    /// Hands the restart request to the GUI instance, the same way the callbacks above do.
    /// </summary>
    public static void CCommunicator_RestartApplication()
    {
        IpptGui.GetInstance().cb_func_restart_app();
    }

    /// <summary>
    /// Scalar deleting destructor. It always runs the destructor first, and bit 0 of flags decides
    /// whether the storage is freed as well. For example, flags 1 destroys and frees the object,
    /// while flags 0 destroys it and leaves the storage to its owner. pThis is returned either way
    /// and must not be dereferenced once freed.
    /// </summary>
    public static unsafe void* CPingAgent_SCALAR_DELETING_DTOR(CPingAgent* pThis, uint flags)
    {
        CPingAgent_DESTR_CPingAgent(pThis);
        if ((flags & 1u) != 0u)
        {
            delete((void*)pThis);
        }

        return (void*)pThis;
    }

    /// <summary>
    /// Same pattern as the CPingAgent version. Here the destructor also clears CRecorder_instance
    /// when it points at this object and deletes the embedded critical section.
    /// </summary>
    public static unsafe void* CRecorder_SCALAR_DELETING_DTOR(CRecorder* pThis, uint flags)
    {
        CRecorder_autoDelete_DESTR_CRecorder(pThis);
        if ((flags & 1u) != 0u)
        {
            delete((void*)pThis);
        }

        return (void*)pThis;
    }

    /// <summary>
    /// Same pattern again. The CParamConfig destructor is empty, so only the free controlled by bit
    /// 0 has an effect.
    /// </summary>
    public static unsafe void* CParamConfig_SCALAR_DELETING_DTOR(CParamConfig* pThis, uint flags)
    {
        CParamConfig_DESTR_CParamConfig(pThis);
        if ((flags & 1u) != 0u)
        {
            delete((void*)pThis);
        }

        return (void*)pThis;
    }

    /// <summary>
    /// Copy constructor. It first puts the target into the empty inline state: capacity 15 at
    /// offset 24, length 0 at offset 20, and a terminator in the first byte of the buffer at offset
    /// 4. Assign then sees a valid target, and the whole of _Right is copied from position 0; a
    /// count of uint.MaxValue means everything to the end of the source.
    /// </summary>
    public static unsafe std.basic_string_char* std_basic_string_char__char_traits_char____allocator_char____basic_string(std.basic_string_char* pThis, std.basic_string_char* _Right)
    {
        *(int*)((nint)pThis + 24) = 15;
        *(int*)((nint)pThis + 20) = 0;
        *(sbyte*)((nint)pThis + 4) = 0;
        std_basic_string_char__char_traits_char____allocator_char____assign(pThis, _Right, 0u, uint.MaxValue);
        return pThis;
    }

    /// <summary>
    /// The length in chars is stored at offset 20 and does not count the terminator.
    /// </summary>
    public static unsafe uint std_basic_string_char__char_traits_char____allocator_char____size(std.basic_string_char* pThis)
    {
        return (uint)(*(int*)((nint)pThis + 20));
    }

    /// <summary>
    /// The 16 bytes at offset 4 hold the characters inline while the capacity at offset 24 is below
    /// 16. Otherwise those bytes hold a pointer to a heap buffer. For example, capacity 15 returns
    /// pThis+4, while capacity 31 returns the pointer read from pThis+4.
    /// </summary>
    public static unsafe sbyte* std_basic_string_char__char_traits_char____allocator_char____c_str(std.basic_string_char* pThis)
    {
        nint buffer;
        // The pointer is read as a 32-bit int, which matches the 32-bit layout used throughout
        // this class.
        if (16u <= (uint)(*(int*)((nint)pThis + 24)))
        {
            buffer = *(int*)((nint)pThis + 4);
        }
        else
        {
            buffer = (nint)pThis + 4;
        }

        return (sbyte*)buffer;
    }

    public static unsafe std.String_val_char* std_string__String_base___Alval(std.String_val_char* pThis, std.allocator_char* _Al)
    {
        return pThis;
    }

    public static unsafe std.allocator_char* std_string__String_base__operator_assign(std.allocator_char* pThis, std.allocator_char* _Right)
    {
        return pThis;
    }

    /// <summary>
    /// Uses the same inline-or-heap choice as the c_str method above, so both return the same
    /// address for the same string.
    /// </summary>
    public static unsafe sbyte* std_basic_string_char__char_traits_char____allocator_char____data(std.basic_string_char* pThis)
    {
        nint buffer;
        if (16u <= (uint)(*(int*)((nint)pThis + 24)))
        {
            buffer = *(int*)((nint)pThis + 4);
        }
        else
        {
            buffer = (nint)pThis + 4;
        }

        return (sbyte*)buffer;
    }

    public static unsafe void std_allocator_char__deallocate(std.allocator_char* pThis, sbyte* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// The string limit is 4294967294, one below the allocator's uint.MaxValue limit below.
    /// </summary>
    public static unsafe uint std_basic_string_char__char_traits_char____allocator_char____max_size(std.basic_string_char* pThis)
    {
        return 4294967294u;
    }

    public static unsafe sbyte* std_allocator_char__allocate(std.allocator_char* pThis, uint _Count)
    {
        return (sbyte*)@new(_Count);
    }

    public static unsafe uint std_allocator_char__max_size(std.allocator_char* pThis)
    {
        return 4294967295u;
    }

    public static unsafe sbyte* dummy_ptr(uint _Count, sbyte* __unnamed001)
    {
        return (sbyte*)@new(_Count);
    }

    /// <summary>
    /// Every stub_ method here ignores its arguments and writes nothing through its pointer
    /// parameters. The ones that return a value return 0, except stub_get_formatted_number, which
    /// returns -1.
    /// </summary>
    public static uint stub_generic()
    {
        return 0;
    }

    public static unsafe uint stub_initialize(PTAP_INIT* in_init, PTAP_PARAM* out_param, APP_INIT* app_init)
    {
        return 0;
    }

    public static uint stub_putkey(uint in_key)
    {
        return 0;
    }

    public static unsafe uint stub_sendvoice(uint in_size, byte* in_data)
    {
        return 0;
    }

    public static unsafe uint stub_makecall(sbyte* in_number)
    {
        return 0;
    }

    public static uint stub_senderror(uint in_error, uint reserve1, uint reserve2)
    {
        return 0;
    }

    public static uint stub_addfilter(int _filter)
    {
        return 0;
    }

    public static uint stub_removefilter(int _filter)
    {
        return 0;
    }

    public static uint stub_setfilter(int _filter)
    {
        return 0;
    }

    public static unsafe uint stub_startup(sbyte* _filename)
    {
        return 0;
    }

    /// <summary>
    /// out_size, out_data and out_sleepDelta are left as the caller set them, so callers must not
    /// rely on them being filled.
    /// </summary>
    public static unsafe uint stub_recvvoice(uint* out_size, byte* out_data, uint* out_sleepDelta)
    {
        return 0;
    }

    public static unsafe uint stub_audiostart(APP_INIT* app_init)
    {
        return 0;
    }

    public static uint stub_audioshutdown()
    {
        return 0;
    }

    public static unsafe uint stub_audioplay(sbyte* buffer, int len)
    {
        return 0;
    }

    public static uint stub_audiorecord([MarshalAs(UnmanagedType.U1)] bool start)
    {
        return 0;
    }

    /// <summary>
    /// *deviceList is not written, so a caller-provided list pointer keeps its previous value.
    /// </summary>
    public static unsafe int stub_audiogetinputdevice(ushort*** deviceList)
    {
        return 0;
    }

    public static unsafe int stub_audiogetoutputdevice(ushort*** deviceList)
    {
        return 0;
    }

    public static uint stub_audiosetdevice(int play_device, int play_file_device, int record_device)
    {
        return 0;
    }

    public static unsafe uint stub_audioplayfile(ushort* filename, int loopIteration)
    {
        return 0;
    }

    public static uint stub_audiostopplayfile()
    {
        return 0;
    }

    public static void stub_audiosetspeakervolume(int volume, float multiplier)
    {
    }

    public static void stub_audiosetringvolume(int volume, float multiplier)
    {
    }

    public static void stub_audiosetmicvolume(int volume, float multiplier)
    {
    }

    public static int stub_audiogetenginestatus()
    {
        return 0;
    }

    /// <summary>
    /// None of the three device-id outputs is written, so the caller's preset values stay in place.
    /// </summary>
    public static unsafe void stub_audiogetdeviceid(int* play_device, int* play_file_device, int* record_device)
    {
    }

    public static unsafe void stub_audiosetwindowhandle(HWND__* hwnd)
    {
    }

    public static unsafe uint stub_audioplaytone(ushort* filename, int loopIteration)
    {
        return 0;
    }

    public static uint stub_audiostopplaytone()
    {
        return 0;
    }

    public static void stub_setalaw(int alaw_mode)
    {
    }

    public static uint stub_toneplaydtmf(int __unnamed000, [MarshalAs(UnmanagedType.U1)] bool __unnamed001)
    {
        return 0;
    }

    public static int stub_tonegetkeypadmode()
    {
        return 0;
    }

    public static uint stub_tonesetkeypadmode(int __unnamed000)
    {
        return 0;
    }

    public static int stub_tonegetprogrammode()
    {
        return 0;
    }

    public static uint stub_tonesetprogrammode(int __unnamed000)
    {
        return 0;
    }

    public static uint stub_toneplaytone(int in_tone, int in_duration, int in_volume)
    {
        return 0;
    }

    public static unsafe uint stub_tonesavecustomtone(int __unnamed000, ushort* __unnamed001)
    {
        return 0;
    }

    public static uint stub_toneremovecustomtone(int __unnamed000)
    {
        return 0;
    }

    public static unsafe uint stub_tonegetcustomtone(int __unnamed000, ushort** __unnamed001)
    {
        return 0;
    }

    public static uint stub_toneplayservicetone(int __unnamed000)
    {
        return 0;
    }

    public static uint stub_tonesetservicetonepath(int __unnamed000)
    {
        return 0;
    }

    public static unsafe int stub_conversionAPIGetDigitsForCallLogExt(DIALCOPYSTRUCT* inDialCopyStruct, int inVariableType)
    {
        return 0;
    }

    public static unsafe int stub_conversionAPIGetDigitsForCallLog(DIALCOPYSTRUCT* outDialCopyStruct, int outVariableType)
    {
        return 0;
    }

    public static unsafe int stub_conversionAPIPreProcessor_AlwaysAdd(ushort* inText, int inLen, int inTablePosition)
    {
        return 0;
    }

    public static unsafe int stub_conversionAPIPreProcessor2(ushort* inText, int inLen, int inTablePosition)
    {
        return 0;
    }

    /// <summary>
    /// Unlike the other stubs it returns -1, and *outFormatedNumber is left untouched.
    /// </summary>
    public static unsafe int stub_get_formatted_number(ushort* inNumber, int inLen, ushort** outFormatedNumber)
    {
        return -1;
    }

    public static void stub_discard_changes()
    {
    }

    /// <summary>
    /// Reverses all four bytes of the int. The low 16-bit half is byte-swapped and moved to the
    /// top, and the half at byte offset 2 is byte-swapped into the bottom. For example, on a
    /// little-endian host 0x11223344 gives 0x4433 shifted up to 0x44330000, plus 0x2211, which is
    /// 0x44332211.
    /// </summary>
    public static unsafe int swap_byte(int* in_data)
    {
        int word_data = *in_data & 0xFFFF;
        // htons swaps the two bytes on a little-endian host, which is what makes this a swap
        // rather than a copy.
        word_data = htons((ushort)word_data) << 16;

        return htons(*(ushort*)((nint)in_data + 2)) | word_data;
    }

    /// <summary>
    /// Turns the two hex digit characters at pData[0] and pData[1] into one byte in *pOutput, with
    /// the first digit as the high nibble. Lowercase, uppercase and decimal digits all work. For
    /// example, "4a" gives 0x40 | 0x0A, which is 0x4A.
    /// </summary>
    public static unsafe void ascii_to_hex(sbyte* pData, sbyte* pOutput)
    {
        sbyte data = (sbyte)(*pData - 0x30);
        // A lowercase letter lands 0x20 above its uppercase form after subtracting 0x30. For
        // example, 'a' (0x61) becomes 49, and this step turns it into 17, the same as 'A'.
        if (data >= 49)
        {
            data = (sbyte)(data - 0x20);
        }

        // Letters sit seven codes above '9'+1, so subtracting 7 maps 'A' from 17 to 10.
        if (data > 9)
        {
            data = (sbyte)(data - 0x07);
        }

        // The first digit becomes the high nibble, so 4 turns into 0x40.
        data = (sbyte)(data << 0x04);

        sbyte data2 = (sbyte)(*(sbyte*)((nint)pData + 1) - 0x30);
        if (data2 >= 49)
        {
            data2 = (sbyte)(data2 - 0x20);
        }

        if (data2 > 9)
        {
            data2 = (sbyte)(data2 - 0x07);
        }

        *pOutput = (sbyte)(data2 | data);
    }

    /// <summary>
    /// The destructor does nothing. CCommunicator_Release and the deleting destructor free the
    /// block without any further cleanup.
    /// </summary>
    public static unsafe void CCommunicator_DESTR_CCommunicator(CCommunicator* pThis)
    {
    }

    /// <summary>
    /// Builds the 72-byte CCommunicator on the first call and returns the same pointer on later
    /// calls until CCommunicator_Release clears it.
    /// </summary>
    public static unsafe CCommunicator* CCommunicator_singleton()
    {
        if (CCommunicator_instance == null)
        {
            CCommunicator* instance = (CCommunicator*)@new(72u);
            bool constructed = false;
            CCommunicator* result;

            try
            {
                // If @new returns null, null is stored, and the next call tries to construct
                // again.
                if (instance != null)
                {
                    result = CCommunicator_CCommunicator(instance);
                }
                else
                {
                    result = null;
                }

                constructed = true;
            }
            finally
            {
                // If the constructor throws, constructed is still false. The raw block is freed
                // here before the exception propagates, and the static field stays null.
                if (!constructed)
                    delete((void*)instance);
            }

            CCommunicator_instance = result;
        }

        return CCommunicator_instance;
    }

    /// <summary>
    /// Frees the singleton whatever pThis is and clears the static, so the next
    /// CCommunicator_singleton call builds a fresh instance. When no instance exists it does
    /// nothing, and it always returns 0.
    /// </summary>
    public static unsafe int CCommunicator_Release(CCommunicator* pThis)
    {
        if (!(0 == (nint)CCommunicator_instance))
        {
            delete((void*)CCommunicator_instance);
            CCommunicator_instance = null;
        }
        return 0;
    }

    /// <summary>
    /// No destructor call is made, which matches the empty CCommunicator destructor. Only bit 0 of
    /// flags matters, and it decides whether the memory is freed.
    /// </summary>
    public static unsafe void* CCommunicator_SCALAR_DELETING_DTOR(CCommunicator* pThis, uint flags)
    {
        if ((flags & 1u) != 0u)
        {
            delete((void*)pThis);
        }
        return (void*)pThis;
    }

    /// <summary>
    /// Notifies the window whose handle is at offset 4, using the message id at offset 0, wParam 1
    /// and the application handle as lParam. The flag byte at offset 12 gates the notification. It
    /// returns 3 when the message is sent and 0 when notifications are off or sending fails.
    /// </summary>
    public static unsafe int CCommunicator_time_out_notify(CCommunicator* pThis, IntPtr in_appHandle)
    {
        int status = 0;

        if (*(byte*)((nint)pThis + 12) != 0)
        {
            // ToInt32 takes the handle as a 32-bit value, which fits the 32-bit layout used here.
            int value = in_appHandle.ToInt32();

            if (*(byte*)((nint)pThis + 12) != 0 && SendNotifyMessageA((HWND__*)(*(int*)((nint)pThis + 4)), (uint)(*(int*)pThis), 1u, value) != 0)
            {
                status = 3;
            }
            else
            {
                status = 0;
            }
        }

        return status;
    }

    /// <summary>
    /// True while the flag byte at offset 12 is set. That is the same flag that gates
    /// CCommunicator_Notify and CCommunicator_time_out_notify.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool CCommunicator_notify_busy(CCommunicator* pThis)
    {
        return *(byte*)((nint)pThis + 12) != 0;
    }

    /// <summary>
    /// Returns the message id kept at offset 0, which the notify methods use as the window message.
    /// </summary>
    public static unsafe int CCommunicator_message_notify(CCommunicator* pThis)
    {
        return *(int*)pThis;
    }

    /// <summary>
    /// Sends in_event as wParam and in_value as lParam. SendNotifyMessageA does not wait for a
    /// window on another thread to process the message. The result is 3 when sent and 0 when the
    /// flag at offset 12 is clear or the call fails.
    /// </summary>
    public static unsafe int CCommunicator_Notify(CCommunicator* pThis, int in_event, int in_value)
    {
        if (*(byte*)((nint)pThis + 12) != 0 && SendNotifyMessageA((HWND__*)(*(int*)((nint)pThis + 4)), (uint)(*(int*)pThis), (uint)in_event, in_value) != 0)
        {
            return 3;
        }

        return 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool CCommunicator_SetTalkingPathLocal(CCommunicator* pThis, int inValue)
    {
        // Subtracting 0x5b maps inputs 0x5b through 0x64 onto cases 0 through 9, and the case sets
        // the path code stored at offset 16. For example, 0x5e (94) becomes case 3 and stores 1,
        // and 0x64 (100) becomes case 9 and stores 8.
        switch (inValue - 0x5b)
        {
            case 0:
                *(int*)((nint)pThis + 16) = 0;
                break;

            case 1:
                *(int*)((nint)pThis + 16) = 2;
                break;

            case 2:
                *(int*)((nint)pThis + 16) = 4;
                break;

            case 3:
                *(int*)((nint)pThis + 16) = 1;
                break;

            case 4:
                *(int*)((nint)pThis + 16) = 5;
                break;

            // Cases 2 and 5 both store 4, so inputs 0x5d and 0x60 cannot be told apart afterwards.
            case 5:
                *(int*)((nint)pThis + 16) = 4;
                break;

            case 6:
                *(int*)((nint)pThis + 16) = 3;
                break;

            case 7:
                *(int*)((nint)pThis + 16) = 6;
                break;

            case 8:
                *(int*)((nint)pThis + 16) = 7;
                break;

            case 9:
                *(int*)((nint)pThis + 16) = 8;
                break;

            // Any input below 0x5b or above 0x64 resets the path to 0. The method returns true in
            // every case.
            default:
                *(int*)((nint)pThis + 16) = 0;
                break;
        }

        return true;
    }

    /// <summary>
    /// Returns the code last stored by CCommunicator_SetTalkingPathLocal, which is 0 for an
    /// unmapped input.
    /// </summary>
    public static unsafe int CCommunicator_GetTalkingPathLocal(CCommunicator* pThis)
    {
        return *(int*)((nint)pThis + 16);
    }

    /// <summary>
    /// Copies at most 6 bytes of the extension held at offset 24 and returns the card type from
    /// offset 20. The caller's buffer should hold 6 bytes plus its own terminator.
    /// </summary>
    public static unsafe void CCommunicator_GetRunTestExt(CCommunicator* pThis, sbyte* inExtNo, int* inCardType)
    {
        strncpy(inExtNo, (sbyte*)((nint)pThis + 24), 6u);
        *inCardType = *(int*)((nint)pThis + 20);
    }

    /// <summary>
    /// The value at offset 32 is stored as given, and CCommunicator_GetSipLcxAppPass returns it
    /// unchanged.
    /// </summary>
    public static unsafe void CCommunicator_SetSipLcxAppPass(CCommunicator* pThis, int inVariable)
    {
        *(int*)((nint)pThis + 32) = inVariable;
    }

    public static unsafe int CCommunicator_GetSipLcxAppPass(CCommunicator* pThis)
    {
        return *(int*)((nint)pThis + 32);
    }

    /// <summary>
    /// Copies up to 32 bytes of the address string held at offset 36 into the caller's buffer, with
    /// strncpy's padding and terminator rules.
    /// </summary>
    public static unsafe void CCommunicator_GetRemoteVideoIp(CCommunicator* pThis, sbyte* ipAddress)
    {
        strncpy(ipAddress, (sbyte*)((nint)pThis + 36), 32u);
    }

    /// <summary>
    /// Reads the byte at offset 69, which CCommunicator_CheckThread sets.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool CCommunicator_GetMultiStartUp(CCommunicator* pThis)
    {
        return *(byte*)((nint)pThis + 69) != 0;
    }

    /// <summary>
    /// Looks up the "-MultiStartUp" value in the command line and sets the byte at offset 69 when
    /// it converts to 1. Any other number leaves the flag as it was. It returns 0 after a
    /// successful lookup.
    /// </summary>
    public static unsafe int CCommunicator_CheckThread(CCommunicator* pThis, sbyte* in_cmdline)
    {
        try
        {
            int status = Convert.ToInt32(CCommunicator_FindVariableValue(pThis, in_cmdline, "-MultiStartUp"));

            if (status == 1)
            {
                *(sbyte*)((nint)pThis + 69) = 1;
            }
        }
        catch (Exception)
        {
            // Any exception from the lookup or the conversion, such as non-numeric text, is
            // swallowed. The method returns 1 and leaves the flag unchanged.
            return 1;
        }

        return 0;
    }

    /// <summary>
    /// Copies three signed bytes into the outputs: offset 17 to column, offset 16 to row and offset
    /// 18 to offset. Sign extension applies, so a stored byte of 0xFF reads back as 0xFFFFFFFF.
    /// </summary>
    public static unsafe void CDtmState_AnalyzeTone(CDtmState* pThis, uint* out_col, uint* out_row, uint* out_offset)
    {
        *(int*)out_col = *(sbyte*)((nint)pThis + 17);
        *(int*)out_row = *(sbyte*)((nint)pThis + 16);
        *(int*)out_offset = *(sbyte*)((nint)pThis + 18);
    }

    /// <summary>
    /// Builds a 32-bit value from the four bytes at in_data, most significant first. The byte just
    /// before in_data acts as a key whose bits 3 down to 0 mark which of the four bytes is
    /// decremented by one. For example, key 0x0A with bytes 01 02 03 04 decrements bytes 0 and 2
    /// and gives 0x00020204.
    /// </summary>
    public static unsafe uint CDtmState_ConvertDtmToD(CDtmState* pThis, sbyte* in_data)
    {
        // The key byte sits at in_data[-1], so in_data must point one byte into a valid buffer.
        uint key_value = (uint)(*(sbyte*)((nint)in_data - 1) & 0xFF);
        uint result = 0;
        int nread_byte = 0;
        
        uint byte_data;
        int shift_count = 3;
        
        do
        {
            byte_data = (uint)(*(sbyte*)(nread_byte + (nint)in_data) & 0xFF);
            
            // Bit 3 of the key goes with byte 0 and bit 0 goes with byte 3, because shift_count
            // counts down while nread_byte counts up.
            if (((1 << shift_count) & (int)key_value) != 0)
            {
                byte_data--;
            }

            // Byte 0 is shifted by 24 bits, byte 1 by 16, byte 2 by 8 and byte 3 by 0.
            result = (byte_data << ((3 - nread_byte) << 3)) + result;
            nread_byte += 1;
            shift_count--;
        }
        while (shift_count > -1);

        return result;
    }

    /// <summary>
    /// Hands out the address of the packet data stored inside the CDtmState at offset 32, so the
    /// result stays valid only while the object lives. A null out_string is ignored.
    /// </summary>
    public static unsafe void CDtmState_GetTonePacket(CDtmState* pThis, sbyte** out_string)
    {
        if (0 != (nint)out_string)
        {
            *(int*)out_string = (int)((nint)pThis + 32);
        }
    }

    /// <summary>
    /// The CNavState fields are the navigation state at offset 4, the current position at 8, the
    /// visible line count at 12, the data count at 16, the alert state at 20 and the left offset at
    /// 24.
    /// </summary>
    public static unsafe int CNavState_SetNavState(CNavState* pThis, int* iNavState)
    {
        *(int*)((nint)pThis + 4) = *iNavState;
        return 0;
    }

    public static unsafe int CNavState_GetNavState(CNavState* pThis)
    {
        return *(int*)((nint)pThis + 4);
    }

    /// <summary>
    /// Stores the position and recomputes the alert state. It is 1 when the position falls inside
    /// the visible window from offset to offset+lineCount-1. It is 2 when the window is at least as
    /// large as the data. Otherwise it is 3.
    /// </summary>
    public static unsafe int CNavState_SetCurActivePos(CNavState* pThis, int* iCurPos)
    {
        int cur_pos = *iCurPos;
        *(int*)((nint)pThis + 8) = cur_pos;

        int offset = *(int*)((nint)pThis + 24);
        // For example, with offset 5 and 4 lines the window is 5 through 8, so position 7 gives 1.
        // With position 10 and 20 data items it gives 3, and with 20 lines it gives 2.
        if (cur_pos >= offset && cur_pos <= offset + *(int*)((nint)pThis + 12) - 1)
        {
            *(int*)((nint)pThis + 20) = 1;
        }
        else if (*(int*)((nint)pThis + 12) >= *(int*)((nint)pThis + 16))
        {
            *(int*)((nint)pThis + 20) = 2;
        }
        else
        {
            *(int*)((nint)pThis + 20) = 3;
        }

        return 0;
    }

    public static unsafe int CNavState_GetCurActivePos(CNavState* pThis)
    {
        return *(int*)((nint)pThis + 8);
    }

    /// <summary>
    /// Changing the line count does not refresh the alert state. That only happens on the next
    /// CNavState_SetCurActivePos call.
    /// </summary>
    public static unsafe int CNavState_SetLineCount(CNavState* pThis, int* iLineCount)
    {
        *(int*)((nint)pThis + 12) = *iLineCount;
        return 0;
    }

    public static unsafe int CNavState_GetLineCount(CNavState* pThis)
    {
        return *(int*)((nint)pThis + 12);
    }

    public static unsafe int CNavState_SetDataCount(CNavState* pThis, int* iDataCount)
    {
        *(int*)((nint)pThis + 16) = *iDataCount;
        return 0;
    }

    public static unsafe int CNavState_GetDataCount(CNavState* pThis)
    {
        return *(int*)((nint)pThis + 16);
    }

    /// <summary>
    /// Returns the state last computed by CNavState_SetCurActivePos.
    /// </summary>
    public static unsafe int CNavState_GetAlertState(CNavState* pThis)
    {
        return *(int*)((nint)pThis + 20);
    }

    /// <summary>
    /// Like CNavState_SetLineCount, this stores the value without recomputing the alert state at
    /// offset 20.
    /// </summary>
    public static unsafe int CNavState_SetLeftOffset(CNavState* pThis, int* in_offset)
    {
        *(int*)((nint)pThis + 24) = *in_offset;
        return 0;
    }

    public static unsafe int CNavState_GetLeftOffset(CNavState* pThis)
    {
        return *(int*)((nint)pThis + 24);
    }

    public static unsafe CNetworkConfig* CNetworkConfig_SharedInstance()
    {
        if (!(0 != (nint)CNetworkConfig_instance))
        {
            CNetworkConfig* instance = (CNetworkConfig*)@new(40u);
            bool constructed = false;
            CNetworkConfig* result;

            try
            {
                if (instance != null)
                {
                    result = CNetworkConfig_CNetworkConfig(instance);
                }
                else
                {
                    result = null;
                }

                constructed = true;
            }
            finally
            {
                // If construction throws, the raw block is freed and the static field stays null.
                if (!constructed)
                    delete((void*)instance);
            }

            CNetworkConfig_instance = result;
        }

        return CNetworkConfig_instance;
    }

    /// <summary>
    /// Always refreshes the configuration first. When finalCheck is true the result is always true.
    /// Otherwise it is false when the string held at offset 20 equals NC_DEFAULTMAC or is shorter
    /// than 12 characters.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool CNetworkConfig_ValidateConfiguration(CNetworkConfig* pThis, [MarshalAs(UnmanagedType.U1)] bool finalCheck)
    {
        int ni_configure;
        bool result = true;

        CNetworkConfig_UpdateConfiguration(pThis);

        if (!finalCheck)
        {
            // Offset 20 holds a pointer kept as an int, and it is read as a C string.
            ni_configure = *(int*)((nint)pThis + 20);
        
            if (strcmp(NC_DEFAULTMAC, (sbyte*)ni_configure) == 0 || strlen((sbyte*)ni_configure) < 12u)
            {
                result = false;
            }
        }

        return result;
    }

    /// <summary>
    /// Stops the balloon timer whose id is at offset 976. If a window is recorded in the FLASHWINFO
    /// at offset 956, it stops that window's flashing and clears the record.
    /// </summary>
    public static unsafe void CNotifyLog_HideBalloon(notifyBalloon* pThis)
    {
        uint timer = (uint)(*(int*)((nint)pThis + 976));

        if (timer != 0)
        {
            // The timer was set without a window, so it is killed with a null handle.
            KillTimer(null, timer);
        }

        // In the FLASHWINFO at offset 956, offset 960 is the window handle and offset 964 is the
        // flags field. Flags of 0 asks FlashWindowEx to stop, and zeroing the handle afterwards
        // marks that no flash is active.
        if (*(int*)((nint)pThis + 960) != 0)
        {
            *(int*)((nint)pThis + 964) = 0;
            FlashWindowEx((FLASHWINFO*)((nint)pThis + 956));
            *(int*)((nint)pThis + 960) = 0;
        }
    }

    /// <summary>
    /// Only stores the timeout at offset 980. Nothing here restarts or adjusts a running timer.
    /// </summary>
    public static unsafe void CNotifyLog_SetBalloonTimeout(notifyBalloon* pThis, int in_timeout)
    {
        *(int*)((nint)pThis + 980) = in_timeout;
    }

    /// <summary>
    /// The constructor only sets the float at offset 0 to zero; any other bytes keep whatever the
    /// allocation held.
    /// </summary>
    public static unsafe CParamConfig* CParamConfig_CParamConfig(CParamConfig* pThis)
    {
        *(float*)pThis = 0f;
        return pThis;
    }

    public static unsafe void CParamConfig_DESTR_CParamConfig(CParamConfig* pThis)
    {
    }

    /// <summary>
    /// Clears the ICMP handle at offset 0 and the field at offset 1084, then sets up the lock at
    /// offset 1060. It does not set the tick factor, so CPingAgent_InitFrequency must run before
    /// CPingAgent_GetLapseTime.
    /// </summary>
    public static unsafe CPingAgent* CPingAgent_CPingAgent(CPingAgent* pThis)
    {
        *(int*)pThis = 0;
        *(int*)((nint)pThis + 1084) = 0;
        InitializeCriticalSection((_RTL_CRITICAL_SECTION*)((nint)pThis + 1060));
        return pThis;
    }

    /// <summary>
    /// Closes the ICMP handle under the lock, then deletes the lock. After this the object cannot
    /// be locked again.
    /// </summary>
    public static unsafe void CPingAgent_DESTR_CPingAgent(CPingAgent* pThis)
    {
        _RTL_CRITICAL_SECTION* section = (_RTL_CRITICAL_SECTION*)((nint)pThis + 1060);

        EnterCriticalSection(section);

        uint icmpHandle = (uint)(*(int*)pThis);

        if (icmpHandle != 0)
        {
            IcmpCloseHandle((void*)icmpHandle);
            *(int*)pThis = 0;
        }

        *(int*)((nint)pThis + 1084) = 0;
        LeaveCriticalSection(section);
        // The section is left before it is deleted, because deleting a held section would strand
        // its owner.
        DeleteCriticalSection(section);
    }

    /// <summary>
    /// Performs the same release as the destructor but keeps the critical section, so other methods
    /// can still lock the agent afterwards. It always returns 0.
    /// </summary>
    public static unsafe int CPingAgent_ExitIcmpEngine(CPingAgent* pThis)
    {
        _RTL_CRITICAL_SECTION* section = (_RTL_CRITICAL_SECTION*)((nint)pThis + 1060);
        EnterCriticalSection(section);

        uint icmpHandle = (uint)(*(int*)pThis);

        if (icmpHandle != 0)
        {
            IcmpCloseHandle((void*)icmpHandle);
            *(int*)pThis = 0;
        }

        *(int*)((nint)pThis + 1084) = 0;
        LeaveCriticalSection(section);

        return 0;
    }

    /// <summary>
    /// Stores the target address at offset 4 and the timeout at offset 8. A negative timeout is
    /// stored as 0, so timeout -5 gives 0 and timeout 3000 gives 3000.
    /// </summary>
    public static unsafe int CPingAgent_SetTarget(CPingAgent* pThis, uint ip, int timeout)
    {
        _RTL_CRITICAL_SECTION* section = (_RTL_CRITICAL_SECTION*)((nint)pThis + 1060);
        EnterCriticalSection(section);

        *(int*)((nint)pThis + 4) = (int)ip;
        *(int*)((nint)pThis + 8) = 0;

        if (timeout >= 0)
            *(int*)((nint)pThis + 8) = timeout;

        LeaveCriticalSection(section);

        return 0;
    }

    /// <summary>
    /// Takes a counter sample into offset 1032 and copies it to offset 1048 as the start mark that
    /// CPingAgent_GetLapseTime measures from.
    /// </summary>
    public static unsafe int CPingAgent_FirePerformanceTimer(CPingAgent* pThis)
    {
        _RTL_CRITICAL_SECTION* section = (_RTL_CRITICAL_SECTION*)((nint)pThis + 1060);
        EnterCriticalSection(section);

        _LARGE_INTEGER* pCounter = (_LARGE_INTEGER*)((nint)pThis + 1032);
        QueryPerformanceCounter(pCounter);

        *(long*)((nint)pThis + 1048) = *(long*)pCounter;

        LeaveCriticalSection(section);

        return 0;
    }

    /// <summary>
    /// Takes a new counter sample and multiplies the ticks since the start mark by the
    /// milliseconds-per-tick factor at offset 1040, then truncates to int. For example, a factor of
    /// 0.0001 times 2,500,000 ticks gives 250.
    /// </summary>
    public static unsafe int CPingAgent_GetLapseTime(CPingAgent* pThis)
    {
        int result;

        _RTL_CRITICAL_SECTION* section = (_RTL_CRITICAL_SECTION*)((nint)pThis + 1060);
        EnterCriticalSection(section);

        _LARGE_INTEGER* pCurrent = (_LARGE_INTEGER*)((nint)pThis + 1032);
        QueryPerformanceCounter(pCurrent);

        float diffTiming = (*(long*)pCurrent - *(long*)((nint)pThis + 1048)) * *(float*)((nint)pThis + 1040);
        result = (int)diffTiming;

        LeaveCriticalSection(section);

        return result;
    }

    /// <summary>
    /// Stores 1000 divided by the counter frequency as milliseconds per tick, so a frequency of
    /// 10,000,000 gives 0.0001. It returns -1 and leaves the factor unset when the frequency query
    /// fails.
    /// </summary>
    public static unsafe int CPingAgent_InitFrequency(CPingAgent* pThis)
    {
        _LARGE_INTEGER* pFrequency = (_LARGE_INTEGER*)((nint)pThis + 1024);

        if (QueryPerformanceFrequency(pFrequency) != 0)
        {
            *(float*)((nint)pThis + 1040) = 1000.0f / *(long*)pFrequency;
            return 0;
        }

        return -1;
    }

    /// <summary>
    /// Maps a round-trip time in milliseconds to a bar count. The bounds are inclusive, so 200
    /// gives 5, 201 gives 4, 900 gives 3 and 2001 gives 0. A negative time returns -1.
    /// </summary>
    public static unsafe int CPingAgent_EvaluateReply(CPingAgent* pThis, int rtt)
    {
        _RTL_CRITICAL_SECTION* section = (_RTL_CRITICAL_SECTION*)((nint)pThis + 1060);
        EnterCriticalSection(section);

        if (rtt < 0)
        {
            // The lock is released on this early path as well, so it is never left held.
            LeaveCriticalSection(section);
            return -1;
        }

        int bars;

        if (rtt <= 200)
        {
            bars = 5;
        }
        else if (rtt <= 500)
        {
            bars = 4;
        }
        else if (rtt <= 900)
        {
            bars = 3;
        }
        else if (rtt <= 1400)
        {
            bars = 2;
        }
        else if (rtt <= 2000)
        {
            bars = 1;
        }
        else
        {
            bars = 0;
        }

        LeaveCriticalSection(section);
        return bars;
    }

    /// <summary>
    /// For a non-negative rtt it formats in_format with rtt, so "Reply {0} ms" with 250 gives
    /// "Reply 250 ms". For a negative rtt it cuts the format at "{0}" and appends in_timeOut, so
    /// the same format with "timeout" gives "Reply timeout".
    /// </summary>
    public static unsafe string CPingAgent_BuildReply(CPingAgent* pThis, int rtt, string in_format, string in_timeOut)
    {
        _RTL_CRITICAL_SECTION* section = (_RTL_CRITICAL_SECTION*)((nint)pThis + 1060);
        EnterCriticalSection(section);

        int placeholderIndex;

        var stringBuilder = new System.Text.StringBuilder();

        if (rtt < 0)
        {
            placeholderIndex = in_format.IndexOf("{0}");
            // If the format has no "{0}", nothing is appended and the result is an empty string.
            if (placeholderIndex >= 0)
            {
                in_format = in_format.Remove(placeholderIndex, in_format.Length - placeholderIndex);
                stringBuilder.AppendFormat("{0}{1}", in_format, in_timeOut);
            }
        }
        else
        {
            stringBuilder.AppendFormat(in_format, rtt);
        }

        LeaveCriticalSection(section);

        return stringBuilder.ToString();
    }

    /// <summary>
    /// Releases resources through CRecorder_Cleanup and clears CRecorder_instance when it points at
    /// this object. The critical section at offset 0 is deleted last, because Cleanup still locks
    /// it.
    /// </summary>
    public static unsafe void CRecorder_autoDelete_DESTR_CRecorder(CRecorder* pThis)
    {
        CRecorder_Cleanup(pThis);

        if ((nint)CRecorder_instance == (nint)pThis)
        {
            CRecorder_instance = null;
        }

        DeleteCriticalSection((_RTL_CRITICAL_SECTION*)pThis);
    }

    /// <summary>
    /// Under the lock it closes the handle at offset 24 and zeroes offset 28 alongside it, then
    /// frees the buffers at offsets 220 and 224. Each field is zeroed after release, so a second
    /// call does nothing. It always returns 0.
    /// </summary>
    public static unsafe uint CRecorder_Cleanup(CRecorder* pThis)
    {
        EnterCriticalSection((_RTL_CRITICAL_SECTION*)pThis);

        uint handle = (uint)(*(int*)((nint)pThis + 24));

        if (0 != handle)
        {
            CloseHandle((void*)handle);
            *(int*)((nint)pThis + 24) = 0;
            *(int*)((nint)pThis + 28) = 0;
        }

        uint buffer = (uint)(*(int*)((nint)pThis + 220));

        if (0 != buffer)
        {
            operator_delete_array((void*)buffer);
            *(int*)((nint)pThis + 220) = 0;
        }

        uint returnFolder = (uint)(*(int*)((nint)pThis + 224));

        if (0 != returnFolder)
        {
            operator_delete_array((void*)returnFolder);
            *(int*)((nint)pThis + 224) = 0;
        }

        LeaveCriticalSection((_RTL_CRITICAL_SECTION*)pThis);

        return 0;
    }

    /// <summary>
    /// Acts only when the state at offset 32 is 1. The state is 2 while files are closed and 3
    /// afterwards. Each open file gets its 44-byte header rewritten at position 0 and 8 more bytes
    /// at position 44 before it is closed. It always returns 1.
    /// </summary>
    public static unsafe uint CRecorder_CloseRecordingFile(CRecorder* pThis)
    {
        if (*(int*)((nint)pThis + 32) == 1)
        {
            *(int*)((nint)pThis + 32) = 2;

            // File names are released before the files are written. The FILE pointers at offsets
            // 168 and 176 are what the rest of the method uses.
            CRecorder_free_file_names(pThis);
            nint f = *(nint*)((nint)pThis + 168);
            
            if (0 != f)
            {
                // The first file takes its header from offset 36 and its 8 trailing bytes from
                // offset 200.
                fseek((_iobuf*)f, 0, 0); // SEEK_SET
                fwrite((void*)((nint)pThis + 36), 44u, 1u, (_iobuf*)(*(nint*)((nint)pThis + 168)));
                fseek((_iobuf*)(*(nint*)((nint)pThis + 168)), 44, 0); // SEEK_SET
                fwrite((void*)((nint)pThis + 200), 8u, 1u, (_iobuf*)(*(nint*)((nint)pThis + 168)));
                // Changes to the folder held at offset 224 before closing. Cleanup later frees
                // that folder string.
                chdir((sbyte*)(*(nint*)((nint)pThis + 224)));
                fclose((_iobuf*)(*(nint*)((nint)pThis + 168)));
                *(nint*)((nint)pThis + 168) = 0;
            }

            nint f2 = *(nint*)((nint)pThis + 176);
            
            if (0 != f2)
            {
                // The second file takes its header from offset 80 and its 8 bytes from offset 208.
                // Otherwise the steps match the first file.
                fseek((_iobuf*)f2, 0, 0); // SEEK_SET
                fwrite((void*)((nint)pThis + 80), 44u, 1u, (_iobuf*)(*(nint*)((nint)pThis + 176)));
                fseek((_iobuf*)(*(nint*)((nint)pThis + 176)), 44, 0); // SEEK_SET
                fwrite((void*)((nint)pThis + 208), 8u, 1u, (_iobuf*)(*(nint*)((nint)pThis + 176)));
                chdir((sbyte*)(*(nint*)((nint)pThis + 224)));
                fclose((_iobuf*)(*(nint*)((nint)pThis + 176)));
                *(nint*)((nint)pThis + 176) = 0;
            }

            *(int*)((nint)pThis + 32) = 3;
        }

        return 1;
    }

    public static unsafe int CRecorder_GetRecordingState(CRecorder* pThis)
    {
        return *(int*)((nint)pThis + 32);
    }

    /// <summary>
    /// A thread body that waits while the value at offset 28 of the recorder singleton stays
    /// unchanged, polling every 50 ms. It ends when that value changes, which CRecorder_Cleanup
    /// causes by zeroing it, or when the singleton is cleared. It returns 0 at once if there is no
    /// recorder or the value is 0.
    /// </summary>
    public static unsafe uint CRecorder_CheckAndEndThread(void* in_pData)
    {
        if (!(0 == (nint)CRecorder_instance))
        {
            uint time_check = (uint)(*(int*)((nint)CRecorder_instance + 0x1C));
            if (0 != time_check)
            {
                while ((int)time_check == *(int*)((nint)CRecorder_instance + 0x1C))
                {
                    Sleep(50u);
                    if (!(0 != (nint)CRecorder_instance))
                    {
                        break;
                    }
                }

                // _endthreadex ends this thread with exit code 1 and does not return, so the
                // return 1 below is not reached.
                _endthreadex(1u);
                return 1;
            }
        }

        return 0;
    }

    /// <summary>
    /// Copies the string into a new HGlobal block as ANSI text. The caller owns the block and must
    /// free it with String_ReleaseData.
    /// </summary>
    public static unsafe sbyte* String_AcquireData(string in_string)
    {
        return (sbyte*)Marshal.StringToHGlobalAnsi(in_string).ToPointer();
    }

    /// <summary>
    /// Frees the HGlobal block and zeroes the caller's pointer, so a second release is a no-op. A
    /// null pointer-to-pointer or a null stored pointer is also ignored.
    /// </summary>
    public static unsafe void String_ReleaseData(sbyte** inout_pstring)
    {
        if (!(0 == (nint)inout_pstring))
        {
            // The stored pointer is read as a 32-bit value, matching the 32-bit layout elsewhere.
            uint alloc_ptr = (uint)(*(int*)inout_pstring);

            if (0u != alloc_ptr)
            {
                Marshal.FreeHGlobal(new IntPtr(alloc_ptr));
                *(int*)inout_pstring = 0;
            }
        }
    }

    /// <summary>
    /// Copies the string into a new HGlobal block as UTF-16 text. Free it with String_ReleaseDataW.
    /// </summary>
    public static unsafe ushort* String_AcquireDataW(string in_string)
    {
        return (ushort*)Marshal.StringToHGlobalUni(in_string).ToPointer();
    }

    public static unsafe void String_ReleaseDataW(ushort** inout_pstring)
    {
        if (!(0 == (nint)inout_pstring))
        {
            uint alloc_ptr = (uint)(*(int*)inout_pstring);

            if (0u != alloc_ptr)
            {
                Marshal.FreeHGlobal(new IntPtr(alloc_ptr));
                *(int*)inout_pstring = 0;
            }
        }
    }

    /// <summary>
    /// Produces the same UTF-16 text as String_AcquireDataW but typed as bytes. Free it with
    /// String_ReleaseDataU.
    /// </summary>
    public static unsafe byte* String_AcquireDataU(string in_string)
    {
        return (byte*)Marshal.StringToHGlobalUni(in_string).ToPointer();
    }

    public static unsafe void String_ReleaseDataU(byte** inout_pstring)
    {
        if (!(0 == (nint)inout_pstring))
        {
            uint alloc_ptr = (uint)(*(int*)inout_pstring);

            if (0u != alloc_ptr)
            {
                Marshal.FreeHGlobal(new IntPtr(alloc_ptr));
                *(int*)inout_pstring = 0;
            }
        }
    }

    /// <summary>
    /// Lazily builds the 164-byte settings object with the same construct-or-free pattern as the
    /// other singletons.
    /// </summary>
    public static unsafe IpptTools.CSettings* Settings_SharedInstance()
    {
        if (!(0 != (nint)IpptTools_Settings_instance))
        {
            IpptTools.CSettings* instance = (IpptTools.CSettings*)@new(164u);
            bool constructed = false;
            IpptTools.CSettings* result;

            try
            {
                if (instance != null)
                {
                    result = IpptTools_Settings_Settings(instance);
                }
                else
                {
                    result = null;
                }

                constructed = true;
            }
            finally
            {
                if (!constructed)
                    delete((void*)instance);
            }

            IpptTools_Settings_instance = result;
        }

        return IpptTools_Settings_instance;
    }

    /// <summary>
    /// The settings hold the adapter count at offset 4 and the adapter list head at 8. The ints are
    /// proxy type at 12, STUN at 16, startup top mode at 20, the active-dialog bit mask at 24 and
    /// charge visibility at 32. The flag bytes are at 28 through 31. The strings start at 36, 68,
    /// 100 and 132, each 32 bytes before the next field.
    /// </summary>
    public static unsafe int IpptTools_Settings_GetProxyType(IpptTools.CSettings* pThis)
    {
        return *(int*)((nint)pThis + 12);
    }

    public static unsafe int IpptTools_Settings_GetStun(IpptTools.CSettings* pThis)
    {
        return *(int*)((nint)pThis + 16);
    }

    public static unsafe int IpptTools_Settings_GetStartupTopMode(IpptTools.CSettings* pThis)
    {
        return *(int*)((nint)pThis + 20);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool IpptTools_Settings_CheckStateActiveDlg(IpptTools.CSettings* pThis, int inDialogId)
    {
        // Tests bit inDialogId of the mask at offset 24. For example, dialog 3 with a mask of
        // 0b1010 returns true. C# uses only the low five bits of a shift count, so ids should stay
        // within 0 to 31.
        if ((1 << inDialogId & *(int*)((nint)pThis + 24)) == 0)
            return false;
        else
            return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool IpptTools_Settings_AutoLogon(IpptTools.CSettings* pThis)
    {
        return *(byte*)((nint)pThis + 28) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool IpptTools_Settings_AlwaysOnTop(IpptTools.CSettings* pThis)
    {
        return *(byte*)((nint)pThis + 29) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool IpptTools_Settings_SimViewNormal(IpptTools.CSettings* pThis)
    {
        return *(byte*)((nint)pThis + 31) != 0;
    }

    public static unsafe int IpptTools_Settings_GetChargeVisibilityMode(IpptTools.CSettings* pThis)
    {
        return *(int*)((nint)pThis + 32);
    }

    /// <summary>
    /// Returns the address of the text inside the settings object, not a copy. It stays valid for
    /// as long as the singleton does.
    /// </summary>
    public static unsafe sbyte* IpptTools_Settings_GetProxyServer(IpptTools.CSettings* pThis)
    {
        return (sbyte*)((nint)pThis + 36);
    }

    public static unsafe sbyte* IpptTools_Settings_GetProxyUsername(IpptTools.CSettings* pThis)
    {
        return (sbyte*)((nint)pThis + 68);
    }

    public static unsafe sbyte* IpptTools_Settings_GetAdapterAddress(IpptTools.CSettings* pThis)
    {
        return (sbyte*)((nint)pThis + 100);
    }

    public static unsafe sbyte* IpptTools_Settings_GetStunServer(IpptTools.CSettings* pThis)
    {
        return (sbyte*)((nint)pThis + 132);
    }

    public static unsafe int IpptTools_Settings_GetAdapterCount(IpptTools.CSettings* pThis)
    {
        return *(int*)((nint)pThis + 4);
    }

    /// <summary>
    /// Walks the adapter list index steps through each node's first field, which is the Next link
    /// of IP_ADAPTER_INFO. It returns the node's Description text at offset 268. isActive is set
    /// when the first six bytes of the node's hardware Address at offset 404 match the address
    /// stored at settings offset 100.
    /// </summary>
    public static unsafe sbyte* IpptTools_Settings_GetAdapterInfo(IpptTools.CSettings* pThis, int* index, bool* isActive)
    {
        _IP_ADAPTER_INFO* pNextNode;

        int i = *index;

        // An index outside 0 to count-1 returns null and leaves isActive untouched. For example,
        // with 3 adapters, index 3 gives null and index 2 takes two hops.
        if (i >= 0 && i < *(int*)((nint)pThis + 4))
        {
            pNextNode = (_IP_ADAPTER_INFO*)(*(nint*)((nint)pThis + 8));

            if (0 < i)
            {
                uint j = (uint)i;
                do
                {
                    pNextNode = (_IP_ADAPTER_INFO*)(*(nint*)pNextNode);
                    j--;
                }
                while (j > 0);
            }

            // A null node sets isActive to false, but offset 268 of it is still returned.
            if (0 != (nint)pNextNode && memcmp((void*)((nint)pNextNode + 404), (void*)((nint)pThis + 100), 6u) == 0)
            {
                *(sbyte*)isActive = 1;
            }
            else
            {
                *(sbyte*)isActive = 0;
            }

            return (sbyte*)((nint)pNextNode + 268);
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// Accepts only 0, 1 or 2. For example, 3 returns false and leaves the stored type unchanged.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool IpptTools_Settings_SetProxyType(IpptTools.CSettings* pThis, int* inMode)
    {
        int mode = *inMode;

        if (mode >= 0 && mode <= 2)
        {
            *(int*)((nint)pThis + 12) = mode;
            return true;
        }

        return false;
    }

    /// <summary>
    /// Accepts only 0 or 1. Any other value is rejected without changing offset 16.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool IpptTools_Settings_SetStun(IpptTools.CSettings* pThis, int* inMode)
    {
        int mode = *inMode;

        if (mode >= 0 && mode <= 1)
        {
            *(int*)((nint)pThis + 16) = mode;
            return true;
        }

        return false;
    }

    /// <summary>
    /// Uses the same 0-or-1 rule as IpptTools_Settings_SetStun, applied to offset 20.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool IpptTools_Settings_SetStartupTopMode(IpptTools.CSettings* pThis, int* inMode)
    {
        int mode = *inMode;

        if (mode >= 0 && mode <= 1)
        {
            *(int*)((nint)pThis + 20) = mode;
            return true;
        }

        return false;
    }

    /// <summary>
    /// Sets or clears bit inDialogId of the mask at offset 24 according to *inState, leaving the
    /// other bits unchanged. It always returns true. As with
    /// IpptTools_Settings_CheckStateActiveDlg, ids above 31 wrap because of C# shift rules.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool IpptTools_Settings_ActivateDlg(IpptTools.CSettings* pThis, int inDialogId, bool* inState)
    {
        if (*(byte*)inState != 0)
        {
            *(int*)((nint)pThis + 24) = *(int*)((nint)pThis + 24) | (1 << inDialogId);
        }
        else
        {
            *(int*)((nint)pThis + 24) = *(int*)((nint)pThis + 24) & ~(1 << inDialogId);
        }

        return true;
    }

    /// <summary>
    /// This overload sets the flag, copying the caller's raw bool byte into offset 28. The overload
    /// without inState reads it.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool IpptTools_Settings_AutoLogon(IpptTools.CSettings* pThis, bool* inState)
    {
        *(byte*)((nint)pThis + 28) = *(byte*)inState;
        return true;
    }

    /// <summary>
    /// Copies the raw byte into offset 29 and always returns true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool IpptTools_Settings_AlwaysOnTop(IpptTools.CSettings* pThis, bool* inState)
    {
        *(byte*)((nint)pThis + 29) = *(byte*)inState;
        return true;
    }

    /// <summary>
    /// Copies the raw byte into offset 31 and always returns true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool IpptTools_Settings_SimViewNormal(IpptTools.CSettings* pThis, bool* inState)
    {
        *(byte*)((nint)pThis + 31) = *(byte*)inState;
        return true;
    }

    /// <summary>
    /// Accepts only 0 or 1 for offset 32. It returns false and keeps the old value otherwise.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool IpptTools_Settings_SetChargeVisibilityMode(IpptTools.CSettings* pThis, int* inType)
    {
        int type = *inType;

        if (type >= 0 && type <= 1)
        {
            *(int*)((nint)pThis + 32) = type;
            return true;
        }

        return false;
    }

    /// <summary>
    /// Reads the footnote flag at offset 30, which IpptTools_Settings_DisplayFootNote writes.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool IpptTools_Settings_ShowFeetNotes(IpptTools.CSettings* pThis)
    {
        return *(byte*)((nint)pThis + 30) != 0;
    }

    public static unsafe void IpptTools_Settings_DisplayFootNote(IpptTools.CSettings* pThis, [MarshalAs(UnmanagedType.U1)] bool status)
    {
        *(bool*)((nint)pThis + 30) = status;
    }

    /// <summary>
    /// The constructor sets no fields and just returns the storage it was given.
    /// </summary>
    public static unsafe CBackTrace* CBackTrace_CBackTrace(CBackTrace* pThis)
    {
        return pThis;
    }

    public static unsafe void CBackTrace_DESTR_CBackTrace(CBackTrace* pThis)
    {
    }
}
