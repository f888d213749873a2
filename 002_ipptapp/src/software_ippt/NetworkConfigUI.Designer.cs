using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using IpptTools;

namespace software_ippt
{
	public partial class NetworkConfigUI
	{
		//! Ring tones in the list; their tone table keys are kToneFirst + index
		private const int kToneCount = 8;
		private const int kToneFirst = 20;
		//! Microphone levels 0..12 (VolController)
		private const int kMicLevelMax = 12;
		//! winmm sndPlaySound flags
		private const uint SND_ASYNC = 0x0001;
		private const uint SND_NODEFAULT = 0x0002;

		//! The caller hands over its volume controller (mVolController) before showing the dialog
		public unsafe NetworkConfigUI(CLangController in_langController)
		{
			//! Dial copy block: Dispose frees its data (first field) and the block
			mDCstruct = (DIALCOPYSTRUCT*)Module.@new((uint)sizeof(DIALCOPYSTRUCT));
			mLangController = in_langController;
			InitializeComponent();
			VolControlInitialize();

			mValidationRule = new Regex(@"^((25[0-5]|2[0-4][0-9]|1[0-9][0-9]|[1-9]?[0-9])\.){3}(25[0-5]|2[0-4][0-9]|1[0-9][0-9]|[1-9]?[0-9])$");
			mRegex = new Regex(@"^[0-9]+$");
			mErrorStringIpFormat = mLangController.GetItem("main_gui", "N1");
			ToneDataTable = new Hashtable();
			TONE_NONE = "(None)";
			//! Error state of the 12 dial paste items: rows 0..9, other digits 10, outside line 11
			mErrorFree = (bool*)Module.@new(12u);
			for (int i = 0; i < 12; i++)
			{
				mErrorFree[i] = true;
			}
			leadingControl = new Control[] { txtbox_LD1, txtbox_LD2, txtbox_LD3, txtbox_LD4, txtbox_LD5, txtbox_LD6, txtbox_LD7, txtbox_LD8, txtbox_LD9, txtbox_LD10 };
			addedControl = new Control[] { txtbox_AN1, txtbox_AN2, txtbox_AN3, txtbox_AN4, txtbox_AN5, txtbox_AN6, txtbox_AN7, txtbox_AN8, txtbox_AN9, txtbox_AN10 };

			LoadValues();
		}

		#region Designer
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tabControl1 = new TabControl();
			this.network = new TabPage();
			this.audio = new TabPage();
			this.dialpaste = new TabPage();
			this.recording = new TabPage();
			this.display = new TabPage();
			this.license = new TabPage();
			this.button_Ok = new Button();
			this.button_Cancel = new Button();
			this.errorProvider = new ErrorProvider(this.components);
			this.tmr_RealTimeVolController = new Timer(this.components);
			this.fdRecording = new FolderBrowserDialog();
			// network
			this.grpLocal = new GroupBox();
			this.label_AdapterInfo = new Label();
			this.combo_Adapters = new ComboBox();
			this.grpPbx = new GroupBox();
			this.label_PbxInfo = new Label();
			this.text_Pbx = new TextBox();
			this.network_status = new GroupBox();
			this.chk_Ping = new CheckBox();
			this.cbo_PingValue = new ComboBox();
			this.labelPingTable = new Label();
			this.ping_duration = new GroupBox();
			this.level1 = new Label();
			this.level2 = new Label();
			this.level3 = new Label();
			this.level4 = new Label();
			this.level5 = new Label();
			this.level6 = new Label();
			this.level1_v = new Label();
			this.level2_v = new Label();
			this.level3_v = new Label();
			this.level4_v = new Label();
			this.level5_v = new Label();
			this.level6_v = new Label();
			// audio
			this.grpBox_AudioDevice = new GroupBox();
			this.label_AudioInput = new Label();
			this.label_AudioOutput = new Label();
			this.label_Ring = new Label();
			this.combo_InputDevices = new ComboBox();
			this.combo_OutputDevices = new ComboBox();
			this.combo_RingDevices = new ComboBox();
			this.grpBox_VolControl = new GroupBox();
			this.grpBox_Microphone = new GroupBox();
			this.btn_mic_desc = new Button();
			this.btn_mic_insc = new Button();
			this.panel3 = new Panel();
			this.lbl1_mic = new Label();
			this.lbl2_mic = new Label();
			this.lbl3_mic = new Label();
			this.lbl4_mic = new Label();
			this.lbl5_mic = new Label();
			this.lbl6_mic = new Label();
			this.lbl7_mic = new Label();
			this.lbl8_mic = new Label();
			this.lbl9_mic = new Label();
			this.lbl10_mic = new Label();
			this.lbl11_mic = new Label();
			this.lbl12_mic = new Label();
			this.grpBox_Ringtone = new GroupBox();
			this.lbl_Tone = new Label();
			this.lst_Tone = new ListBox();
			this.lbl_ToneFile = new Label();
			this.combo_ToneFile = new ComboBox();
			this.btn_ToneFileBrowse = new Button();
			this.btn_PlayToneFile = new Button();
			this.btn_StopToneFile = new Button();
			// dial paste
			this.grpDPSetting = new GroupBox();
			this.chkbox_autoDial = new CheckBox();
			this.lbl_mindigits = new Label();
			this.numeric_minDigits = new NumericUpDown();
			this.lbl_outsideLine = new Label();
			this.txtbox_outsideLine = new TextBox();
			this.chkbox_removeZero = new CheckBox();
			this.grpTNMTable = new GroupBox();
			this.lbl_No = new Label();
			this.lbl_Leading = new Label();
			this.lbl_Added = new Label();
			this.lbl_No1 = new Label();
			this.lbl_No2 = new Label();
			this.lbl_No3 = new Label();
			this.lbl_No4 = new Label();
			this.lbl_No5 = new Label();
			this.lbl_No6 = new Label();
			this.lbl_No7 = new Label();
			this.lbl_No8 = new Label();
			this.lbl_No9 = new Label();
			this.lbl_No10 = new Label();
			this.txtbox_LD1 = new TextBox();
			this.txtbox_LD2 = new TextBox();
			this.txtbox_LD3 = new TextBox();
			this.txtbox_LD4 = new TextBox();
			this.txtbox_LD5 = new TextBox();
			this.txtbox_LD6 = new TextBox();
			this.txtbox_LD7 = new TextBox();
			this.txtbox_LD8 = new TextBox();
			this.txtbox_LD9 = new TextBox();
			this.txtbox_LD10 = new TextBox();
			this.txtbox_AN1 = new TextBox();
			this.txtbox_AN2 = new TextBox();
			this.txtbox_AN3 = new TextBox();
			this.txtbox_AN4 = new TextBox();
			this.txtbox_AN5 = new TextBox();
			this.txtbox_AN6 = new TextBox();
			this.txtbox_AN7 = new TextBox();
			this.txtbox_AN8 = new TextBox();
			this.txtbox_AN9 = new TextBox();
			this.txtbox_AN10 = new TextBox();
			this.textBox1 = new TextBox();
			this.lbl_No0 = new Label();
			this.lbl_OtherDigits = new Label();
			this.txtbox_otherDigits = new TextBox();
			// recording
			this.grpFolder = new GroupBox();
			this.lblFolder = new Label();
			this.txtRecorderPath = new TextBox();
			this.btnBrowseRecording = new Button();
			this.grpRecord = new GroupBox();
			this.chkAutoRecord = new CheckBox();
			// display
			this.grpDisplay = new GroupBox();
			this.rdoLang = new RadioButton();
			this.cboLanguage = new ComboBox();
			this.rdoLangAdd = new RadioButton();
			this.txtLangPath = new TextBox();
			this.btnBrowseLanguage = new Button();
			this.grpPopup = new GroupBox();
			this.rdoPopup = new RadioButton();
			this.rdoBalloon = new RadioButton();
			this.grpMinimize = new GroupBox();
			this.rdoTaskbar = new RadioButton();
			this.rdoSystemTray = new RadioButton();
			this.grpPicDisplay = new GroupBox();
			this.lblPicDesc = new Label();
			this.lblPicLang = new Label();
			this.cboPicLang = new ComboBox();
			this.lblPicNote = new Label();
			this.grpIPExtMenu = new GroupBox();
			this.chkIPExtMenu = new CheckBox();
			// license
			this.grpLicense = new GroupBox();
			this.lblLic1 = new Label();
			this.btnRegister = new Button();
			this.grpNotice = new GroupBox();
			this.labelNotice1 = new Label();
			this.grpVersion = new GroupBox();
			this.lblVer1 = new Label();
			this.SuspendLayout();
			//
			// tabControl1
			//
			this.tabControl1.Location = new Point(8, 8);
			this.tabControl1.Size = new Size(424, 420);
			this.tabControl1.Controls.AddRange(new Control[] { this.network, this.audio, this.dialpaste, this.recording, this.display, this.license });
			this.network.Text = "Network";
			this.audio.Text = "Audio";
			this.dialpaste.Text = "Dial Paste";
			this.recording.Text = "Recording";
			this.display.Text = "Display";
			this.license.Text = "License";
			//
			// network: adapter, PBX address, ping
			//
			this.grpLocal.Location = new Point(8, 8);
			this.grpLocal.Size = new Size(400, 52);
			this.grpLocal.Text = "Local PC";
			this.label_AdapterInfo.Location = new Point(10, 22);
			this.label_AdapterInfo.Size = new Size(100, 16);
			this.label_AdapterInfo.Text = "Network adapter:";
			this.combo_Adapters.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combo_Adapters.Location = new Point(116, 19);
			this.combo_Adapters.Size = new Size(272, 21);
			this.grpLocal.Controls.AddRange(new Control[] { this.label_AdapterInfo, this.combo_Adapters });
			this.grpPbx.Location = new Point(8, 66);
			this.grpPbx.Size = new Size(400, 52);
			this.grpPbx.Text = "PBX";
			this.label_PbxInfo.Location = new Point(10, 22);
			this.label_PbxInfo.Size = new Size(100, 16);
			this.label_PbxInfo.Text = "IP address:";
			this.text_Pbx.Location = new Point(116, 19);
			this.text_Pbx.Size = new Size(140, 20);
			this.text_Pbx.MaxLength = 15;
			this.grpPbx.Controls.AddRange(new Control[] { this.label_PbxInfo, this.text_Pbx });
			this.network_status.Location = new Point(8, 124);
			this.network_status.Size = new Size(400, 200);
			this.network_status.Text = "Network status";
			this.chk_Ping.Location = new Point(10, 20);
			this.chk_Ping.Size = new Size(230, 20);
			this.chk_Ping.Text = "Ping the PBX, interval (seconds):";
			this.cbo_PingValue.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbo_PingValue.Location = new Point(246, 19);
			this.cbo_PingValue.Size = new Size(60, 21);
			this.cbo_PingValue.Items.AddRange(new object[] { "3", "5", "10", "30", "60" });
			this.cbo_PingValue.Enabled = false;
			this.labelPingTable.Location = new Point(10, 48);
			this.labelPingTable.Size = new Size(380, 16);
			this.labelPingTable.Text = "Levels of the network status indicator:";
			this.ping_duration.Location = new Point(10, 68);
			this.ping_duration.Size = new Size(380, 124);
			this.ping_duration.Text = "Response time";
			Label[] levels = new Label[] { this.level1, this.level2, this.level3, this.level4, this.level5, this.level6 };
			Label[] values = new Label[] { this.level1_v, this.level2_v, this.level3_v, this.level4_v, this.level5_v, this.level6_v };
			String[] valueTexts = new String[] { "0 - 200 ms", "201 - 500 ms", "501 - 900 ms", "901 - 1400 ms", "1401 - 2000 ms", "over 2000 ms or no reply" };
			for (int i = 0; i < levels.Length; i++)
			{
				levels[i].Location = new Point(12, 18 + 17 * i);
				levels[i].Size = new Size(80, 16);
				levels[i].Text = "Level " + (5 - i);
				values[i].Location = new Point(100, 18 + 17 * i);
				values[i].Size = new Size(260, 16);
				values[i].Text = valueTexts[i];
			}
			this.ping_duration.Controls.AddRange(levels);
			this.ping_duration.Controls.AddRange(values);
			this.network_status.Controls.AddRange(new Control[] { this.chk_Ping, this.cbo_PingValue, this.labelPingTable, this.ping_duration });
			this.network.Controls.AddRange(new Control[] { this.grpLocal, this.grpPbx, this.network_status });
			//
			// audio: devices, microphone level, ring tones
			//
			this.grpBox_AudioDevice.Location = new Point(8, 8);
			this.grpBox_AudioDevice.Size = new Size(400, 100);
			this.grpBox_AudioDevice.Text = "Audio devices";
			Label[] deviceLabels = new Label[] { this.label_AudioInput, this.label_AudioOutput, this.label_Ring };
			ComboBox[] devices = new ComboBox[] { this.combo_InputDevices, this.combo_OutputDevices, this.combo_RingDevices };
			String[] deviceTexts = new String[] { "Input:", "Output:", "Ring:" };
			for (int i = 0; i < devices.Length; i++)
			{
				deviceLabels[i].Location = new Point(10, 22 + 26 * i);
				deviceLabels[i].Size = new Size(90, 16);
				deviceLabels[i].Text = deviceTexts[i];
				devices[i].DropDownStyle = ComboBoxStyle.DropDownList;
				devices[i].Location = new Point(106, 19 + 26 * i);
				devices[i].Size = new Size(282, 21);
			}
			this.grpBox_AudioDevice.Controls.AddRange(deviceLabels);
			this.grpBox_AudioDevice.Controls.AddRange(devices);
			this.grpBox_VolControl.Location = new Point(8, 114);
			this.grpBox_VolControl.Size = new Size(400, 76);
			this.grpBox_VolControl.Text = "Volume";
			this.grpBox_Microphone.Location = new Point(10, 16);
			this.grpBox_Microphone.Size = new Size(380, 52);
			this.grpBox_Microphone.Text = "Microphone";
			this.btn_mic_desc.Location = new Point(10, 18);
			this.btn_mic_desc.Size = new Size(24, 24);
			this.btn_mic_insc.Location = new Point(346, 18);
			this.btn_mic_insc.Size = new Size(24, 24);
			this.panel3.Location = new Point(40, 18);
			this.panel3.Size = new Size(300, 24);
			Label[] micLevels = new Label[] { this.lbl1_mic, this.lbl2_mic, this.lbl3_mic, this.lbl4_mic, this.lbl5_mic, this.lbl6_mic,
				this.lbl7_mic, this.lbl8_mic, this.lbl9_mic, this.lbl10_mic, this.lbl11_mic, this.lbl12_mic };
			for (int i = 0; i < micLevels.Length; i++)
			{
				micLevels[i].Location = new Point(2 + 25 * i, 4);
				micLevels[i].Size = new Size(21, 16);
				micLevels[i].BorderStyle = BorderStyle.FixedSingle;
			}
			this.panel3.Controls.AddRange(micLevels);
			this.grpBox_Microphone.Controls.AddRange(new Control[] { this.btn_mic_desc, this.panel3, this.btn_mic_insc });
			this.grpBox_VolControl.Controls.Add(this.grpBox_Microphone);
			this.grpBox_Ringtone.Location = new Point(8, 196);
			this.grpBox_Ringtone.Size = new Size(400, 190);
			this.grpBox_Ringtone.Text = "Ring tones";
			this.lbl_Tone.Location = new Point(10, 20);
			this.lbl_Tone.Size = new Size(130, 16);
			this.lbl_Tone.Text = "Ring tone:";
			this.lst_Tone.Location = new Point(10, 38);
			this.lst_Tone.Size = new Size(130, 140);
			for (int i = 0; i < kToneCount; i++)
			{
				this.lst_Tone.Items.Add("Ring Tone " + (i + 1));
			}
			this.lbl_ToneFile.Location = new Point(150, 20);
			this.lbl_ToneFile.Size = new Size(200, 16);
			this.lbl_ToneFile.Text = "WAV file:";
			this.combo_ToneFile.Location = new Point(150, 38);
			this.combo_ToneFile.Size = new Size(206, 21);
			this.combo_ToneFile.Enabled = false;
			this.btn_ToneFileBrowse.Location = new Point(360, 37);
			this.btn_ToneFileBrowse.Size = new Size(30, 23);
			this.btn_ToneFileBrowse.Text = "...";
			this.btn_ToneFileBrowse.Enabled = false;
			this.btn_PlayToneFile.Location = new Point(150, 66);
			this.btn_PlayToneFile.Size = new Size(80, 24);
			this.btn_PlayToneFile.Text = "Play";
			this.btn_PlayToneFile.Enabled = false;
			this.btn_StopToneFile.Location = new Point(236, 66);
			this.btn_StopToneFile.Size = new Size(80, 24);
			this.btn_StopToneFile.Text = "Stop";
			this.btn_StopToneFile.Enabled = false;
			this.grpBox_Ringtone.Controls.AddRange(new Control[] { this.lbl_Tone, this.lst_Tone, this.lbl_ToneFile, this.combo_ToneFile,
				this.btn_ToneFileBrowse, this.btn_PlayToneFile, this.btn_StopToneFile });
			this.audio.Controls.AddRange(new Control[] { this.grpBox_AudioDevice, this.grpBox_VolControl, this.grpBox_Ringtone });
			//
			// dial paste: settings and the number modification table
			//
			this.grpDPSetting.Location = new Point(8, 8);
			this.grpDPSetting.Size = new Size(400, 96);
			this.grpDPSetting.Text = "Dial paste";
			this.chkbox_autoDial.Location = new Point(10, 18);
			this.chkbox_autoDial.Size = new Size(380, 20);
			this.chkbox_autoDial.Text = "Modify the pasted number and dial it automatically";
			this.lbl_mindigits.Location = new Point(10, 44);
			this.lbl_mindigits.Size = new Size(170, 16);
			this.lbl_mindigits.Text = "Minimum number of digits:";
			this.numeric_minDigits.Location = new Point(186, 41);
			this.numeric_minDigits.Size = new Size(50, 20);
			this.numeric_minDigits.Minimum = 1;
			this.numeric_minDigits.Maximum = 20;
			this.numeric_minDigits.Value = 4;
			this.lbl_outsideLine.Location = new Point(10, 70);
			this.lbl_outsideLine.Size = new Size(170, 16);
			this.lbl_outsideLine.Text = "Outside line access number:";
			this.txtbox_outsideLine.Location = new Point(186, 67);
			this.txtbox_outsideLine.Size = new Size(50, 20);
			this.txtbox_outsideLine.MaxLength = 4;
			this.chkbox_removeZero.Location = new Point(262, 67);
			this.chkbox_removeZero.Size = new Size(132, 20);
			this.chkbox_removeZero.Text = "Remove leading 0";
			this.grpDPSetting.Controls.AddRange(new Control[] { this.chkbox_autoDial, this.lbl_mindigits, this.numeric_minDigits,
				this.lbl_outsideLine, this.txtbox_outsideLine, this.chkbox_removeZero });
			this.grpTNMTable.Location = new Point(8, 110);
			this.grpTNMTable.Size = new Size(400, 280);
			this.grpTNMTable.Text = "Number modification table";
			this.lbl_No.Location = new Point(10, 18);
			this.lbl_No.Size = new Size(30, 16);
			this.lbl_No.Text = "No.";
			this.lbl_Leading.Location = new Point(46, 18);
			this.lbl_Leading.Size = new Size(140, 16);
			this.lbl_Leading.Text = "Leading number";
			this.lbl_Added.Location = new Point(214, 18);
			this.lbl_Added.Size = new Size(150, 16);
			this.lbl_Added.Text = "Added number";
			Label[] rows = new Label[] { this.lbl_No1, this.lbl_No2, this.lbl_No3, this.lbl_No4, this.lbl_No5, this.lbl_No6, this.lbl_No7, this.lbl_No8, this.lbl_No9, this.lbl_No10 };
			TextBox[] leading = new TextBox[] { this.txtbox_LD1, this.txtbox_LD2, this.txtbox_LD3, this.txtbox_LD4, this.txtbox_LD5, this.txtbox_LD6, this.txtbox_LD7, this.txtbox_LD8, this.txtbox_LD9, this.txtbox_LD10 };
			TextBox[] added = new TextBox[] { this.txtbox_AN1, this.txtbox_AN2, this.txtbox_AN3, this.txtbox_AN4, this.txtbox_AN5, this.txtbox_AN6, this.txtbox_AN7, this.txtbox_AN8, this.txtbox_AN9, this.txtbox_AN10 };
			for (int i = 0; i < rows.Length; i++)
			{
				rows[i].Location = new Point(10, 38 + 21 * i);
				rows[i].Size = new Size(30, 16);
				rows[i].Text = (i + 1).ToString();
				leading[i].Location = new Point(46, 36 + 21 * i);
				leading[i].Size = new Size(140, 20);
				leading[i].MaxLength = 16;
				added[i].Location = new Point(214, 36 + 21 * i);
				added[i].Size = new Size(150, 20);
				added[i].MaxLength = 16;
			}
			this.lbl_No0.Location = new Point(10, 252);
			this.lbl_No0.Size = new Size(30, 16);
			this.lbl_No0.Text = "-";
			this.lbl_OtherDigits.Location = new Point(46, 252);
			this.lbl_OtherDigits.Size = new Size(140, 16);
			this.lbl_OtherDigits.Text = "Other numbers";
			this.txtbox_otherDigits.Location = new Point(214, 250);
			this.txtbox_otherDigits.Size = new Size(150, 20);
			this.txtbox_otherDigits.MaxLength = 16;
			//! textBox1: a spare edit box the dialog's code does not use
			this.textBox1.Visible = false;
			this.grpTNMTable.Controls.AddRange(new Control[] { this.lbl_No, this.lbl_Leading, this.lbl_Added, this.lbl_No0, this.lbl_OtherDigits, this.txtbox_otherDigits, this.textBox1 });
			this.grpTNMTable.Controls.AddRange(rows);
			this.grpTNMTable.Controls.AddRange(leading);
			this.grpTNMTable.Controls.AddRange(added);
			this.dialpaste.Controls.AddRange(new Control[] { this.grpDPSetting, this.grpTNMTable });
			//
			// recording: folder, automatic recording
			//
			this.grpFolder.Location = new Point(8, 8);
			this.grpFolder.Size = new Size(400, 56);
			this.grpFolder.Text = "Recording folder";
			this.lblFolder.Location = new Point(10, 24);
			this.lblFolder.Size = new Size(50, 16);
			this.lblFolder.Text = "Folder:";
			this.txtRecorderPath.Location = new Point(64, 21);
			this.txtRecorderPath.Size = new Size(290, 20);
			this.btnBrowseRecording.Location = new Point(358, 20);
			this.btnBrowseRecording.Size = new Size(30, 23);
			this.btnBrowseRecording.Text = "...";
			this.grpFolder.Controls.AddRange(new Control[] { this.lblFolder, this.txtRecorderPath, this.btnBrowseRecording });
			this.grpRecord.Location = new Point(8, 70);
			this.grpRecord.Size = new Size(400, 48);
			this.grpRecord.Text = "Recording";
			this.chkAutoRecord.Location = new Point(10, 18);
			this.chkAutoRecord.Size = new Size(380, 20);
			this.chkAutoRecord.Text = "Record every call automatically";
			this.grpRecord.Controls.Add(this.chkAutoRecord);
			this.recording.Controls.AddRange(new Control[] { this.grpFolder, this.grpRecord });
			//
			// display: language, incoming call notice, minimize, phone picture, IP extension menu
			//
			this.grpDisplay.Location = new Point(8, 8);
			this.grpDisplay.Size = new Size(400, 80);
			this.grpDisplay.Text = "Language";
			this.rdoLang.Location = new Point(10, 20);
			this.rdoLang.Size = new Size(110, 20);
			this.rdoLang.Text = "Language:";
			this.cboLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboLanguage.Location = new Point(126, 19);
			this.cboLanguage.Size = new Size(160, 21);
			this.rdoLangAdd.Location = new Point(10, 48);
			this.rdoLangAdd.Size = new Size(110, 20);
			this.rdoLangAdd.Text = "Language file:";
			this.txtLangPath.Location = new Point(126, 47);
			this.txtLangPath.Size = new Size(230, 20);
			this.txtLangPath.Enabled = false;
			this.btnBrowseLanguage.Location = new Point(360, 46);
			this.btnBrowseLanguage.Size = new Size(30, 23);
			this.btnBrowseLanguage.Text = "...";
			this.btnBrowseLanguage.Enabled = false;
			this.grpDisplay.Controls.AddRange(new Control[] { this.rdoLang, this.cboLanguage, this.rdoLangAdd, this.txtLangPath, this.btnBrowseLanguage });
			this.grpPopup.Location = new Point(8, 94);
			this.grpPopup.Size = new Size(196, 72);
			this.grpPopup.Text = "Incoming call notice";
			this.rdoPopup.Location = new Point(10, 20);
			this.rdoPopup.Size = new Size(176, 20);
			this.rdoPopup.Text = "Pop-up window";
			this.rdoBalloon.Location = new Point(10, 44);
			this.rdoBalloon.Size = new Size(176, 20);
			this.rdoBalloon.Text = "Balloon";
			this.grpPopup.Controls.AddRange(new Control[] { this.rdoPopup, this.rdoBalloon });
			this.grpMinimize.Location = new Point(212, 94);
			this.grpMinimize.Size = new Size(196, 72);
			this.grpMinimize.Text = "Minimize to";
			this.rdoTaskbar.Location = new Point(10, 20);
			this.rdoTaskbar.Size = new Size(176, 20);
			this.rdoTaskbar.Text = "Taskbar";
			this.rdoSystemTray.Location = new Point(10, 44);
			this.rdoSystemTray.Size = new Size(176, 20);
			this.rdoSystemTray.Text = "System tray";
			this.grpMinimize.Controls.AddRange(new Control[] { this.rdoTaskbar, this.rdoSystemTray });
			this.grpPicDisplay.Location = new Point(8, 172);
			this.grpPicDisplay.Size = new Size(400, 96);
			this.grpPicDisplay.Text = "Phone picture";
			this.lblPicDesc.Location = new Point(10, 20);
			this.lblPicDesc.Size = new Size(380, 16);
			this.lblPicDesc.Text = "Language of the key labels on the phone picture:";
			this.lblPicLang.Location = new Point(10, 44);
			this.lblPicLang.Size = new Size(70, 16);
			this.lblPicLang.Text = "Language:";
			this.cboPicLang.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboPicLang.Location = new Point(86, 41);
			this.cboPicLang.Size = new Size(160, 21);
			this.cboPicLang.Items.Add("English");
			this.lblPicNote.Location = new Point(10, 70);
			this.lblPicNote.Size = new Size(380, 16);
			this.lblPicNote.Text = "The change takes effect at the next start.";
			this.grpPicDisplay.Controls.AddRange(new Control[] { this.lblPicDesc, this.lblPicLang, this.cboPicLang, this.lblPicNote });
			this.grpIPExtMenu.Location = new Point(8, 274);
			this.grpIPExtMenu.Size = new Size(400, 48);
			this.grpIPExtMenu.Text = "IP extension";
			this.chkIPExtMenu.Location = new Point(10, 18);
			this.chkIPExtMenu.Size = new Size(380, 20);
			this.chkIPExtMenu.Text = "Show the IP extension menu";
			this.grpIPExtMenu.Controls.Add(this.chkIPExtMenu);
			this.display.Controls.AddRange(new Control[] { this.grpDisplay, this.grpPopup, this.grpMinimize, this.grpPicDisplay, this.grpIPExtMenu });
			//
			// license: registration, notice, version
			//
			this.grpLicense.Location = new Point(8, 8);
			this.grpLicense.Size = new Size(400, 80);
			this.grpLicense.Text = "License";
			this.lblLic1.Location = new Point(10, 20);
			this.lblLic1.Size = new Size(380, 24);
			this.lblLic1.Text = "Shows the registration state of this PC and registers a license key.";
			this.btnRegister.Location = new Point(10, 48);
			this.btnRegister.Size = new Size(120, 24);
			this.btnRegister.Text = "Registration...";
			this.grpLicense.Controls.AddRange(new Control[] { this.lblLic1, this.btnRegister });
			this.grpNotice.Location = new Point(8, 94);
			this.grpNotice.Size = new Size(400, 80);
			this.grpNotice.Text = "Notice";
			this.labelNotice1.Location = new Point(10, 20);
			this.labelNotice1.Size = new Size(380, 52);
			this.labelNotice1.Text = "A new PBX address and a new language take effect at the next start of the program.";
			this.grpNotice.Controls.Add(this.labelNotice1);
			this.grpVersion.Location = new Point(8, 180);
			this.grpVersion.Size = new Size(400, 48);
			this.grpVersion.Text = "Version";
			this.lblVer1.Location = new Point(10, 20);
			this.lblVer1.Size = new Size(380, 16);
			this.lblVer1.Text = "Version " + typeof(NetworkConfigUI).Assembly.GetName().Version;
			this.grpVersion.Controls.Add(this.lblVer1);
			this.license.Controls.AddRange(new Control[] { this.grpLicense, this.grpNotice, this.grpVersion });
			//
			// button_Ok, button_Cancel
			//
			this.button_Ok.Location = new Point(264, 436);
			this.button_Ok.Size = new Size(80, 24);
			this.button_Ok.Text = "OK";
			this.button_Cancel.Location = new Point(352, 436);
			this.button_Cancel.Size = new Size(80, 24);
			this.button_Cancel.Text = "Cancel";
			this.button_Cancel.DialogResult = DialogResult.Cancel;
			this.errorProvider.ContainerControl = this;
			//
			// Events
			//
			this.text_Pbx.TextChanged += new EventHandler(Events_External);
			this.text_Pbx.KeyDown += new KeyEventHandler(Events_KeyFilter);
			this.text_Pbx.KeyPress += new KeyPressEventHandler(Events_KeyPress);
			this.combo_Adapters.SelectedIndexChanged += new EventHandler(Events_External);
			this.chk_Ping.CheckedChanged += new EventHandler(chk_Ping_CheckedChanged);
			this.btn_mic_desc.Click += new EventHandler(btn_mic_Click);
			this.btn_mic_insc.Click += new EventHandler(btn_mic_Click);
			this.lst_Tone.SelectedValueChanged += new EventHandler(lst_Tone_SelectedValueChanged);
			this.combo_ToneFile.TextChanged += new EventHandler(combo_ToneFile_TextChanged);
			this.combo_ToneFile.Leave += new EventHandler(combo_ToneFile_Leave);
			this.btn_ToneFileBrowse.Click += new EventHandler(btn_ToneFileBrowse_Click);
			this.btn_PlayToneFile.Click += new EventHandler(btn_PlayToneFile_Click);
			this.btn_StopToneFile.Click += new EventHandler(btn_StopToneFile_Click);
			this.chkbox_autoDial.CheckedChanged += new EventHandler(dp_setting_Changed);
			this.txtbox_outsideLine.TextChanged += new EventHandler(dp_setting_Changed);
			foreach (TextBox box in leading)
			{
				box.TextChanged += new EventHandler(dp_table_Changed);
			}
			foreach (TextBox box in added)
			{
				box.TextChanged += new EventHandler(dp_table_Changed);
			}
			this.txtbox_otherDigits.TextChanged += new EventHandler(dp_table_Changed);
			foreach (TextBox box in new TextBox[] { this.text_Pbx, this.txtbox_outsideLine, this.txtbox_otherDigits })
			{
				box.Enter += new EventHandler(text_SelectAll);
				box.MouseDown += new MouseEventHandler(text_SelectAllClick);
			}
			foreach (TextBox box in leading)
			{
				box.Enter += new EventHandler(text_SelectAll);
				box.MouseDown += new MouseEventHandler(text_SelectAllClick);
			}
			foreach (TextBox box in added)
			{
				box.Enter += new EventHandler(text_SelectAll);
				box.MouseDown += new MouseEventHandler(text_SelectAllClick);
			}
			this.btnBrowseRecording.Click += new EventHandler(btnBrowseRecording_Click);
			this.cboLanguage.SelectedIndexChanged += new EventHandler(cboLanguage_SelectedIndexChanged);
			this.rdoLang.CheckedChanged += new EventHandler(rdoLang_CheckedChanged);
			this.rdoLangAdd.CheckedChanged += new EventHandler(rdoLangAdd_CheckedChanged);
			this.btnBrowseLanguage.Click += new EventHandler(btnBrowseLanguage_Click);
			this.display.Click += new EventHandler(display_Click);
			this.btnRegister.Click += new EventHandler(Events_Register);
			this.button_Ok.Click += new EventHandler(button_Ok_Click);
			this.Load += new EventHandler(NetworkConfigUI_Load);
			this.Closed += new EventHandler(NetworkConfigUI_Closed);
			//
			// NetworkConfigUI
			//
			this.AcceptButton = this.button_Ok;
			this.CancelButton = this.button_Cancel;
			this.ClientSize = new Size(440, 468);
			this.Controls.AddRange(new Control[] { this.tabControl1, this.button_Ok, this.button_Cancel });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NetworkConfigUI";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Settings";
			this.ResumeLayout(false);
		}
		#endregion

		#region Settings store
		//! Show the stored settings
		private unsafe void LoadValues()
		{
			CSettings* settings = Module.GetSettings();
			Module.LoadSettings(settings);

			for (int i = 0; i < kToneCount; i++)
			{
				string key = Convert.ToString(kToneFirst + i);
				string file = CSettingsFile.GetString("Tone" + key, string.Empty);
				ToneDataTable[key] = (file.Length > 0) ? file : TONE_NONE;
			}

			chkbox_autoDial.Checked = (1 == CSettingsFile.GetInt("DialPasteAutoDial", 0));
			numeric_minDigits.Value = CSettingsFile.GetInt("DialPasteMinDigits", 4);
			txtbox_outsideLine.Text = CSettingsFile.GetString("DialPasteOutsideLine", string.Empty);
			chkbox_removeZero.Checked = (1 == CSettingsFile.GetInt("DialPasteRemoveZero", 0));
			for (int i = 0; i < 10; i++)
			{
				leadingControl[i].Text = CSettingsFile.GetString("DialPasteLeading" + (i + 1), string.Empty);
				addedControl[i].Text = CSettingsFile.GetString("DialPasteAdded" + (i + 1), string.Empty);
			}
			txtbox_otherDigits.Text = CSettingsFile.GetString("DialPasteOtherDigits", string.Empty);
			enable_dialpaste_control(chkbox_autoDial.Checked);

			txtRecorderPath.Text = CSettingsFile.GetString("RecordingFolder", Path.Combine(Application.StartupPath, "Recording"));
			chkAutoRecord.Checked = (1 == CSettingsFile.GetInt("AutoRecording", 0));

			string languageFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "language");
			string languageFile = CSettingsFile.GetString("LanguageFile", Path.Combine(languageFolder, "english.lang"));
			foreach (string file in Directory.GetFiles(languageFolder, "*.lang"))
			{
				cboLanguage.Items.Add(Path.GetFileNameWithoutExtension(file));
			}
			cboLanguage.Items.Add("Other...");
			int index = (Path.GetDirectoryName(languageFile) == languageFolder) ? cboLanguage.Items.IndexOf(Path.GetFileNameWithoutExtension(languageFile)) : -1;
			cboLanguage.SelectedIndex = (index >= 0) ? index : (cboLanguage.Items.Count - 1);
			txtLangPath.Text = (index >= 0) ? string.Empty : languageFile;
			rdoPopup.Checked = (1 == CSettingsFile.GetInt("PopupNotice", 0));
			rdoBalloon.Checked = !rdoPopup.Checked;
			rdoSystemTray.Checked = (1 == CSettingsFile.GetInt("MinimizeToTray", 0));
			rdoTaskbar.Checked = !rdoSystemTray.Checked;
			cboPicLang.SelectedIndex = CSettingsFile.GetInt("PictureLanguage", 0);
			chkIPExtMenu.Checked = (1 == CSettingsFile.GetInt("IPExtMenu", 0));

			//! Last: the address check decides whether OK starts enabled
			ClearAdapters();
			for (int i = 0; i < Module.IpptTools_Settings_GetAdapterCount(settings); i++)
			{
				bool isActive;
				AddAdapter(Module.IpptTools_Settings_GetAdapterInfo(settings, &i, &isActive), isActive);
			}
			text_Pbx.Text = CSettingsFile.GetString("PbxAddress", "127.0.0.1");
			chk_Ping.Checked = (1 == CSettingsFile.GetInt("PingEnabled", 1));
			if (chk_Ping.Checked)
			{
				cbo_PingValue.SelectedItem = CSettingsFile.GetString("PingInterval", "3");
			}
		}

		//! OK: store the settings and close (a language file must pass the language check; the dialog stays open if not)
		private unsafe void button_Ok_Click(object sender, EventArgs e)
		{
			if (rdoLangAdd.Checked && !VerifyPath(txtLangPath.Text))
			{
				MessageBox.Show(this, mLangController.GetItem("main_gui", "J20"), mLangController.GetItem("main_gui", "J3"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			CSettings* settings = Module.GetSettings();
			Module.SetAdapter(settings, combo_Adapters.SelectedIndex);
			CSettingsFile.SetString("PbxAddress", text_Pbx.Text);
			CSettingsFile.SetString("PingEnabled", chk_Ping.Checked ? "1" : "0");
			if (cbo_PingValue.SelectedIndex >= 0)
			{
				CSettingsFile.SetString("PingInterval", (string)cbo_PingValue.SelectedItem);
			}

			CSettingsFile.SetString("MicLevel", Convert.ToString(mVolController.getMicValue()));
			for (int i = 0; i < kToneCount; i++)
			{
				string key = Convert.ToString(kToneFirst + i);
				string file = Convert.ToString(ToneDataTable[key]);
				CSettingsFile.SetString("Tone" + key, file.Equals(TONE_NONE) ? string.Empty : file);
			}

			CSettingsFile.SetString("DialPasteAutoDial", chkbox_autoDial.Checked ? "1" : "0");
			CSettingsFile.SetString("DialPasteMinDigits", Convert.ToString(numeric_minDigits.Value));
			CSettingsFile.SetString("DialPasteOutsideLine", txtbox_outsideLine.Text);
			CSettingsFile.SetString("DialPasteRemoveZero", chkbox_removeZero.Checked ? "1" : "0");
			for (int i = 0; i < 10; i++)
			{
				CSettingsFile.SetString("DialPasteLeading" + (i + 1), leadingControl[i].Text);
				CSettingsFile.SetString("DialPasteAdded" + (i + 1), addedControl[i].Text);
			}
			CSettingsFile.SetString("DialPasteOtherDigits", txtbox_otherDigits.Text);

			CSettingsFile.SetString("RecordingFolder", txtRecorderPath.Text);
			CSettingsFile.SetString("AutoRecording", chkAutoRecord.Checked ? "1" : "0");

			if (rdoLangAdd.Checked)
			{
				CSettingsFile.SetString("LanguageFile", txtLangPath.Text);
			}
			else if (cboLanguage.SelectedIndex < cboLanguage.Items.Count - 1)
			{
				CSettingsFile.SetString("LanguageFile", Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "language"), cboLanguage.SelectedItem + ".lang"));
			}
			CSettingsFile.SetString("PopupNotice", rdoPopup.Checked ? "1" : "0");
			CSettingsFile.SetString("MinimizeToTray", rdoSystemTray.Checked ? "1" : "0");
			CSettingsFile.SetString("PictureLanguage", Convert.ToString(cboPicLang.SelectedIndex));
			CSettingsFile.SetString("IPExtMenu", chkIPExtMenu.Checked ? "1" : "0");

			Module.SaveSettings(settings);
			DialogResult = DialogResult.OK;
		}
		#endregion

		#region Handlers
		private void NetworkConfigUI_Load(object sender, EventArgs e)
		{
			ShowMicLevel(mVolController.getMicValue());
		}

		//! Microphone level one step down (◄) or up (►); it applies at once through the volume controller's tone table
		private void btn_mic_Click(object sender, EventArgs e)
		{
			int level = mVolController.getMicValue() + ((sender == btn_mic_insc) ? 1 : -1);
			if ((level >= 0) && (level <= kMicLevelMax))
			{
				mVolController.setMicValue(level);
			}
			ShowMicLevel(mVolController.getMicValue());
		}

		private void ShowMicLevel(int in_level)
		{
			for (int i = 0; i < lbl_mic_set.Length; i++)
			{
				lbl_mic_set[i].BackColor = (i < in_level) ? Color.LimeGreen : SystemColors.Window;
			}
		}

		//! Play the ring tone file shown; btn_StopToneFile or closing the dialog stops it
		private unsafe void btn_PlayToneFile_Click(object sender, EventArgs e)
		{
			IntPtr file = Marshal.StringToHGlobalAnsi(combo_ToneFile.Text);
			Module.sndPlaySoundA((sbyte*)file, SND_ASYNC | SND_NODEFAULT);
			Marshal.FreeHGlobal(file);
		}

		//! Number modification table: digits only, each leading number once, an added number next to a leading one
		private void dp_table_Changed(object sender, EventArgs e)
		{
			for (int i = 0; i < 10; i++)
			{
				bool isEmpty = (0 == leadingControl[i].Text.Length);
				bool leadingOk = isEmpty || check_integer_format(leadingControl[i].Text);
				bool unique = isEmpty || !check_duplicate_item(i);
				bool addedOk = (0 == addedControl[i].Text.Length) || check_integer_format(addedControl[i].Text);
				this.errorProvider.SetError(leadingControl[i], returnMessage(!leadingOk ? 16 : (!unique ? 17 : 0)));
				this.errorProvider.SetError(addedControl[i], returnMessage(addedOk ? 0 : 16));
				this.check_error_free(leadingOk && unique && addedOk, i);
				addedControl[i].Enabled = leadingControl[i].Enabled && !isEmpty;
			}
			bool otherOk = (0 == txtbox_otherDigits.Text.Length) || check_integer_format(txtbox_otherDigits.Text);
			this.errorProvider.SetError(txtbox_otherDigits, returnMessage(otherOk ? 0 : 16));
			this.check_error_free(otherOk, 10);
		}

		//! Text of a validator message; 0 = none
		private string returnMessage(int in_id)
		{
			return (0 == in_id) ? string.Empty : mLangController.GetItem("main_gui", "N" + in_id);
		}
		#endregion
	}
}
