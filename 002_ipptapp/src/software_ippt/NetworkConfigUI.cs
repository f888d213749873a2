/*
 * Backs a settings dialog covering the network adapter and PBX address, audio devices, tone files,
 * dial-paste number rules, language and the recording folder. Native code fills it through
 * pointer-taking methods such as AddAdapter, AddInputDevice, SetRecorder and GetPhoneStatus;
 * GetPhoneStatus hands its pointers on to Module globals. Input checks work in layers:
 * Events_KeyFilter and Events_KeyPress drop unwanted keystrokes, VerifyControls gates the OK
 * button on the adapter and PBX fields, and check_error_free gates it on a row of unmanaged
 * per-field flags. Dispose releases the unmanaged buffers the form holds before the base form
 * disposes.
 */
using System.Collections;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.VisualC;
using System;

namespace software_ippt
{
	public partial class NetworkConfigUI : Form, IDisposable
	{
		/// <summary>
		/// Disposed and set to null by Dispose.
		/// </summary>
		public VolController mVolController;
		private CLangController mLangController;
		/// <summary>
		/// Set on each key-down by Events_KeyFilter, then read by Events_KeyPress to decide whether
		/// to swallow the character.
		/// </summary>
		private bool InvalidInput;
		private TabPage audio;
		private Regex mValidationRule;
		private string mErrorStringIpFormat;
		/// <summary>
		/// Maps the string form of a tone number (list index plus kToneFirst) to its chosen file
		/// path or TONE_NONE.
		/// </summary>
		private Hashtable ToneDataTable;
		/// <summary>
		/// Placeholder text for a tone with no file. Empty combo text is replaced by it, and while
		/// it is shown the play and stop buttons are disabled.
		/// </summary>
		private string TONE_NONE;
		/// <summary>
		/// Unmanaged struct whose first pointer-sized field holds a separately allocated buffer.
		/// Dispose frees that buffer first, then deletes the struct.
		/// </summary>
		private unsafe DIALCOPYSTRUCT* mDCstruct;
		/// <summary>
		/// Unmanaged per-field validity flags. check_error_free scans the first 12 as bytes, and
		/// the outside-line box uses index 11.
		/// </summary>
		private unsafe bool* mErrorFree;
		private unsafe bool* mDuplicate;
		/// <summary>
		/// Parallel rows: leadingControl[i] pairs with addedControl[i]. enable_dialpaste_control
		/// and check_duplicate_item use indexes 0..9.
		/// </summary>
		private Control[] leadingControl;
		private Control[] addedControl;
		/// <summary>
		/// Pattern used by check_integer_format for the outside-line box.
		/// </summary>
		private Regex mRegex;
		private Timer tmr_RealTimeVolController;
		private GroupBox grpBox_Microphone;
		private Button btn_mic_insc;
		private Button btn_mic_desc;
		private Panel panel3;
		private Label lbl11_mic;
		private Label lbl10_mic;
		private Label lbl12_mic;
		private Label lbl9_mic;
		private Label lbl7_mic;
		private Label lbl6_mic;
		private Label lbl8_mic;
		private Label lbl5_mic;
		private Label lbl3_mic;
		private Label lbl2_mic;
		private Label lbl4_mic;
		private Label lbl1_mic;
		private GroupBox grpBox_AudioDevice;
		private Label label_AudioInput;
		private Label label_AudioOutput;
		private Label label_Ring;
		public ComboBox combo_InputDevices;
		public ComboBox combo_OutputDevices;
		public ComboBox combo_RingDevices;
		public unsafe CRecorder* mRecorder;
		public unsafe ushort** mInputDevices;
		public unsafe ushort** mOutputDevices;
		private TabPage dialpaste;
		private TabPage recording;
		private GroupBox grpRecord;
		private GroupBox grpFolder;
		private TextBox txtRecorderPath;
		private Button btnBrowseRecording;
		private Label lblFolder;
		private GroupBox grpIPExtMenu;
		public CheckBox chkIPExtMenu;
		private GroupBox grpMinimize;
		public RadioButton rdoTaskbar;
		public RadioButton rdoSystemTray;
		private RadioButton rdoLang;
		private RadioButton rdoLangAdd;
		private GroupBox grpPicDisplay;
		private Label lblPicDesc;
		private ComboBox cboPicLang;
		private Label lblPicLang;
		private Label lblPicNote;
		private CheckBox chkAutoRecord;
		private GroupBox grpBox_VolControl;
		private GroupBox grpBox_Ringtone;
		private Button btn_ToneFileBrowse;
		private Button btn_PlayToneFile;
		private Label lbl_ToneFile;
		private ListBox lst_Tone;
		private Label lbl_Tone;
		public CheckBox chk_Ping;
		public ComboBox cbo_PingValue;
		private ComboBox combo_ToneFile;
		private Button btn_StopToneFile;
		private GroupBox grpDPSetting;
		private CheckBox chkbox_autoDial;
		private Label lbl_mindigits;
		private NumericUpDown numeric_minDigits;
		private Label lbl_outsideLine;
		private TextBox txtbox_outsideLine;
		private CheckBox chkbox_removeZero;
		private GroupBox grpTNMTable;
		private Label lbl_No;
		private Label lbl_Leading;
		private Label lbl_Added;
		private Label lbl_No1;
		private TextBox txtbox_LD1;
		private TextBox txtbox_AN1;
		private TextBox txtbox_LD2;
		private Label lbl_No2;
		private TextBox textBox1;
		private TextBox txtbox_LD3;
		private Label lbl_No3;
		private TextBox txtbox_LD4;
		private Label lbl_No4;
		private TextBox txtbox_LD5;
		private Label lbl_No5;
		private TextBox txtbox_LD6;
		private Label lbl_No6;
		private TextBox txtbox_LD7;
		private Label lbl_No7;
		private TextBox txtbox_LD8;
		private Label lbl_No8;
		private TextBox txtbox_LD9;
		private Label lbl_No9;
		private TextBox txtbox_LD10;
		private Label lbl_No10;
		private Label lbl_No0;
		private Label lbl_OtherDigits;
		private TextBox txtbox_otherDigits;
		private ErrorProvider errorProvider;
		private TextBox txtbox_AN10;
		private TextBox txtbox_AN9;
		private TextBox txtbox_AN8;
		private TextBox txtbox_AN7;
		private TextBox txtbox_AN6;
		private TextBox txtbox_AN5;
		private TextBox txtbox_AN4;
		private TextBox txtbox_AN3;
		private TextBox txtbox_AN2;
		private GroupBox grpNotice;
		private Label labelNotice1;
		private GroupBox grpVersion;
		private Label lblVer1;
		private bool mAudioDeviceAvailable;
		private Label label_AdapterInfo;
		public ComboBox combo_Adapters;
		private GroupBox grpLocal;
		private GroupBox grpPbx;
		private Label label_PbxInfo;
		public TextBox text_Pbx;
		private Button button_Ok;
		private Button button_Cancel;
		private TabControl tabControl1;
		private TabPage network;
		private GroupBox network_status;
		private GroupBox ping_duration;
		private Label level1;
		private Label level2;
		private Label level3;
		private Label level4;
		private Label level5;
		private Label level5_v;
		private Label level3_v;
		private Label level4_v;
		private Label level2_v;
		private Label level1_v;
		private TabPage license;
		private GroupBox grpLicense;
		private Label lblLic1;
		private Button btnRegister;
		public RadioButton rdoBalloon;
		public RadioButton rdoPopup;
		private GroupBox grpDisplay;
		private Button btnBrowseLanguage;
		private ComboBox cboLanguage;
		private FolderBrowserDialog fdRecording;
		private TextBox txtLangPath;
		private TabPage display;
		private Label labelPingTable;
		private GroupBox grpPopup;
		private Label level6_v;
		private Label level6;
		private IContainer components;

		/// <summary>
		/// A null pointer is ignored, keeping whatever recorder was set before.
		/// </summary>
		public unsafe void SetRecorder(CRecorder* in_ptr)
		{
			if(null != in_ptr){
				mRecorder = in_ptr;
			}	
		}
		
		public unsafe void GetPhoneStatus( TONE_TABLE* TT ,int* SP_Status,bool* refPhoneHook,int* refAudioState,int* refNavState ,int* refProgramMode)
		{
			// Stores the six pointers into Module globals, not the values behind them, and only
			// when all six are non-null; otherwise no global changes. Later reads through Module
			// therefore see whatever the caller writes at those addresses.
			if(	(null != TT) 	&& 
				(null != SP_Status) &&
				(null != refPhoneHook) &&
				(null != refAudioState) &&
				(null != refNavState) &&
				(null != refProgramMode)
			)
			{
				Module.toneTable = TT;
				Module.inner_sp_status = SP_Status;
				Module.phoneHook = refPhoneHook;
				Module.audioState = refAudioState;
				Module.navState = refNavState;
				Module.programMode = refProgramMode;
			}
		}

		protected unsafe override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			if(null != mVolController)
			{
				mVolController.Dispose();
				mVolController = null;
			}
			// The inner buffer must be freed before the struct is deleted, because its pointer
			// cannot be read afterwards. Each pointer is nulled once released, so a second Dispose
			// call skips it.
			if(null != mDCstruct && null != *(void**)mDCstruct)
			{
				Module.free(*(void**)mDCstruct);
				*(void**)mDCstruct = null;
			}
			if(null != mDCstruct)
			{
				Module.@delete(mDCstruct);
				mDCstruct = null;
			}
			if(null != mErrorFree)
			{
				Module.free(mErrorFree);
				mErrorFree = null;
			}
			if(null != mDuplicate)
			{
				Module.free(mDuplicate);
				mDuplicate = null;
			}
			if(null != leadingControl)
			{
				leadingControl = null;
			}
			if(null != addedControl)
			{
				addedControl = null;
			}
			base.Dispose(disposing);
		}
		// Added 2012.08.24 MOD for 'Audio Local Setting' to what A company offer. Start.
		private Label[] lbl_hs_set;
		/// <summary>
		/// Sized to the level ranges: 4 handset and 12 speaker labels match the levels
		/// IncomingVolumeAmplifier accepts. Only the mic labels are filled, in
		/// VolControlInitialize.
		/// </summary>
		private Label[] lbl_sp_set;
		private Label[] lbl_mic_set;
		
		private void VolControlInitialize()
		{
			// Must run after the designer has created lbl1_mic..lbl12_mic and the arrow buttons,
			// since it copies those references; index 0 holds lbl1_mic.
			lbl_hs_set = new Label[4];
			lbl_sp_set = new Label[12];
			lbl_mic_set = new Label[12];
			btn_mic_desc.Text = "◄";
			btn_mic_insc.Text = "►";
			lbl_mic_set[0] = this.lbl1_mic;
			lbl_mic_set[1] = this.lbl2_mic;
			lbl_mic_set[2] = this.lbl3_mic;
			lbl_mic_set[3] = this.lbl4_mic;
			lbl_mic_set[4] = this.lbl5_mic;
			lbl_mic_set[5] = this.lbl6_mic;
			lbl_mic_set[6] = this.lbl7_mic;
			lbl_mic_set[7] = this.lbl8_mic;
			lbl_mic_set[8] = this.lbl9_mic;
			lbl_mic_set[9] = this.lbl10_mic;
			lbl_mic_set[10] = this.lbl11_mic;
			lbl_mic_set[11] = this.lbl12_mic;
		}
		
		/// <summary>
		/// Empties the list so a fresh run of AddAdapter calls does not append to old entries.
		/// </summary>
		public void ClearAdapters()
		{
			this.combo_Adapters.Items.Clear();
		}
		
		/// <summary>
		/// Reads a null-terminated 8-bit string in the system default code page. If several calls
		/// pass isActive, the last one added stays selected.
		/// </summary>
		public unsafe void AddAdapter(sbyte* _adapterName, [MarshalAs(UnmanagedType.U1)] bool isActive)
		{
			this.combo_Adapters.Items.Add(new string(_adapterName));
			
			if(isActive)
			{
				// if true, set active selection for adapters
				this.combo_Adapters.SelectedIndex = this.combo_Adapters.Items.Count - 1;
			}	
		}
		
		/// <summary>
		/// The name is read as a null-terminated UTF-16 string, and isActive selects the newly
		/// added entry as in AddAdapter.
		/// </summary>
		public unsafe void AddInputDevice(ushort* _deviceName, [MarshalAs(UnmanagedType.U1)] bool isActive)
		{			
			this.combo_InputDevices.Items.Add(new string((char*)_deviceName));
			
			if(isActive)
			{
				// if true, set active selection for devices
				this.combo_InputDevices.SelectedIndex = this.combo_InputDevices.Items.Count - 1;
			}	
		}
		
		public unsafe void AddOutputDevice(ushort* _deviceName, [MarshalAs(UnmanagedType.U1)] bool isActive)
		{			
			this.combo_OutputDevices.Items.Add(new string((char*)_deviceName));
			
			if(isActive)
			{
				// if true, set active selection for devices
				this.combo_OutputDevices.SelectedIndex = this.combo_OutputDevices.Items.Count - 1;
			}	
		}
		
		public unsafe void AddRingDevice(ushort* _deviceName, [MarshalAs(UnmanagedType.U1)] bool isActive)
		{			
			this.combo_RingDevices.Items.Add(new string((char*)_deviceName));
			
			if(isActive)
			{
				// if true, set active selection for devices
				this.combo_RingDevices.SelectedIndex = this.combo_RingDevices.Items.Count - 1;
			}	
		}
		
		
		
		// Added 2012.08.24 MOD for 'Audio Local Setting' to what A company offer.. End.
		
		private void Events_External(object sender, EventArgs e) 
		{
			this.VerifyControls();
		}
		
		private void Events_KeyFilter(object sender, KeyEventArgs e) 
		{
			// Lets through Ctrl combinations, unshifted top-row digits, keypad digits and period,
			// Delete, Backspace, unshifted period and the four arrow keys. Any other key sets
			// InvalidInput.
			this.InvalidInput = false;
			if (!e.Control) 
			{
				int key = (int)e.KeyCode;
				if (((key < (int)Keys.D0) 
					|| (key > (int)Keys.D9)) 
					|| e.Shift) 
				{
					if (((key < (int)Keys.NumPad0) 
						|| (key > (int)Keys.NumPad9)) &&	// Number Pad numbers
						((key != (int)Keys.Delete) &&	// Delete
						(key != (int)Keys.Back) &&		// Backspace
						(key != (int)Keys.Decimal)))		// Number Pad period
					{
						if (((key == (int)Keys.OemPeriod) 
							&& !e.Shift)) 
						{
							return;
						}
						if ((key < (int)Keys.Left) || (key > (int)Keys.Down)) 
						{
							// Left Arrow, Up Arrow, Right Arrow, Down Arrow
							this.InvalidInput = true;
						}
					}
				}
			}
		}
		
		private void Events_KeyPress(object sender, KeyPressEventArgs e) 
		{
			// KeyPress follows the key-down for the same key, so the flag set in Events_KeyFilter
			// decides whether this character is suppressed.
			if (this.InvalidInput) 
			{
				e.Handled = true;
			}
		}
		
		private void VerifyControls() 
		{
			// OK is enabled only when an adapter is selected and text_Pbx is non-empty and matches
			// mValidationRule. An empty box disables OK without setting an error. A failed match
			// also shows mErrorStringIpFormat beside the box.
			bool EnabledStatus = true;
			if (this.combo_Adapters.SelectedIndex < 0)
			{
				EnabledStatus = false;	
			}
			if(((this.text_Pbx.Text != null) 
				&& (this.text_Pbx.Text != string.Empty)) 
				&& (this.text_Pbx.Text.Length > 0)) 
			{
				Match _match = this.mValidationRule.Match(this.text_Pbx.Text);
				
				if(!_match.Success) {
					EnabledStatus = _match.Success;
					this.errorProvider.SetError(this.text_Pbx, this.mErrorStringIpFormat);
				}
				else {
					this.errorProvider.SetError(this.text_Pbx, string.Empty);
				}
			}
			else 
			{
				EnabledStatus = false;
			}
			this.button_Ok.Enabled = EnabledStatus;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		private bool VerifyPath(string in_path)
		{
			// Expects a non-null path. An empty path or a missing file returns false before
			// InitializeTest runs.
			if( ( in_path != string.Empty ) &&
			  (in_path.Length > 0) )
			{
				if( System.IO.File.Exists(in_path) )
				{
					return this.mLangController.InitializeTest(in_path);
				}
			}
			return false;
		}
		
		private void Events_Register(object sender, EventArgs e) 
		{
			TrialInfo _TrialInfo = new TrialInfo();
			_TrialInfo.InitializeLanguageSet(mLangController);
			_TrialInfo.ShowRegistration();
		}

		private void btnBrowseRecording_Click(object sender, EventArgs e) 
		{
			// Seeds the dialog with the current text. On cancel the text box is left as it was.
			fdRecording.SelectedPath = this.txtRecorderPath.Text;
			
			if(fdRecording.ShowDialog() == DialogResult.OK) 
			{
				try
				{
					this.txtRecorderPath.Text = fdRecording.SelectedPath;
				}
				catch(Exception)
				{
					this.txtRecorderPath.Text = "";
				}
			}
		}

		private void cboLanguage_SelectedIndexChanged(object sender, EventArgs e) 
		{			
			// The last combo entry stands for a user-supplied language file. Choosing it switches
			// to the path box and browse button and locks the combo; any other entry switches back
			// to the list.
			if(this.cboLanguage.SelectedIndex == (this.cboLanguage.Items.Count - 1))
			{
				this.txtLangPath.Enabled = true;
				this.btnBrowseLanguage.Enabled = true;
				this.rdoLang.Checked = false;
				this.rdoLangAdd.Checked = true;
				this.cboLanguage.Enabled = false;
			}
			else
			{
				this.txtLangPath.Enabled = false;
				this.btnBrowseLanguage.Enabled = false;
				this.rdoLang.Checked = true;
				this.rdoLangAdd.Checked = false;
			}
		}

		private void btnBrowseLanguage_Click(object sender, EventArgs e) 
		{
			OpenFileDialog dialog = new OpenFileDialog();

			dialog.DefaultExt = "lang";
			dialog.Filter = "Language files (*.lang)|*.lang";
			dialog.FilterIndex = 1;
			dialog.CheckFileExists = true;
			dialog.RestoreDirectory = true;
			dialog.InitialDirectory = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "language");
			
			if(dialog.ShowDialog() == DialogResult.OK) 
			{
				// Only a file that InitializeTest accepts is copied into txtLangPath. Otherwise a
				// localized warning is shown and the previous path stays.
				if(mLangController.InitializeTest(dialog.FileName) == true)
				{
					this.txtLangPath.Text = dialog.FileName;
				}
				else
				{
					MessageBox.Show(this, this.mLangController.GetItem("main_gui", "J20"), this.mLangController.GetItem("main_gui", "J3"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
		}

		private void display_Click(object sender, EventArgs e) 
		{
		}
		
		
		/// <summary>
		/// Applies the same state whether the button became checked or unchecked.
		/// </summary>
		private void rdoLang_CheckedChanged(object sender, EventArgs e) 
		{
			this.txtLangPath.Enabled = false;
			this.btnBrowseLanguage.Enabled = false;
			this.cboLanguage.Enabled = true;
		}

		
		private void rdoLangAdd_CheckedChanged(object sender, EventArgs e) 
		{
			this.txtLangPath.Enabled = true;
			this.btnBrowseLanguage.Enabled = true;
			this.cboLanguage.Enabled = false;
		}
		
		private void btn_ToneFileBrowse_Click(object sender, System.EventArgs e) 
		{
			OpenFileDialog dialog = new OpenFileDialog();
			
			dialog.DefaultExt = "wav";
			dialog.Filter = "WAV files (*.wav)|*.wav";
			dialog.FilterIndex = 1;
			dialog.CheckFileExists = true;
			dialog.RestoreDirectory = true;
			dialog.InitialDirectory = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "audio");

			if(dialog.ShowDialog() == DialogResult.OK) 
			{
				// The chosen file is stored for the selected tone at once, not only when the combo
				// loses focus.
				combo_ToneFile.Text = dialog.FileName;
				combo_ToneFile_Assign();
			}
		}
		
		private void chk_Ping_CheckedChanged(object sender, EventArgs e) 
		{		
			// Enabled is set first so the checks below see the new state. Enabling with no
			// selection picks the first value, and unchecking clears the selection to -1.
			cbo_PingValue.Enabled = chk_Ping.Checked ;
			
			if(cbo_PingValue.Enabled && cbo_PingValue.SelectedIndex == -1)
			{
				cbo_PingValue.SelectedIndex = 0;
			}
			
			if(!chk_Ping.Checked)
			{
				cbo_PingValue.SelectedIndex = -1;
			}
		}
		
		private void combo_ToneFile_Leave(object sender, System.EventArgs e) 
		{
			combo_ToneFile_Assign();
		}
		
		private void combo_ToneFile_Assign()
		{			
			// The key is the decimal string of the list index plus kToneFirst.
			// lst_Tone_SelectedValueChanged builds it the same way, so both reach the same entry,
			// and an existing entry is overwritten.
			string toneTableKey = System.Convert.ToString( lst_Tone.SelectedIndex + kToneFirst); 
			this.ToneDataTable[toneTableKey] = combo_ToneFile.Text;
			
			combo_ToneFile_PlayToneBtnCheck();
		}
		
		private void lst_Tone_SelectedValueChanged(object sender, System.EventArgs e) 
		{
			// A tone with no entry gives null from the Hashtable, which Convert.ToString turns
			// into an empty string.
			string toneTableKey = System.Convert.ToString( lst_Tone.SelectedIndex + kToneFirst); 
			combo_ToneFile.Text = System.Convert.ToString( this.ToneDataTable[toneTableKey] );	
			
			this.combo_ToneFile.Enabled = true;
			this.btn_ToneFileBrowse.Enabled = true;
			this.btn_PlayToneFile.Enabled	= true;
			this.btn_StopToneFile.Enabled	= true;
			
			combo_ToneFile_PlayToneBtnCheck();
		}
		
		private void combo_ToneFile_PlayToneBtnCheck()
		{			
			if(combo_ToneFile.Text.Equals(this.TONE_NONE) == true)
			{			
				this.btn_PlayToneFile.Enabled = false;
				this.btn_StopToneFile.Enabled = false;
			}
			else
			{
				this.btn_PlayToneFile.Enabled = true;
				this.btn_StopToneFile.Enabled = true;
			}
		}
		
		private void combo_ToneFile_TextChanged(object sender, System.EventArgs e) 
		{
			// When this runs from TextChanged, assigning TONE_NONE raises it again. That second
			// pass sees non-empty text, so nothing repeats.
			if(combo_ToneFile.Text.Length == 0)
			{
				combo_ToneFile.Text = this.TONE_NONE;
			}
			combo_ToneFile_PlayToneBtnCheck();
		}
		
		private unsafe void btn_StopToneFile_Click(object sender, System.EventArgs e) 
		{			
			// A null sound name makes sndPlaySound stop whatever sound is playing.
			Module.sndPlaySoundA((sbyte*)0, SND_ASYNC);
		}
		
		private void NetworkConfigUI_Closed(object sender, EventArgs e)
		{
			// Reuses the stop handler so a tone started in this dialog stops when it closes.
			this.btn_StopToneFile_Click(sender, e);
		}
		
		private void dp_setting_Changed(object sender, EventArgs e)
		{
			// Handles two senders. The auto-dial box toggles the whole dial-paste section, and the
			// outside-line box is checked with check_integer_format. An empty outside-line box
			// counts as valid and sets flag 11 to true.
			if(sender.Equals(this.chkbox_autoDial) == true)
			{
				this.enable_dialpaste_control(this.chkbox_autoDial.Checked);
				
			}
			else if(sender.Equals(this.txtbox_outsideLine) ==  true)
			{
				bool isInteger = this.check_integer_format(this.txtbox_outsideLine.Text);

				if((isInteger == false) && (this.txtbox_outsideLine.Text.Length > 0))
				{
					this.errorProvider.SetError(this.txtbox_outsideLine, this.returnMessage(16));
					this.check_error_free(false, 11);
				}
				else
				{
					this.errorProvider.SetError(this.txtbox_outsideLine, this.returnMessage(0));
					this.check_error_free(true, 11);
				}
			}
		}
		private void text_SelectAll(object sender, EventArgs e)
		{
		  // Selects all text only in an enabled box that has text. sender must be a TextBox for
		  // the cast.
		  const bool IsSelectAble = true;
		  TextBox senderTextBox = (TextBox)sender;
		  
		  
		  if((senderTextBox != null) && (senderTextBox.Text.Length > 0) && (senderTextBox.Enabled == IsSelectAble))
		  {
			  senderTextBox.SelectAll();
		 }
		}
		private void text_SelectAllClick(object sender, MouseEventArgs e)
		{
		  // text_SelectAll does not use its EventArgs, so null is passed.
		  this.text_SelectAll(sender, null);
		}
		/// <summary>
		/// inItemNo must lie in 0..11 to fall within the scanned flags. A true state re-enables OK
		/// only if all 12 flags, read as bytes, are non-zero; for example, check_error_free(true,
		/// 11) while flag 3 is still false leaves OK disabled. A false state disables OK at once
		/// without scanning.
		/// </summary>
		private unsafe void check_error_free([MarshalAs(UnmanagedType.U1)] bool inState, int inItemNo)
		{
			*(this.mErrorFree + inItemNo) = inState;

			if(inState == true)
			{
				for(int i = 0; i < 12; i++)
				{
					if(*(((byte*)mErrorFree) + i)== 0)
					{
						this.button_Ok.Enabled = false;
						return;
					}
				}

				this.button_Ok.Enabled = true;
			}
			else
			{
				this.button_Ok.Enabled = false;
			}
		}
		private void enable_dialpaste_control([MarshalAs(UnmanagedType.U1)] bool inMode)
		{
			// Each leading box follows inMode, but its added-number box is enabled only when the
			// mode is on and that leading box has text. Turning the mode off disables every row
			// and the four shared controls below.
			for(int i = 0; i < 10; i++)
			{
				this.leadingControl[i].Enabled = inMode;

				if((inMode == true) && (this.leadingControl[i].Text.Length > 0))
				{
					this.addedControl[i].Enabled = inMode;
				}
				else
				{
					this.addedControl[i].Enabled = false;
				}
			}
			this.txtbox_otherDigits.Enabled = inMode;
			this.txtbox_outsideLine.Enabled = inMode;
			this.numeric_minDigits.Enabled  = inMode;
			this.chkbox_removeZero.Enabled	= inMode;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		private bool check_integer_format(string inText)
		{
			// Regex.Match succeeds if the pattern occurs anywhere in the text, unless the pattern
			// itself is anchored.
			return this.mRegex.Match(inText).Success;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		private bool check_duplicate_item(int itemNo)
		{
			// Returns true as soon as another of the 10 leading boxes holds exactly the same text,
			// compared ordinally and case-sensitively. Two empty boxes also count as equal.
			for(int i = 0; i < 10; i++)
			{
				if(i != itemNo)
				{
					if(this.leadingControl[itemNo].Text.Equals(this.leadingControl[i].Text))
						{ return true; }
				}
			}
			return false;
		}
	}
}
