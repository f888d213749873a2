using System;
using System.Windows.Forms;

using IpptCtrl;
using IpptCtrl.FlexibleKey;
using IpptCtrl.Buttons;
using IpptCtrl.Display;
using ipptext;

namespace software_ippt
{
    partial class IpptGui
    {
        //! Engine function table; until the engine is bound it is the null engine (Module.stub_*)
        protected unsafe delegate UInt32 PtapInitializeDel(PTAP_INIT* in_init, PTAP_PARAM* out_param, APP_INIT* app_init);
        protected unsafe delegate UInt32 PtapStartupDel(sbyte* in_filename);
        protected unsafe delegate UInt32 PtapAudioStartDel(APP_INIT* app_init);
        protected delegate UInt32 PtapPutkeyDel(UInt32 in_key);
        protected delegate UInt32 PtapAudioRecordDel(Boolean start);
        protected delegate UInt32 PtapAudioShutdownDel();
        protected delegate UInt32 PtapTonePlayToneDel(Int32 in_tone, Int32 in_duration, Int32 in_volume);
        protected delegate void LcdTextDel(UInt32 row, UInt32 col, String text, Byte[] attrib);

        protected static unsafe PtapInitializeDel ptap_initialize = new PtapInitializeDel(Module.stub_initialize);
        protected static unsafe PtapStartupDel ptap_startup = new PtapStartupDel(Module.stub_startup);
        protected static unsafe PtapAudioStartDel ptap_audiostart = new PtapAudioStartDel(Module.stub_audiostart);
        protected static PtapPutkeyDel ptap_putkey = new PtapPutkeyDel(Module.stub_putkey);
        protected static PtapAudioRecordDel ptap_audiorecord = new PtapAudioRecordDel(Module.stub_audiorecord);
        protected static PtapAudioShutdownDel ptap_audioshutdown = new PtapAudioShutdownDel(Module.stub_audioshutdown);
        protected static PtapTonePlayToneDel ptap_toneplaytone = new PtapTonePlayToneDel(Module.stub_toneplaytone);

        //! Tone number of the key click
        private const Int32 kToneKeyClick = 0;

        //! Start-up once the window exists
        private void Events_Load(object sender, EventArgs e)
        {
            RunOnce();
            UpdateFeatureHandlers(mFeatureBits);
            ApplyLayout();
            StartEngine();
        }

        //! Bind the engine library and start it
        private unsafe void StartEngine()
        {
            ptap_initialize = new PtapInitializeDel(ptap.ptap_initialize);
            ptap_startup = new PtapStartupDel(ptap.ptap_startup);
            ptap_audiostart = new PtapAudioStartDel(ptap.ptap_audiostart);
            ptap_putkey = new PtapPutkeyDel(ptap.ptap_putkey);
            ptap_audiorecord = new PtapAudioRecordDel(ptap.ptap_audiorecord);
            ptap_audioshutdown = new PtapAudioShutdownDel(ptap.ptap_audioshutdown);

            PTAP_INIT init = new PTAP_INIT();
            PTAP_PARAM param = new PTAP_PARAM();
            APP_INIT app = new APP_INIT();
            if (0 != ptap_initialize(&init, &param, &app))
            {
                return;
            }
            mPbxIp = param.pbxIp;
            Module.CPingAgent_SetTarget(mPing, mPbxIp, kPingTimeout);

            if ((0 != ptap_startup(null)) || (0 != ptap_audiostart(&app)))
            {
                return;
            }
            mEngineInitialize = true;
            mIsEngineReady = true;
            mPingTimer.Enabled = mPingEnabled;
        }

        //! Set when the window closes for a restart: Main starts the application again
        private static Boolean mRestart;

        //! Shut down; in_restart: start the application again
        protected unsafe void CloseAppProceed(Boolean in_restart)
        {
            if (mIsReadyToShutdown)
            {
                return;
            }
            mIsReadyToShutdown = true;

            mPingTimer.Enabled = false;
            mKeyBlockTimer.Enabled = false;
            mCallStateTimer.Enabled = false;
            if (1 == Module.CRecorder_GetRecordingState(mRecorder))
            {
                gui_stop_recording();
            }
            ptap_audioshutdown();
            mIsEngineReady = false;

            mRestart = in_restart;
            Close();
        }

        private void RestartApp()
        {
            CloseAppProceed(true);
        }

        //! Command to the GUI2 companion process (GUI mode 2); none is attached in the other modes
        protected unsafe Int32 SendProcCom(Int32 in_command, Int32 in_sub, void* in_data, Int32 in_length)
        {
            return 0;
        }

        /* ==================== Engine callbacks (engine thread) */
        //! LCD text from the PBX (data null: clear the display; attrib: one byte per character or null)
        public unsafe UInt32 cb_func_state_lcd(UInt32 row, UInt32 col, sbyte* data, sbyte* attrib)
        {
            if (true == mIsReadyToShutdown)
            {
                return 0;
            }

            String text = (null != data) ? new String(data) : null;
            Byte[] attributes = null;
            if ((null != text) && (null != attrib))
            {
                attributes = new Byte[text.Length];
                System.Runtime.InteropServices.Marshal.Copy((IntPtr)attrib, attributes, 0, text.Length);
            }
            if (mLcdMatrix.InvokeRequired)
            {
                mLcdMatrix.Invoke(new LcdTextDel(LcdText), new object[] { row, col, text, attributes });
            }
            else
            {
                LcdText(row, col, text, attributes);
            }
            return 0;
        }

        //! Link state: 0 = connected to the PBX, otherwise disconnected
        public UInt32 cb_func_state_error(UInt32 in_error, UInt32 in_reserve1, UInt32 in_reserve2)
        {
            mDc = (0 != in_error);
            mConnecting = false;
            return 0;
        }

        //! Raw PBX data: not used by this GUI
        public unsafe UInt32 cb_func_recv_pbx(UInt32 in_type, UInt32 in_size, sbyte* in_data)
        {
            return 0;
        }

        //! Recorded audio (engine thread): into the recording file; the engine stops sending once the recording ended
        public unsafe UInt32 cb_record_callback(sbyte* in_buffer, Int32 in_len)
        {
            if (1 != Module.CRecorder_GetRecordingState(mRecorder))
            {
                return ptap_audiorecord(false);
            }
            singletone.writeRecording(mRecorder, in_buffer, in_len);
            return 0;
        }

        //! Audio poll thread: the GUI polls no audio
        public unsafe UInt32 cb_thread_poll_audio(void* in_pData)
        {
            return 0;
        }

        //! The engine asks for a restart
        public void cb_func_restart_app()
        {
            BeginInvoke(new MethodInvoker(RestartApp));
        }
    }
}
