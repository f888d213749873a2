/*
 * Builds the phone window as a borderless form with two layouts. InitializeComponent places every
 * key of the normal layout plus a hidden set for the compact one, routes Click events to shared
 * handlers by key group, and fills mKeyCodes, mapping each key control to its engine key code. The
 * constructor then creates native objects through Module, sets up the ping, key-block and
 * call-state timers, applies stored settings, and renders a background bitmap and window region
 * for each layout size. The colour key marks the pixels outside the phone body.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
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
        //! Window sizes of the two layouts
        private static readonly Size kNormalLayoutSize = new Size(520, 440);
        private static readonly Size kCompactLayoutSize = new Size(305, 165);
        //! Colour outside the phone body
        private static readonly Color kColorKey = Color.Magenta;
        /// <summary>
        /// Fill of the phone body in both layout bitmaps, and also the form's BackColor.
        /// </summary>
        private static readonly Color kBodyColor = Color.FromArgb(0x9A, 0xA4, 0xB0);

        //! Ping period and reply timeout (ms)
        private const Int32 kPingInterval = 3000;
        private const Int32 kPingTimeout = 2000;
        //! Keyboard block (ms)
        private const Int32 kKeyBlockTime = 500;

        //! Key code of each key (ptap_putkey)
        private Dictionary<object, UInt32> mKeyCodes;

        /* ==================== Constructor */
        public unsafe IpptGui(CLangController in_langController, Int32 in_featureBits)
        {
            mpSelf = this;
            // Assigned before InitializeComponent, which reads the window title from it.
            mLangController = in_langController;
            mProcLangController = in_langController;
            mFeatureBits = in_featureBits;
            mNormalLayout = true;
            mPingEnabled = true;
            //! Until the engine reports the link to the PBX
            mConnecting = true;

            // Creates components, so it must run before mCallStateTimer is added to that container
            // below.
            InitializeComponent();

            mVolController = new VolController();

            //! Ping agent (target set when the engine reports the PBX)
            mPing = (CPingAgent*)Module.@new(1088u);
            // The native object is allocated raw and then constructed in place, so these calls
            // keep this order.
            Module.CPingAgent_CPingAgent(mPing);
            Module.CPingAgent_InitFrequency(mPing);
            //! Recorder
            mRecorder = Module.CRecorder_CRecorder((CRecorder*)Module.@new(232u));
            //! Dial paste
            mPasteDial = new PasteDial();

            //! Timers
            mPingTimer = new System.Timers.Timer(kPingInterval);
            // No SynchronizingObject, so PingTimerTick runs on a thread-pool thread;
            // PingLevel.CurrentLevel handles calls from such threads.
            mPingTimer.Elapsed += new System.Timers.ElapsedEventHandler(PingTimerTick);
            mKeyBlockTimer = new System.Timers.Timer(kKeyBlockTime);
            // Elapsed is marshalled to the form's UI thread, so KeyBlockTimerTick may touch
            // controls directly.
            mKeyBlockTimer.SynchronizingObject = this;
            mKeyBlockTimer.Elapsed += new System.Timers.ElapsedEventHandler(KeyBlockTimerTick);
            // Added to components, so Dispose releases it with that container.
            mCallStateTimer = new System.Windows.Forms.Timer(components);

            //! Volume levels: default gain steps, one tone table for the controller; then the stored settings
            mVolController.setMultiplier(0f, 0f);
            mVolController.RegisterVolumeController((TONE_TABLE*)Module.@new((uint)sizeof(TONE_TABLE)));
            ReadSettings();

            //! Layout pictures and window shapes
            Int32 originX = 0;
            Int32 originY = 0;
            mNormalLayoutBackground = CreateLayoutBackground(kNormalLayoutSize);
            // originX and originY are shared by both calls, so after the second call they hold the
            // compact layout's values.
            mNormalLayoutRegion = CreateRegion((Bitmap)mNormalLayoutBackground, kColorKey, &originX, &originY);
            mCompactLayoutBackground = CreateLayoutBackground(kCompactLayoutSize);
            mCompactLayoutRegion = CreateRegion((Bitmap)mCompactLayoutBackground, kColorKey, &originX, &originY);

            Load += new EventHandler(Events_Load);
        }

        //! Clean up any resources being used
        protected override void Dispose(bool disposing)
        {
            // The container disposes the tooltip and call-state timer that were created with it.
            if (disposing && (null != components))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //! Plain phone body of the given size on the colour key
        private static Bitmap CreateLayoutBackground(Size in_size)
        {
            Bitmap image = new Bitmap(in_size.Width, in_size.Height);
            // The path rectangle is one pixel smaller than the bitmap so the outline stays inside
            // it; corner radius is 18.
            using (Graphics g = Graphics.FromImage(image))
            using (System.Drawing.Drawing2D.GraphicsPath body = IBaseControl.RoundedPath(new Rectangle(0, 0, in_size.Width - 1, in_size.Height - 1), 18))
            using (Brush brush = new SolidBrush(kBodyColor))
            {
                // Cleared to the colour key first; pixels left in that colour lie outside the
                // rounded body and mark what CreateRegion leaves out of the window shape.
                g.Clear(kColorKey);
                g.FillPath(brush, body);
            }
            return image;
        }

        /* ==================== Designer */
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mLcdMatrix = new LcdMatrix();
            this.userOptions = new RoundButtonMini();
            this.keyDial1 = new RectButtonDial1();
            this.keyDial2 = new RectButtonDial2();
            this.keyDial3 = new RectButtonDial3();
            this.keyDial4 = new RectButtonDial4();
            this.keyDial5 = new RectButtonDial5();
            this.keyDial6 = new RectButtonDial6();
            this.keyDial7 = new RectButtonDial7();
            this.keyDial8 = new RectButtonDial8();
            this.keyDial9 = new RectButtonDial9();
            this.keyDialAsterisk = new RectButtonDialAsterisk();
            this.keyDial0 = new RectButtonDial0();
            this.keyDialHash = new RectButtonDialHash();
            this.diodeMW = new RectButtonLamp();
            this.funcMessage = new RectButtonEx();
            this.funcRedial = new RectButton();
            this.funcTransfer = new RectButton();
            this.funcRecall = new RectButton();
            this.funcHold = new RectButton();
            this.funcSpphone = new RectButtonEx();
            this.statConf = new RoundButtonEx();
            this.statFwdDnd = new RoundButtonEx();
            this.statIntercom = new RoundButtonEx();
            this.statAutoAns = new RoundButtonEx();
            this.statAutoDial = new RoundButtonEx();
            this.statPause = new RoundButton();
            this.navUp = new NavKeyNorth();
            this.navRight = new NavKeyEast();
            this.navDown = new NavKeySouth();
            this.navLeft = new NavKeyWest();
            this.navEnter = new NavEnter();
            this.navCancel = new NavCancel();
            this.softKey0 = new RectButtonThin();
            this.softKey1 = new RectButtonThin();
            this.softKey2 = new RectButtonThin();
            this.softKey3 = new RectButtonThin();
            flexibleKeys = new FKeyGroup();
            this.phoneHook = new HookHandle();
            this.indicatorPing = new PingLevel();
            this.userPaste = new RoundButtonMini();
            this.sysMinimize = new SystemMinimize();
            this.sysClose = new SystemClose();
            this.userRecord = new RectButtonEx();
            this.sysToLayoutNormal = new StandardButton();
            this.sysToLayoutCompact = new StandardButton();
            this.keyDial1c = new StandardButton();
            this.keyDial2c = new StandardButton();
            this.keyDial3c = new StandardButton();
            this.keyDial4c = new StandardButton();
            this.keyDial5c = new StandardButton();
            this.keyDial6c = new StandardButton();
            this.keyDial7c = new StandardButton();
            this.keyDial8c = new StandardButton();
            this.keyDial9c = new StandardButton();
            this.keyDial0c = new StandardButton();
            this.keyDialAsteriskc = new StandardButton();
            this.keyDialHashc = new StandardButton();
            this.funcTransferc = new StandardButton();
            this.funcMessagec = new MultiStateButton();
            this.funcOnHook = new StandardButton();
            this.funcOffHook = new StandardButton();
            this.mContext_Settings = new MenuItem();
            this.mContext_Reconnect = new MenuItem();
            this.mContextMenu = new ContextMenu(new MenuItem[] { this.mContext_Settings, this.mContext_Reconnect });
            this.mTooltip = new ToolTip(this.components);
            mProcComOptionKey = this.userOptions;
            mProcComClose = this.sysClose;
            this.SuspendLayout();
            //
            // Top bar (both layouts)
            //
            this.indicatorPing.Location = new Point(20, 18);
            this.userOptions.Location = new Point(58, 18);
            this.userOptions.Text = "OPT";
            this.userPaste.Location = new Point(96, 18);
            this.userPaste.Size = new Size(44, 16);
            this.userPaste.Text = "PASTE";
            this.userRecord.Location = new Point(146, 17);
            this.userRecord.Size = new Size(44, 18);
            this.userRecord.Text = "REC";
            this.diodeMW.Location = new Point(196, 17);
            this.diodeMW.Size = new Size(44, 18);
            this.diodeMW.Text = "MW";
            this.sysToLayoutNormal.Location = new Point(244, 19);
            this.sysToLayoutNormal.Size = new Size(17, 15);
            this.sysToLayoutNormal.Text = ">";
            this.sysToLayoutNormal.Visible = false;
            this.sysToLayoutCompact.Location = new Point(440, 19);
            this.sysToLayoutCompact.Size = new Size(17, 15);
            this.sysToLayoutCompact.Text = "<";
            this.sysMinimize.Location = new Point(478, 19);
            this.sysClose.Location = new Point(494, 19);
            //
            // LCD, handset, state keys, soft keys (normal layout)
            //
            this.mLcdMatrix.Location = new Point(176, 45);
            this.phoneHook.Location = new Point(20, 45);
            this.statAutoAns.Location = new Point(94, 45);
            this.statAutoAns.Size = new Size(74, 22);
            this.statAutoAns.Text = "AUTO ANS";
            this.statConf.Location = new Point(94, 71);
            this.statConf.Size = new Size(74, 22);
            this.statConf.Text = "CONF";
            this.statFwdDnd.Location = new Point(94, 97);
            this.statFwdDnd.Size = new Size(74, 22);
            this.statFwdDnd.Text = "FWD/DND";
            this.statIntercom.Location = new Point(94, 123);
            this.statIntercom.Size = new Size(74, 22);
            this.statIntercom.Text = "INTERCOM";
            this.statAutoDial.Location = new Point(94, 149);
            this.statAutoDial.Size = new Size(74, 22);
            this.statAutoDial.Text = "AUTO DIAL";
            this.statPause.Location = new Point(94, 175);
            this.statPause.Size = new Size(74, 22);
            this.statPause.Text = "PAUSE";
            this.softKey0.Location = new Point(184, 155);
            this.softKey1.Location = new Point(240, 155);
            this.softKey2.Location = new Point(296, 155);
            this.softKey3.Location = new Point(352, 155);
            //
            // Function keys (right of the LCD)
            //
            this.funcMessage.Location = new Point(412, 45);
            this.funcMessage.Size = new Size(90, 24);
            this.funcMessage.Text = "MESSAGE";
            this.funcRedial.Location = new Point(412, 73);
            this.funcRedial.Size = new Size(90, 24);
            this.funcRedial.Text = "REDIAL";
            this.funcTransfer.Location = new Point(412, 101);
            this.funcTransfer.Size = new Size(90, 24);
            this.funcTransfer.Text = "TRANSFER";
            this.funcRecall.Location = new Point(412, 129);
            this.funcRecall.Size = new Size(90, 24);
            this.funcRecall.Text = "FLASH/RECALL";
            this.funcHold.Location = new Point(412, 157);
            this.funcHold.Size = new Size(90, 24);
            this.funcHold.Text = "HOLD";
            this.funcSpphone.Location = new Point(436, 210);
            this.funcSpphone.Size = new Size(70, 28);
            this.funcSpphone.Text = "SP-PHONE";
            //
            // Line keys, dial pad, navigation (normal layout, lower part)
            //
            flexibleKeys.Location = new Point(20, 205);
            flexibleKeys.Size = new Size(240, 216);
            this.keyDial1.Location = new Point(276, 210);
            this.keyDial2.Location = new Point(328, 210);
            this.keyDial3.Location = new Point(380, 210);
            this.keyDial4.Location = new Point(276, 244);
            this.keyDial5.Location = new Point(328, 244);
            this.keyDial6.Location = new Point(380, 244);
            this.keyDial7.Location = new Point(276, 278);
            this.keyDial8.Location = new Point(328, 278);
            this.keyDial9.Location = new Point(380, 278);
            this.keyDialAsterisk.Location = new Point(276, 312);
            this.keyDial0.Location = new Point(328, 312);
            this.keyDialHash.Location = new Point(380, 312);
            this.navUp.Location = new Point(334, 352);
            this.navLeft.Location = new Point(292, 378);
            this.navEnter.Location = new Point(326, 378);
            this.navRight.Location = new Point(382, 378);
            this.navDown.Location = new Point(334, 404);
            this.navCancel.Location = new Point(436, 378);
            //
            // Compact layout keys
            //
            this.funcOffHook.Location = new Point(247, 43);
            this.funcOffHook.Size = new Size(46, 18);
            this.funcOffHook.Text = "OFF";
            this.funcOnHook.Location = new Point(247, 65);
            this.funcOnHook.Size = new Size(46, 18);
            this.funcOnHook.Text = "ON";
            StandardButton[] compactDial = new StandardButton[] { this.keyDial1c, this.keyDial2c, this.keyDial3c, this.keyDial4c, this.keyDial5c, this.keyDial6c,
                this.keyDial7c, this.keyDial8c, this.keyDial9c, this.keyDialAsteriskc, this.keyDial0c, this.keyDialHashc };
            String compactText = "123456789*0#";
            for (Int32 i = 0; i < compactDial.Length; ++i)
            {
                compactDial[i].Location = new Point(17 + (i % 6) * 46, 90 + (i / 6) * 24);
                compactDial[i].Text = compactText[i].ToString();
                compactDial[i].Visible = false;
                compactDial[i].Click += new EventHandler(EventsCommon_DialPadClick);
            }
            this.funcMessagec.Location = new Point(17, 138);
            this.funcMessagec.Size = new Size(86, 20);
            this.funcMessagec.Text = "MESSAGE";
            this.funcTransferc.Location = new Point(109, 138);
            this.funcTransferc.Size = new Size(86, 20);
            this.funcTransferc.Text = "TRANSFER";
            this.funcOffHook.Visible = false;
            this.funcOnHook.Visible = false;
            this.funcMessagec.Visible = false;
            this.funcTransferc.Visible = false;
            //
            // Context menu
            //
            this.mContext_Settings.Text = "Settings...";
            this.mContext_Reconnect.Text = "Reconnect";
            this.mContext_Settings.Click += new EventHandler(Events_OptionClick);
            this.mContext_Reconnect.Click += new EventHandler(Events_OptionClick);
            //
            // Events
            //
            foreach (Control key in new Control[] { this.keyDial0, this.keyDial1, this.keyDial2, this.keyDial3, this.keyDial4, this.keyDial5,
                this.keyDial6, this.keyDial7, this.keyDial8, this.keyDial9, this.keyDialAsterisk, this.keyDialHash })
            {
                key.Click += new EventHandler(EventsCommon_DialPadClick);
            }
            foreach (Control key in new Control[] { this.navUp, this.navRight, this.navDown, this.navLeft, this.navEnter, this.navCancel,
                this.softKey0, this.softKey1, this.softKey2, this.softKey3 })
            {
                key.Click += new EventHandler(EventsCommon_NavClick);
            }
            foreach (Control key in new Control[] { this.funcMessage, this.funcRedial, this.funcTransfer, this.funcRecall, this.funcHold, this.funcSpphone,
                this.funcMessagec, this.funcTransferc, this.funcOnHook, this.funcOffHook, this.phoneHook })
            {
                key.Click += new EventHandler(EventsCommon_FuncClick);
            }
            foreach (Control key in new Control[] { this.statConf, this.statFwdDnd, this.statIntercom, this.statAutoAns, this.statAutoDial, this.statPause })
            {
                key.Click += new EventHandler(EventsCommon_StatClick);
            }
            foreach (Control key in new Control[] { this.sysMinimize, this.sysClose, this.sysToLayoutNormal, this.sysToLayoutCompact })
            {
                key.Click += new EventHandler(EventsSys_Click);
            }
            this.userOptions.Click += new EventHandler(Events_OptionClick);
            flexibleKeys.KeyClick += new EventHandler<Int32>(EventsLine_KeyClick);
            this.mLcdMatrix.ColumnClick += new LcdMatrix.LcdColumnClickHandler(EventsLcd_ColumnClick);
            this.KeyPress += new KeyPressEventHandler(Events_CommonKeyPress);
            this.KeyDown += new KeyEventHandler(Events_CommonKeyDown);
            //
            // Key codes for the engine
            //
            mKeyCodes = new Dictionary<object, UInt32>();
            for (Int32 i = 0; i < compactDial.Length; ++i)
            {
                mKeyCodes[compactDial[i]] = compactText[i];
            }
            mKeyCodes[this.keyDial1] = '1';
            mKeyCodes[this.keyDial2] = '2';
            mKeyCodes[this.keyDial3] = '3';
            mKeyCodes[this.keyDial4] = '4';
            mKeyCodes[this.keyDial5] = '5';
            mKeyCodes[this.keyDial6] = '6';
            mKeyCodes[this.keyDial7] = '7';
            mKeyCodes[this.keyDial8] = '8';
            mKeyCodes[this.keyDial9] = '9';
            mKeyCodes[this.keyDialAsterisk] = '*';
            mKeyCodes[this.keyDial0] = '0';
            mKeyCodes[this.keyDialHash] = '#';
            mKeyCodes[this.statAutoAns] = ptap.KEY_AUTOANS;
            mKeyCodes[this.funcSpphone] = ptap.KEY_SPPHONE;
            mKeyCodes[this.statConf] = ptap.KEY_CONF;
            mKeyCodes[this.statFwdDnd] = ptap.KEY_FWDDND;
            mKeyCodes[this.statAutoDial] = ptap.KEY_AUTODIAL;
            mKeyCodes[this.statIntercom] = ptap.KEY_INTERCOM;
            mKeyCodes[this.funcMessage] = ptap.KEY_MESSAGE;
            mKeyCodes[this.funcMessagec] = ptap.KEY_MESSAGE;
            mKeyCodes[this.funcRedial] = ptap.KEY_REDIAL;
            mKeyCodes[this.funcTransfer] = ptap.KEY_TRANSFER;
            mKeyCodes[this.funcTransferc] = ptap.KEY_TRANSFER;
            mKeyCodes[this.funcRecall] = ptap.KEY_RECALL;
            mKeyCodes[this.funcHold] = ptap.KEY_HOLD;
            mKeyCodes[this.statPause] = ptap.KEY_PAUSE;
            mKeyCodes[this.navUp] = ptap.KEY_UP;
            mKeyCodes[this.navRight] = ptap.KEY_RIGHT;
            mKeyCodes[this.navDown] = ptap.KEY_DOWN;
            mKeyCodes[this.navLeft] = ptap.KEY_LEFT;
            mKeyCodes[this.navEnter] = ptap.KEY_ENTER;
            mKeyCodes[this.navCancel] = ptap.KEY_CANCEL;
            mKeyCodes[this.softKey0] = ptap.KEY_SOFT + 0;
            mKeyCodes[this.softKey1] = ptap.KEY_SOFT + 1;
            mKeyCodes[this.softKey2] = ptap.KEY_SOFT + 2;
            mKeyCodes[this.softKey3] = ptap.KEY_SOFT + 3;
            mKeyCodes[this.funcOffHook] = ptap.KEY_OFFHOOK;
            mKeyCodes[this.funcOnHook] = ptap.KEY_ONHOOK;
            //
            // IpptGui
            //
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = kBodyColor;
            this.ClientSize = kNormalLayoutSize;
            this.ContextMenu = this.mContextMenu;
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "IpptGui";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = mLangController.GetItem("main_gui", "X1");
            this.Controls.AddRange(new Control[] { this.indicatorPing, this.userOptions, this.userPaste, this.userRecord, this.diodeMW,
                this.sysToLayoutNormal, this.sysToLayoutCompact, this.sysMinimize, this.sysClose, this.mLcdMatrix, this.phoneHook,
                this.statAutoAns, this.statConf, this.statFwdDnd, this.statIntercom, this.statAutoDial, this.statPause,
                this.softKey0, this.softKey1, this.softKey2, this.softKey3,
                this.funcMessage, this.funcRedial, this.funcTransfer, this.funcRecall, this.funcHold, this.funcSpphone, flexibleKeys,
                this.keyDial1, this.keyDial2, this.keyDial3, this.keyDial4, this.keyDial5, this.keyDial6,
                this.keyDial7, this.keyDial8, this.keyDial9, this.keyDialAsterisk, this.keyDial0, this.keyDialHash,
                this.navUp, this.navLeft, this.navEnter, this.navRight, this.navDown, this.navCancel,
                this.funcOffHook, this.funcOnHook, this.funcMessagec, this.funcTransferc });
            this.Controls.AddRange(compactDial);
            this.ResumeLayout(false);
        }
    }
}
