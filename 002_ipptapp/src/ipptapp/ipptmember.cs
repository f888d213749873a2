/*
 * Declares the shared state of the phone window form. This covers unmanaged engine handles and
 * pointers, the timers that drive ping, state, key-block and call-state updates, and flags that
 * handlers check before acting. It also holds the layout resources and every on-screen control.
 * Several flags are static, so they are shared across all instances and are visible to static
 * members such as GetInstance.
 */
using System;
using System.Threading;
using System.IO.Ports;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Timers;

using IpptCtrl;
using IpptCtrl.FlexibleKey;
using IpptCtrl.Buttons;
using IpptCtrl.Display;
using ipptext;


namespace software_ippt
{
	partial class IpptGui
	{
        //! Notification balloon
        public unsafe notifyBalloon* mSoftPhoneIcon;
        /// <summary>
        /// Window handle given to InitNotifyBalloon in RunOnce; mSoftPhoneIcon may stay null if
        /// allocating the balloon failed.
        /// </summary>
        public unsafe HWND__* notifyBalloonHWND;

        //! Engine
        protected unsafe HINSTANCE__* mhDll;
        protected unsafe void* mPlaybackHandle;
        protected UInt32 mPlaybackID;
        protected static bool mIsEngineReady;
        /// <summary>
        /// Once set, cb_func_state_led ignores engine LED callbacks, and the input handlers and
        /// ping refresh return without acting.
        /// </summary>
        protected bool mIsReadyToShutdown;
        protected bool mIsCallInProgress;

        //! UI and feature handlers
        protected System.Timers.Timer mDcTimer;
        protected System.Timers.Timer mWatchTimer;
        /// <summary>
        /// Windows Forms timer that SyncThreadFunction restarts by toggling Enabled.
        /// </summary>
        protected System.Windows.Forms.Timer mStateTimer;

        //! Status variable
        protected Boolean mFirstRun;
        protected Boolean mBootPhase;

        //! Display position
        protected Point mPrevLocation;
        protected Point mPrevLocation_posi;

        //! Notice status
        protected bool mStartVisible;

        //! Disconnection
        protected static bool mDc;
        /// <summary>
        /// Together with mDc and mIsReadyToShutdown, this makes click, key and ping handlers skip
        /// their work while the connection is changing.
        /// </summary>
        protected bool mConnecting;
        protected static bool mClose;

        protected static bool closeWindowFlg;
        protected static bool DailPastWindowFlg;
        protected static bool RecodingWindowFlg;
        protected bool mDisconnected;

        //! Server
        protected UInt32 mPbxIp;
        protected bool mPingEnabled;
        protected System.Timers.Timer mDtmTimer;
        protected System.Timers.Timer mPingTimer;
        protected System.Windows.Forms.Timer mCallStateTimer;
        protected System.Windows.Forms.Timer mExpiryTimer;
        /// <summary>
        /// Ping agent read on each PingTimerTick to get the current value, level and tooltip text.
        /// </summary>
        private unsafe CPingAgent *mPing;

        //! Others
        private bool muteFlag;
        private unsafe CPingAgent *mWatchTimerPing;

        protected QuickDialUI mQuickDial;
        protected CLangController mLangController;
        protected static CLangController mProcLangController;
        protected static System.Threading.Thread mExpanderThred;

        protected bool mDtmEnabled;
        protected LoggingUI mLogging;
        protected PasteDial mPasteDial;
        /// <summary>
        /// Static self reference returned by GetInstance; it is null until assigned.
        /// </summary>
        protected static IpptGui mpSelf = null;
        protected static bool mSendProcSem = false;
        protected static UInt32 mAudioStartStatus = 0;
        protected static Int32 mStartInfoMassageTime;

        protected unsafe CNavState* mLcdNavigation;
        //! navigate state

        protected sbyte mLcdCursor;
        //! lcd courser
        protected unsafe sbyte *mLcdDigits;
        //! lcd digits

        //! Recorder
        private int mRecordingMode;
        private unsafe CRecorder* mRecorder;
        private Boolean mSendBeepEnabled;

        private unsafe SByte* mRecNotification;
        private int mRecNotificationLen;

        private Int32 mRecCount;
        private unsafe SByte* mRecFilename;
        private unsafe SByte* mRecFolder;
        private unsafe SByte* mDefaultFolder;
        /// <summary>
        /// Set by UpdateFeatureHandlers: true only when bit 0x00008000 is clear and bit 0x00000001
        /// is also clear.
        /// </summary>
        private bool mIsTrialLicense;

        private Boolean mRecDisabled;
        private Boolean mRecForceStop;
        private Boolean mAutoRecDisabled;
        private Boolean mRecFileGenerated;
        /// <summary>
        /// True only while the click-limit dialog is open for a click that came from the hook
        /// control.
        /// </summary>
        private Boolean mHookBlocked;
        private Int32 mRecordingTrigger;

        private unsafe CParamConfig* mParamConfig;

        private Boolean mIsPopUpOrBalloon;

        private Boolean mIsMinimize;
        private unsafe HMENU__* hMenu;

        private Boolean mIsConfigOpen;

        protected unsafe CDtmState *mDtmStatus;

        protected CLinekeySerializer mSerializer;

        private static bool mIsExit;

        //! LCD
        private LcdCaptureComponent mlcdCapture;

        //! Paste
        private bool mIsDialPasteShow;

        //! Feature controller
        private Int32 mFeatureBits;

        /// <summary>
        /// Click counter, saturating at 27; the warning starts once it exceeds 20.
        /// </summary>
        private Int32 mClickCount;

        //! PBX detecting
        private Int32 mPbxType;
        private Boolean mIsCodecKnown;
        private String mCodecString;
        private Int32 mLastRtt;
        VolController mVolController;
        //! Status
        private Boolean mIsBalloonShow;

        private Boolean mRecording_Mute;

        /// <summary>
        /// While true, Events_CommonKeyPress ignores all keys; mKeyBlockTimer clears it with a
        /// single tick.
        /// </summary>
        private Boolean mKeyBlock;
        private System.Timers.Timer mKeyBlockTimer;
        private Thread mdeviceChangedThread;
        private static Boolean mdeviceChanged;

        private Boolean mHeadSetMode;

        //! Engine status
        private Boolean mEngineInitialize;
	private Boolean mReconnect;

        private Boolean mTypeFault;
        /// <summary>
        /// Selects which background, region, control set and LCD row count the refresh and layout
        /// methods apply.
        /// </summary>
        private Boolean mNormalLayout;

        // for GUI2 Phase 1
        private Int32   mGuiMode;
        private unsafe HWND__* hWndGUI2;
        private unsafe void* mGUI2Handle;

        private static Boolean mProcComNortifReady;
        private static Boolean mInitRecv;
        private static Int32 mInitWaitCnt;
        private static Boolean mGuiLangChg;

        // for GUI2 Phase 2
        private static Int32    mGUI2WindowEvent;
        private static Int32    mKeepAliveSCount;
        private static Int32    mKeepAliveRCount;

        private String mNormalLangIndex;
        private Int32 mTelPicLang;
        /// <summary>
        /// Window shapes and backgrounds for each layout. Regions are cloned when applied, and a
        /// null value leaves the current setting in place.
        /// </summary>
        private Region mNormalLayoutRegion;
        private Region mCompactLayoutRegion;
        private Image mNormalLayoutBackground;
        private Image mCompactLayoutBackground;

        /// <summary>
        /// When true, the next key press is consumed only to clear this flag.
        /// </summary>
        private Boolean mAnyKeyAnswer;
        private Boolean mPhoneRing;

        private Boolean mv4dbgFlg;

        //! Option button
        private static RoundButtonMini mProcComOptionKey;
        private static SystemClose mProcComClose;
        private static Boolean DSSLabelFlg;
        private static Int32 DSSEditDelFlg;
        private static Int32 DSSKey;

        private static Int32 mNaviSendCnt;
        private static Int32 mNaviUseFlg;
        private static Boolean mExpanderHookFlg;
        private static Int32 mNaviMode;
        private static Int32 mNaviNextData;
        private static Int32 mNaviNextDataDown;
        private static Int32 mNaviEnter;
        private static Int32 mNaviState;
        private static Int32 mNaviDataReturnflg;
        private static Thread Navi_thread;

        private Boolean mbProcReconnectDcTimerTick;
        private Boolean mbProcOnStateTriggered;

        //! LCD
        private LcdMatrix mLcdMatrix;

        //! Control buttons
        private RoundButtonMini userOptions;
        private RectButtonDial1 keyDial1;
        private RectButtonDial2 keyDial2;
        private RectButtonDial3 keyDial3;
        private RectButtonDial4 keyDial4;
        private RectButtonDial5 keyDial5;
        private RectButtonDial6 keyDial6;
        private RectButtonDial7 keyDial7;
        private RectButtonDial8 keyDial8;
        private RectButtonDial9 keyDial9;
        private RectButtonDialAsterisk keyDialAsterisk;
        private RectButtonDial0 keyDial0;
        private RectButtonDialHash keyDialHash;
        private RectButtonLamp diodeMW;
        private RectButtonEx funcMessage;
        private RectButton funcRedial;
        private RectButton funcTransfer;
        private RectButton funcRecall;
        private RectButton funcHold;
        private RectButtonEx funcSpphone;
        private RoundButtonEx statConf;
        private RoundButtonEx statFwdDnd;
        private RoundButtonEx statIntercom;
        private RoundButtonEx statAutoAns;
        private RoundButtonEx statAutoDial;
        private RoundButton statPause;
        private NavKeyNorth navUp;
        private NavKeyEast navRight;
        private NavKeySouth navDown;
        private NavKeyWest navLeft;
        private NavEnter navEnter;
        private NavCancel navCancel;
        private RectButtonThin softKey0;
        private RectButtonThin softKey1;
        private RectButtonThin softKey2;
        private RectButtonThin softKey3;
        /// <summary>
        /// Static flexible-key group; its MaxKeyCount bounds the indices accepted by
        /// GetLineControlKey.
        /// </summary>
        private static FKeyGroup flexibleKeys;
        private HookHandle phoneHook;
        private PingLevel indicatorPing;
        private RoundButtonMini userPaste;
        private SystemMinimize sysMinimize;
        private SystemClose sysClose;
        private RectButtonEx userRecord;
        private StandardButton sysToLayoutNormal;
        private StandardButton sysToLayoutCompact;
        /// <summary>
        /// Compact-layout dial keys, shown only by CompactLayout and hidden by NormalLayout in
        /// place of the full-size keyDial controls.
        /// </summary>
        private StandardButton keyDial1c;
        private StandardButton keyDial2c;
        private StandardButton keyDial3c;
        private StandardButton keyDial4c;
        private StandardButton keyDial5c;
        private StandardButton keyDial6c;
        private StandardButton keyDial7c;
        private StandardButton keyDial8c;
        private StandardButton keyDial9c;
        private StandardButton keyDial0c;
        private StandardButton keyDialAsteriskc;
        private StandardButton keyDialHashc;
        private StandardButton funcTransferc;
        private MultiStateButton funcMessagec;
        private StandardButton funcOnHook;
        private StandardButton funcOffHook;

        //! Context menu
        private ContextMenu mContextMenu;
        private MenuItem mContext_Settings;
        private ToolTip mTooltip;

        private MenuItem mContext_Reconnect;
        private System.ComponentModel.IContainer components;
    }
}
