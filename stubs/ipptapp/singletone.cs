// Stand-in for ipptext.singletone, the native engine façade of the softphone: the PBX ping (ICMP echo to the
// target the CPingAgent holds, here through System.Net.NetworkInformation.Ping), memory for native objects,
// the tray notification balloon (here a Windows Forms NotifyIcon), recording stop and the LCD cursor row.

using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ipptext
{
    public static class singletone
    {
        //! Row of the LCD cursor; -1 = none
        public static int lcdCursorRow = -1;

        static readonly Dictionary<nint, NotifyIcon> mBalloons = new Dictionary<nint, NotifyIcon>();

        #region Ping
        //! Round trip time in ms to the agent's target (offset 4, IPv4 in network byte order), -1 on timeout
        public static unsafe int PingGetCurrent(CPingAgent* in_agent)
        {
            uint target = *(uint*)((nint)in_agent + 4);
            int timeout = *(int*)((nint)in_agent + 8);
            try
            {
                using (Ping ping = new Ping())
                {
                    PingReply reply = ping.Send(new IPAddress(target), timeout > 0 ? timeout : 1000);
                    return (IPStatus.Success == reply.Status) ? (int)reply.RoundtripTime : -1;
                }
            }
            catch (PingException)
            {
                return -1;
            }
        }

        public static unsafe int PingGetLevel(CPingAgent* in_agent, int in_rtt)
        {
            return Module.CPingAgent_EvaluateReply(in_agent, in_rtt);
        }

        public static unsafe string PingGetDescription(CPingAgent* in_agent, int in_rtt, string in_format, string in_timeOut)
        {
            return Module.CPingAgent_BuildReply(in_agent, in_rtt, in_format, in_timeOut);
        }
        #endregion

        #region Memory
        public static unsafe void* SYSTEM_new(uint in_size)
        {
            return Module.@new(in_size);
        }
        #endregion

        #region Notification balloon
        public static unsafe notifyBalloon* CreateNotifyBalloon(notifyBalloon* in_this)
        {
            lock (mBalloons)
            {
                mBalloons[(nint)in_this] = new NotifyIcon();
            }
            return in_this;
        }

        //! 0 = hidden, otherwise shown in the tray
        public static unsafe void SetNotifyBalloonState(notifyBalloon* in_this, int in_state)
        {
            NotifyIcon icon = Find(in_this);
            if (null != icon)
            {
                icon.Visible = (0 != in_state);
            }
        }

        public static unsafe void InitNotifyBalloon(notifyBalloon* in_this, HWND__* in_hwnd, string in_title, string in_text)
        {
            NotifyIcon icon = Find(in_this);
            if (null != icon)
            {
                Form owner = Control.FromHandle((IntPtr)in_hwnd) as Form;
                icon.Icon = (null != owner && null != owner.Icon) ? owner.Icon : System.Drawing.SystemIcons.Application;
                icon.Text = in_title;
                icon.BalloonTipTitle = in_title;
                icon.BalloonTipText = in_text;
            }
        }

        static unsafe NotifyIcon Find(notifyBalloon* in_this)
        {
            NotifyIcon icon;
            lock (mBalloons)
            {
                return mBalloons.TryGetValue((nint)in_this, out icon) ? icon : null;
            }
        }
        #endregion

        #region Recording
        public static unsafe void stopRecording(CRecorder* in_recorder)
        {
            if (null != in_recorder)
            {
                Module.CRecorder_CloseRecordingFile(in_recorder);
            }
        }
        #endregion
    }
}
