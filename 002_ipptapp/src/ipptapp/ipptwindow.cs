/*
 * Wraps Win32 window calls from User32 and adds window helpers. Clearing the LCD and closing the
 * app are delegated to SendProcCom and CloseAppProceed. SetForegroundForDialog forces this window
 * to the front, so the modal dialogs other files show are not hidden behind other applications.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Media;
using System.Threading;

using IpptCtrl;
using IpptCtrl.Buttons;
using IpptCtrl.FlexibleKey;
using IpptCtrl.Display;
using ipptext;

namespace software_ippt
{
	partial class IpptGui
	{
        //! Win32 window helpers
        private static IntPtr GetForegroundWindow() => User32.GetForegroundWindow();

        private static uint GetWindowThreadProcessId(IntPtr hWnd, IntPtr lpdwProcessId) => User32.GetWindowThreadProcessId(hWnd, lpdwProcessId);

        private static bool AttachThreadInput(uint idAttach, uint idAttachTo, bool fAttach) => User32.AttachThreadInput(idAttach, idAttachTo, fAttach);

        private static bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags) => User32.SetWindowPos(hWnd, hWndInsertAfter, X, Y, cx, cy, uFlags);

        private static bool SetForegroundWindow(IntPtr hWnd) => User32.SetForegroundWindow(hWnd);

        private static IntPtr SetActiveWindow(IntPtr hWnd) => User32.SetActiveWindow(hWnd);

        //! Clear LCD request
        protected unsafe void LcdClearSendProc()
        {
            SendProcCom(4, 0, null, 0);
        }

        //! Close application
        protected void CloseApp()
        {
            CloseAppProceed(false);
        }

        //! Bring the window to the front before showing a dialog
        protected unsafe void SetForegroundForDialog()
        {
            // A message is sent through SendProcCom, and the thread then sleeps for 100 ms before
            // taking over the foreground; this blocks the calling thread for that time.
            SendProcCom(30, 3, null, 0);
            Thread.Sleep(100);

            // Thread IDs of the current foreground window and of this window. Attaching this
            // thread's input to the foreground thread lets SetForegroundWindow succeed when the
            // application is not active.
            uint foregroundThread = GetWindowThreadProcessId(GetForegroundWindow(), IntPtr.Zero);
            uint ownThread = GetWindowThreadProcessId(Handle, IntPtr.Zero);
            // The location is saved because every retry moves the window to -1000,-1000 (size
            // unchanged) before it is brought forward.
            Point savedLocation = Location;

            // The attach, move, focus and detach sequence is repeated 50 times, and input is
            // detached at the end of each pass.
            for (uint retry = 50; retry > 0; --retry)
            {
                AttachThreadInput(ownThread, foregroundThread, true);
                SetWindowPos(Handle, IntPtr.Zero, -1000, -1000, 0, 0, 1);  /* SWP_NOSIZE */
                SetForegroundWindow(Handle);
                AttachThreadInput(ownThread, foregroundThread, false);
            }

            // The saved position is restored, then the form is activated and made the active
            // window.
            Location = savedLocation;
            Activate();
            SetActiveWindow(Handle);
        }
    }
}
