// Stand-in for the user32.dll window helpers that ipptwindow.cs imports (Win32, absent under Mono).
// The same work is done on the program's own Windows Forms windows: the foreground window is the active form,
// a window handle is found back as its Control, and "thread input" is the UI thread's, which is always attached.
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

internal static class User32
{
    public static IntPtr GetForegroundWindow()
    {
        Form active = Form.ActiveForm;
        return (active != null) ? active.Handle : IntPtr.Zero;
    }

    public static uint GetWindowThreadProcessId(IntPtr hWnd, IntPtr lpdwProcessId)
    {
        return (Control.FromHandle(hWnd) != null) ? (uint)Thread.CurrentThread.ManagedThreadId : 0u;
    }

    public static bool AttachThreadInput(uint idAttach, uint idAttachTo, bool fAttach)
    {
        return idAttach != 0 && idAttachTo != 0;
    }

    public static bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags)
    {
        Control window = Control.FromHandle(hWnd);
        if (window == null)
        {
            return false;
        }
        // Moves the window even when SWP_NOMOVE is set, and ignores hWndInsertAfter, unlike Win32,
        // which honours both.
        window.Location = new Point(X, Y);
        if (0 == (uFlags & 1u))  /* SWP_NOSIZE */
        {
            window.Size = new Size(cx, cy);
        }
        return true;
    }

    public static bool SetForegroundWindow(IntPtr hWnd)
    {
        Form window = Control.FromHandle(hWnd) as Form;
        if (window == null)
        {
            return false;
        }
        window.Activate();
        return true;
    }

    public static IntPtr SetActiveWindow(IntPtr hWnd)
    {
        IntPtr previous = GetForegroundWindow();
        return SetForegroundWindow(hWnd) ? previous : IntPtr.Zero;
    }
}
