// Stand-in for ipptext.singletone, the native engine façade of the softphone: the PBX ping (ICMP echo to the
// target the CPingAgent holds, here through System.Net.NetworkInformation.Ping), memory for native objects,
// the tray notification balloon (here a Windows Forms NotifyIcon; a click on it brings its window back), the call
// recorder (start, the recorded audio into the WAV file, stop: CRecorder in the layout the CRecorder_* helpers of
// module.cs read) and the LCD cursor row.

using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Collections.Generic;
using System.IO;
using System.Text;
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
            catch (InvalidOperationException)          // a PingException, or Mono without root rights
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
                icon.Click += delegate
                {
                    icon.Visible = false;
                    if (null != owner)
                    {
                        //! hidden and shown again: X11 window managers without EWMH do not report it as minimized
                        owner.Hide();
                        owner.Show();
                        owner.WindowState = FormWindowState.Normal;
                        owner.Activate();
                    }
                };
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
        //! CRecorder: lock 0, state 32 (1 recording, 3 closed), WAV header 36..80 (rewritten on close), FILE* 168,
        //! data bytes 0..7 at 200 (rewritten after the header), file name 216 and folder to return to 224 (new[])
        const int kState = 32;
        const int kHeader = 36;
        const int kFile = 168;
        const int kDataStart = 200;
        const int kFileName = 216;
        const int kReturnFolder = 224;

        //! Opens in_name in the folder in_folder (created if missing; it stays the working folder until the
        //! recording is closed) as a WAV file, PCM 8 kHz 16 bit mono; 0 = recording
        public static unsafe int startRecording(CRecorder* in_recorder, string in_folder, string in_name)
        {
            byte* rec = (byte*)in_recorder;
            Module.EnterCriticalSection((_RTL_CRITICAL_SECTION*)in_recorder);
            try
            {
                if (1 == *(int*)(rec + kState))
                {
                    return 1;
                }
                Native.operator_delete_array((void*)*(nint*)(rec + kReturnFolder));
                *(nint*)(rec + kReturnFolder) = (nint)NewString(Directory.GetCurrentDirectory());
                try
                {
                    Directory.CreateDirectory(in_folder);
                }
                catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException)
                {
                    //! chdir below fails
                }
                sbyte* folder = NewString(in_folder);
                int moved = Module.chdir(folder);
                Native.operator_delete_array(folder);
                if (0 != moved)
                {
                    return 1;
                }

                *(nint*)(rec + kFileName) = (nint)NewString(in_name);
                sbyte* mode = stackalloc sbyte[] { (sbyte)'w', (sbyte)'b', 0 };
                _iobuf* file = Native.fopen((sbyte*)*(nint*)(rec + kFileName), mode);
                if (null == file)
                {
                    Module.CRecorder_free_file_names(in_recorder);
                    Module.chdir((sbyte*)*(nint*)(rec + kReturnFolder));
                    return 1;
                }
                *(nint*)(rec + kFile) = (nint)file;

                uint* header = (uint*)(rec + kHeader);
                header[0] = 0x46464952;                /* "RIFF" */
                header[1] = 36;                        /* RIFF size: 36 + data */
                header[2] = 0x45564157;                /* "WAVE" */
                header[3] = 0x20746D66;                /* "fmt " */
                header[4] = 16;
                header[5] = 1 | (1 << 16);             /* PCM, mono */
                header[6] = 8000;                      /* samples per second */
                header[7] = 16000;                     /* bytes per second */
                header[8] = 2 | (16 << 16);            /* block align, bits per sample */
                header[9] = 0x61746164;                /* "data" */
                header[10] = 0;                        /* data size */
                *(ulong*)(rec + kDataStart) = 0;
                Module.fwrite(header, 44u, 1u, file);
                *(int*)(rec + kState) = 1;
                return 0;
            }
            finally
            {
                Module.LeaveCriticalSection((_RTL_CRITICAL_SECTION*)in_recorder);
            }
        }

        //! Recorded audio appended to the open file; the header counts it
        public static unsafe void writeRecording(CRecorder* in_recorder, sbyte* in_data, int in_len)
        {
            byte* rec = (byte*)in_recorder;
            Module.EnterCriticalSection((_RTL_CRITICAL_SECTION*)in_recorder);
            if (1 == *(int*)(rec + kState))
            {
                uint* header = (uint*)(rec + kHeader);
                for (int i = 0; (header[10] + i < 8) && (i < in_len); ++i)
                {
                    rec[kDataStart + header[10] + i] = (byte)in_data[i];
                }
                Module.fwrite(in_data, 1u, (uint)in_len, (_iobuf*)*(nint*)(rec + kFile));
                header[10] += (uint)in_len;
                header[1] = 36 + header[10];
            }
            Module.LeaveCriticalSection((_RTL_CRITICAL_SECTION*)in_recorder);
        }

        public static unsafe void stopRecording(CRecorder* in_recorder)
        {
            if (null != in_recorder)
            {
                Module.EnterCriticalSection((_RTL_CRITICAL_SECTION*)in_recorder);
                Module.CRecorder_CloseRecordingFile(in_recorder);
                Module.LeaveCriticalSection((_RTL_CRITICAL_SECTION*)in_recorder);
            }
        }

        //! Copy of a string in a new[] block (ANSI, 0-terminated)
        static unsafe sbyte* NewString(string in_text)
        {
            byte[] text = Encoding.Default.GetBytes(in_text);
            sbyte* copy = (sbyte*)Native.operator_new_array((uint)text.Length + 1);
            Marshal.Copy(text, 0, (IntPtr)copy, text.Length);
            return copy;
        }
        #endregion
    }
}
