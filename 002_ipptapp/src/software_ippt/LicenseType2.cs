/*
 * Runs a modal dialog for registering two licenses, each entered as four 4-character key boxes
 * next to four read-only registration-number boxes; the second license's boxes and button start
 * disabled. Keystroke handlers work as a pair: KeyDown decides whether a key is allowed and
 * KeyPress swallows the character if it is not. Filled boxes auto-advance focus, and boxes select
 * their contents on entry or click. Both Register buttons share one click handler, feature bits
 * build up in mFeatureBits for callers to read, and a third attempt on either license aborts the
 * dialog.
 */
#pragma warning disable 109

using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using IpptTools;

namespace software_ippt
{
	public partial class LicenseType2 : Form
	{
		private GroupBox grpBasic;
		private GroupBox grpLicense1;
		private Button btnRegister1;
		private TextBox key1_part4;
		private TextBox key1_part3;
		private TextBox key1_part2;
		private TextBox key1_part1;
		private TextBox num1_part4;
		private TextBox num1_part3;
		private TextBox num1_part2;
		private TextBox num1_part1;
		private Label labelKey1;
		private Label labelNum1;
		private GroupBox grpLicense2;
		private Button btnRegister2;
		private TextBox key2_part4;
		private TextBox key2_part3;
		private TextBox key2_part2;
		private TextBox key2_part1;
		private TextBox num2_part4;
		private TextBox num2_part3;
		private TextBox num2_part2;
		private TextBox num2_part1;
		private Label labelKey2;
		private Label labelNum2;
		private GroupBox grpOptional;
		private Button btnOk;
		private Label dash6;
		private Label dash5;
		private Label dash4;
		private Label dash3;
		private Label dash2;
		private Label dash1;
		private Label dash12;
		private Label dash11;
		private Label dash10;
		private Label dash9;
		private Label dash8;
		private Label dash7;
		private Label lblLicenseHeading1;
		
		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components;
		
		/// <summary>
		/// Per-license collections of the number boxes, key boxes and Register buttons, indexed by
		/// license.
		/// </summary>
		private TextBox[,] num_set;
		private TextBox[,] key_set;
		private Button[] btn_set;
		
		private MappingState mMappingState;
		private int mFeatureBits;
		private MappingFeature mMappingFeature;
		/// <summary>
		/// Per-license attempt counters kept by ValidateClickCount; they are never reset here.
		/// </summary>
		private int mRegister1Count;
		private int mRegister2Count;
		private CLangController mLangController;
		private int mPbxType;
		/// <summary>
		/// Set by EventsKeyDown_Filter and read by the KeyPress handler that follows it for the
		/// same keystroke.
		/// </summary>
		private bool InvalidInputCheck;
		
		public LicenseType2()
		{
			mLangController = null;
			
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();
			
			CustomInitialize();
		}
		
		/// <summary> 
		/// Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
					// Runs only when the designer container exists.
					CustomCleanup();
				}
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(LicenseType2));
			this.grpBasic = new System.Windows.Forms.GroupBox();
			this.lblLicenseHeading1 = new System.Windows.Forms.Label();
			this.grpLicense1 = new System.Windows.Forms.GroupBox();
			this.dash6 = new System.Windows.Forms.Label();
			this.dash5 = new System.Windows.Forms.Label();
			this.dash4 = new System.Windows.Forms.Label();
			this.dash3 = new System.Windows.Forms.Label();
			this.dash2 = new System.Windows.Forms.Label();
			this.dash1 = new System.Windows.Forms.Label();
			this.btnRegister1 = new System.Windows.Forms.Button();
			this.key1_part4 = new System.Windows.Forms.TextBox();
			this.key1_part3 = new System.Windows.Forms.TextBox();
			this.key1_part2 = new System.Windows.Forms.TextBox();
			this.key1_part1 = new System.Windows.Forms.TextBox();
			this.num1_part4 = new System.Windows.Forms.TextBox();
			this.num1_part3 = new System.Windows.Forms.TextBox();
			this.num1_part2 = new System.Windows.Forms.TextBox();
			this.num1_part1 = new System.Windows.Forms.TextBox();
			this.labelKey1 = new System.Windows.Forms.Label();
			this.labelNum1 = new System.Windows.Forms.Label();
			this.grpLicense2 = new System.Windows.Forms.GroupBox();
			this.dash12 = new System.Windows.Forms.Label();
			this.dash11 = new System.Windows.Forms.Label();
			this.dash10 = new System.Windows.Forms.Label();
			this.dash9 = new System.Windows.Forms.Label();
			this.dash8 = new System.Windows.Forms.Label();
			this.dash7 = new System.Windows.Forms.Label();
			this.btnRegister2 = new System.Windows.Forms.Button();
			this.key2_part4 = new System.Windows.Forms.TextBox();
			this.key2_part3 = new System.Windows.Forms.TextBox();
			this.key2_part2 = new System.Windows.Forms.TextBox();
			this.key2_part1 = new System.Windows.Forms.TextBox();
			this.num2_part4 = new System.Windows.Forms.TextBox();
			this.num2_part3 = new System.Windows.Forms.TextBox();
			this.num2_part2 = new System.Windows.Forms.TextBox();
			this.num2_part1 = new System.Windows.Forms.TextBox();
			this.labelKey2 = new System.Windows.Forms.Label();
			this.labelNum2 = new System.Windows.Forms.Label();
			this.grpOptional = new System.Windows.Forms.GroupBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.grpBasic.SuspendLayout();
			this.grpLicense1.SuspendLayout();
			this.grpLicense2.SuspendLayout();
			this.grpOptional.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpBasic
			// 
			this.grpBasic.Controls.Add(this.lblLicenseHeading1);
			this.grpBasic.Controls.Add(this.grpLicense1);
			this.grpBasic.Location = new System.Drawing.Point(10, 12);
			this.grpBasic.Name = "grpBasic";
			this.grpBasic.Size = new System.Drawing.Size(464, 115);
			this.grpBasic.TabIndex = 0;
			this.grpBasic.TabStop = false;
			this.grpBasic.Text = "Basic Features";
			// 
			// lblLicenseHeading1
			// 
			this.lblLicenseHeading1.Location = new System.Drawing.Point(92, 14);
			this.lblLicenseHeading1.Name = "lblLicenseHeading1";
			this.lblLicenseHeading1.Size = new System.Drawing.Size(362, 18);
			this.lblLicenseHeading1.TabIndex = 1;
			this.lblLicenseHeading1.Text = "Two licenses are required for basic features.";
			this.lblLicenseHeading1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.lblLicenseHeading1.UseMnemonic = false;
			// 
			// grpLicense1
			// 
			this.grpLicense1.Controls.Add(this.dash6);
			this.grpLicense1.Controls.Add(this.dash5);
			this.grpLicense1.Controls.Add(this.dash4);
			this.grpLicense1.Controls.Add(this.dash3);
			this.grpLicense1.Controls.Add(this.dash2);
			this.grpLicense1.Controls.Add(this.dash1);
			this.grpLicense1.Controls.Add(this.btnRegister1);
			this.grpLicense1.Controls.Add(this.key1_part4);
			this.grpLicense1.Controls.Add(this.key1_part3);
			this.grpLicense1.Controls.Add(this.key1_part2);
			this.grpLicense1.Controls.Add(this.key1_part1);
			this.grpLicense1.Controls.Add(this.num1_part4);
			this.grpLicense1.Controls.Add(this.num1_part3);
			this.grpLicense1.Controls.Add(this.num1_part2);
			this.grpLicense1.Controls.Add(this.num1_part1);
			this.grpLicense1.Controls.Add(this.labelKey1);
			this.grpLicense1.Controls.Add(this.labelNum1);
			this.grpLicense1.Location = new System.Drawing.Point(10, 28);
			this.grpLicense1.Name = "grpLicense1";
			this.grpLicense1.Size = new System.Drawing.Size(444, 74);
			this.grpLicense1.TabIndex = 0;
			this.grpLicense1.TabStop = false;
			this.grpLicense1.Text = "1st License";
			// 
			// dash6
			// 
			this.dash6.Location = new System.Drawing.Point(277, 46);
			this.dash6.Name = "dash6";
			this.dash6.Size = new System.Drawing.Size(10, 14);
			this.dash6.TabIndex = 14;
			this.dash6.Text = "-";
			this.dash6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// dash5
			// 
			this.dash5.Location = new System.Drawing.Point(230, 46);
			this.dash5.Name = "dash5";
			this.dash5.Size = new System.Drawing.Size(10, 14);
			this.dash5.TabIndex = 12;
			this.dash5.Text = "-";
			this.dash5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// dash4
			// 
			this.dash4.Location = new System.Drawing.Point(185, 46);
			this.dash4.Name = "dash4";
			this.dash4.Size = new System.Drawing.Size(10, 14);
			this.dash4.TabIndex = 10;
			this.dash4.Text = "-";
			this.dash4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// dash3
			// 
			this.dash3.Location = new System.Drawing.Point(277, 26);
			this.dash3.Name = "dash3";
			this.dash3.Size = new System.Drawing.Size(10, 14);
			this.dash3.TabIndex = 6;
			this.dash3.Text = "-";
			this.dash3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// dash2
			// 
			this.dash2.Location = new System.Drawing.Point(230, 26);
			this.dash2.Name = "dash2";
			this.dash2.Size = new System.Drawing.Size(10, 14);
			this.dash2.TabIndex = 4;
			this.dash2.Text = "-";
			this.dash2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// dash1
			// 
			this.dash1.Location = new System.Drawing.Point(185, 26);
			this.dash1.Name = "dash1";
			this.dash1.Size = new System.Drawing.Size(10, 14);
			this.dash1.TabIndex = 2;
			this.dash1.Text = "-";
			this.dash1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// btnRegister1
			// 
			this.btnRegister1.Location = new System.Drawing.Point(327, 42);
			this.btnRegister1.Name = "btnRegister1";
			this.btnRegister1.Size = new System.Drawing.Size(107, 20);
			this.btnRegister1.TabIndex = 16;
			this.btnRegister1.Text = "Register";
			this.btnRegister1.Click += new System.EventHandler(this.EventCommon_ClickRegister);
			// 
			// key1_part4
			// 
			this.key1_part4.AutoSize = false;
			this.key1_part4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.key1_part4.Location = new System.Drawing.Point(288, 42);
			this.key1_part4.MaxLength = 4;
			this.key1_part4.Name = "key1_part4";
			this.key1_part4.Size = new System.Drawing.Size(33, 20);
			this.key1_part4.TabIndex = 15;
			this.key1_part4.Text = "";
			this.key1_part4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EventsKeyDown_Filter);
			this.key1_part4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.EventsClick_AutoSelect);
			this.key1_part4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EventsKeyPress_Filter);
			this.key1_part4.TextChanged += new System.EventHandler(this.EventEdit_AutoTab);
			this.key1_part4.Enter += new System.EventHandler(this.EventsEdit_AutoSelect);
			// 
			// key1_part3
			// 
			this.key1_part3.AutoSize = false;
			this.key1_part3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.key1_part3.Location = new System.Drawing.Point(242, 42);
			this.key1_part3.MaxLength = 4;
			this.key1_part3.Name = "key1_part3";
			this.key1_part3.Size = new System.Drawing.Size(32, 20);
			this.key1_part3.TabIndex = 13;
			this.key1_part3.Text = "";
			this.key1_part3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EventsKeyDown_Filter);
			this.key1_part3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.EventsClick_AutoSelect);
			this.key1_part3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EventsKeyPress_Filter);
			this.key1_part3.TextChanged += new System.EventHandler(this.EventEdit_AutoTab);
			this.key1_part3.Enter += new System.EventHandler(this.EventsEdit_AutoSelect);
			// 
			// key1_part2
			// 
			this.key1_part2.AutoSize = false;
			this.key1_part2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.key1_part2.Location = new System.Drawing.Point(197, 42);
			this.key1_part2.MaxLength = 4;
			this.key1_part2.Name = "key1_part2";
			this.key1_part2.Size = new System.Drawing.Size(31, 20);
			this.key1_part2.TabIndex = 11;
			this.key1_part2.Text = "";
			this.key1_part2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EventsKeyDown_Filter);
			this.key1_part2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.EventsClick_AutoSelect);
			this.key1_part2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EventsKeyPress_Filter);
			this.key1_part2.TextChanged += new System.EventHandler(this.EventEdit_AutoTab);
			this.key1_part2.Enter += new System.EventHandler(this.EventsEdit_AutoSelect);
			// 
			// key1_part1
			// 
			this.key1_part1.AutoSize = false;
			this.key1_part1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.key1_part1.Location = new System.Drawing.Point(150, 42);
			this.key1_part1.MaxLength = 4;
			this.key1_part1.Name = "key1_part1";
			this.key1_part1.Size = new System.Drawing.Size(32, 20);
			this.key1_part1.TabIndex = 9;
			this.key1_part1.Text = "";
			this.key1_part1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EventsKeyDown_Filter);
			this.key1_part1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.EventsClick_AutoSelect);
			this.key1_part1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EventsKeyPress_Filter);
			this.key1_part1.TextChanged += new System.EventHandler(this.EventEdit_AutoTab);
			this.key1_part1.Enter += new System.EventHandler(this.EventsEdit_AutoSelect);
			// 
			// num1_part4
			// 
			this.num1_part4.AutoSize = false;
			this.num1_part4.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.num1_part4.Location = new System.Drawing.Point(288, 26);
			this.num1_part4.Name = "num1_part4";
			this.num1_part4.ReadOnly = true;
			this.num1_part4.Size = new System.Drawing.Size(33, 20);
			this.num1_part4.TabIndex = 7;
			this.num1_part4.TabStop = false;
			this.num1_part4.Text = "0000";
			this.num1_part4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// num1_part3
			// 
			this.num1_part3.AutoSize = false;
			this.num1_part3.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.num1_part3.Location = new System.Drawing.Point(242, 26);
			this.num1_part3.Name = "num1_part3";
			this.num1_part3.ReadOnly = true;
			this.num1_part3.Size = new System.Drawing.Size(32, 20);
			this.num1_part3.TabIndex = 5;
			this.num1_part3.TabStop = false;
			this.num1_part3.Text = "0000";
			this.num1_part3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// num1_part2
			// 
			this.num1_part2.AutoSize = false;
			this.num1_part2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.num1_part2.Location = new System.Drawing.Point(197, 26);
			this.num1_part2.Name = "num1_part2";
			this.num1_part2.ReadOnly = true;
			this.num1_part2.Size = new System.Drawing.Size(31, 20);
			this.num1_part2.TabIndex = 3;
			this.num1_part2.TabStop = false;
			this.num1_part2.Text = "0000";
			this.num1_part2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// num1_part1
			// 
			this.num1_part1.AutoSize = false;
			this.num1_part1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.num1_part1.Location = new System.Drawing.Point(150, 26);
			this.num1_part1.Name = "num1_part1";
			this.num1_part1.ReadOnly = true;
			this.num1_part1.Size = new System.Drawing.Size(32, 20);
			this.num1_part1.TabIndex = 1;
			this.num1_part1.TabStop = false;
			this.num1_part1.Text = "0000";
			this.num1_part1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// labelKey1
			// 
			this.labelKey1.Location = new System.Drawing.Point(8, 48);
			this.labelKey1.Name = "labelKey1";
			this.labelKey1.Size = new System.Drawing.Size(137, 16);
			this.labelKey1.TabIndex = 8;
			this.labelKey1.Text = "Registration Key:";
			this.labelKey1.UseMnemonic = false;
			// 
			// labelNum1
			// 
			this.labelNum1.Location = new System.Drawing.Point(8, 26);
			this.labelNum1.Name = "labelNum1";
			this.labelNum1.Size = new System.Drawing.Size(137, 16);
			this.labelNum1.TabIndex = 0;
			this.labelNum1.Text = "Registration Number:";
			this.labelNum1.UseMnemonic = false;
			// 
			// grpLicense2
			// 
			this.grpLicense2.Controls.Add(this.dash12);
			this.grpLicense2.Controls.Add(this.dash11);
			this.grpLicense2.Controls.Add(this.dash10);
			this.grpLicense2.Controls.Add(this.dash9);
			this.grpLicense2.Controls.Add(this.dash8);
			this.grpLicense2.Controls.Add(this.dash7);
			this.grpLicense2.Controls.Add(this.btnRegister2);
			this.grpLicense2.Controls.Add(this.key2_part4);
			this.grpLicense2.Controls.Add(this.key2_part3);
			this.grpLicense2.Controls.Add(this.key2_part2);
			this.grpLicense2.Controls.Add(this.key2_part1);
			this.grpLicense2.Controls.Add(this.num2_part4);
			this.grpLicense2.Controls.Add(this.num2_part3);
			this.grpLicense2.Controls.Add(this.num2_part2);
			this.grpLicense2.Controls.Add(this.num2_part1);
			this.grpLicense2.Controls.Add(this.labelKey2);
			this.grpLicense2.Controls.Add(this.labelNum2);
			this.grpLicense2.Location = new System.Drawing.Point(10, 24);
			this.grpLicense2.Name = "grpLicense2";
			this.grpLicense2.Size = new System.Drawing.Size(444, 74);
			this.grpLicense2.TabIndex = 0;
			this.grpLicense2.TabStop = false;
			this.grpLicense2.Text = "2nd License: Recording and Dial Paste features";
			// 
			// dash12
			// 
			this.dash12.Location = new System.Drawing.Point(277, 46);
			this.dash12.Name = "dash12";
			this.dash12.Size = new System.Drawing.Size(10, 14);
			this.dash12.TabIndex = 14;
			this.dash12.Text = "-";
			this.dash12.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// dash11
			// 
			this.dash11.Location = new System.Drawing.Point(230, 46);
			this.dash11.Name = "dash11";
			this.dash11.Size = new System.Drawing.Size(10, 14);
			this.dash11.TabIndex = 12;
			this.dash11.Text = "-";
			this.dash11.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// dash10
			// 
			this.dash10.Location = new System.Drawing.Point(185, 46);
			this.dash10.Name = "dash10";
			this.dash10.Size = new System.Drawing.Size(10, 14);
			this.dash10.TabIndex = 10;
			this.dash10.Text = "-";
			this.dash10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// dash9
			// 
			this.dash9.Location = new System.Drawing.Point(277, 26);
			this.dash9.Name = "dash9";
			this.dash9.Size = new System.Drawing.Size(10, 14);
			this.dash9.TabIndex = 6;
			this.dash9.Text = "-";
			this.dash9.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// dash8
			// 
			this.dash8.Location = new System.Drawing.Point(230, 26);
			this.dash8.Name = "dash8";
			this.dash8.Size = new System.Drawing.Size(10, 14);
			this.dash8.TabIndex = 4;
			this.dash8.Text = "-";
			this.dash8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// dash7
			// 
			this.dash7.Location = new System.Drawing.Point(185, 26);
			this.dash7.Name = "dash7";
			this.dash7.Size = new System.Drawing.Size(10, 14);
			this.dash7.TabIndex = 2;
			this.dash7.Text = "-";
			this.dash7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// btnRegister2
			// 
			this.btnRegister2.Enabled = false;
			this.btnRegister2.Location = new System.Drawing.Point(327, 42);
			this.btnRegister2.Name = "btnRegister2";
			this.btnRegister2.Size = new System.Drawing.Size(107, 20);
			this.btnRegister2.TabIndex = 16;
			this.btnRegister2.Text = "Register";
			this.btnRegister2.Click += new System.EventHandler(this.EventCommon_ClickRegister);
			// 
			// key2_part4
			// 
			this.key2_part4.AutoSize = false;
			this.key2_part4.Enabled = false;
			this.key2_part4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.key2_part4.Location = new System.Drawing.Point(288, 42);
			this.key2_part4.MaxLength = 4;
			this.key2_part4.Name = "key2_part4";
			this.key2_part4.Size = new System.Drawing.Size(33, 20);
			this.key2_part4.TabIndex = 15;
			this.key2_part4.Text = "";
			this.key2_part4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EventsKeyDown_Filter);
			this.key2_part4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.EventsClick_AutoSelect);
			this.key2_part4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EventsKeyPress_Filter);
			this.key2_part4.TextChanged += new System.EventHandler(this.EventEdit_AutoTab);
			this.key2_part4.Enter += new System.EventHandler(this.EventsEdit_AutoSelect);
			// 
			// key2_part3
			// 
			this.key2_part3.AutoSize = false;
			this.key2_part3.Enabled = false;
			this.key2_part3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.key2_part3.Location = new System.Drawing.Point(242, 42);
			this.key2_part3.MaxLength = 4;
			this.key2_part3.Name = "key2_part3";
			this.key2_part3.Size = new System.Drawing.Size(32, 20);
			this.key2_part3.TabIndex = 13;
			this.key2_part3.Text = "";
			this.key2_part3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EventsKeyDown_Filter);
			this.key2_part3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.EventsClick_AutoSelect);
			this.key2_part3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EventsKeyPress_Filter);
			this.key2_part3.TextChanged += new System.EventHandler(this.EventEdit_AutoTab);
			this.key2_part3.Enter += new System.EventHandler(this.EventsEdit_AutoSelect);
			// 
			// key2_part2
			// 
			this.key2_part2.AutoSize = false;
			this.key2_part2.Enabled = false;
			this.key2_part2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.key2_part2.Location = new System.Drawing.Point(197, 42);
			this.key2_part2.MaxLength = 4;
			this.key2_part2.Name = "key2_part2";
			this.key2_part2.Size = new System.Drawing.Size(31, 20);
			this.key2_part2.TabIndex = 11;
			this.key2_part2.Text = "";
			this.key2_part2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EventsKeyDown_Filter);
			this.key2_part2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.EventsClick_AutoSelect);
			this.key2_part2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EventsKeyPress_Filter);
			this.key2_part2.TextChanged += new System.EventHandler(this.EventEdit_AutoTab);
			this.key2_part2.Enter += new System.EventHandler(this.EventsEdit_AutoSelect);
			// 
			// key2_part1
			// 
			this.key2_part1.AutoSize = false;
			this.key2_part1.Enabled = false;
			this.key2_part1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.key2_part1.Location = new System.Drawing.Point(150, 42);
			this.key2_part1.MaxLength = 4;
			this.key2_part1.Name = "key2_part1";
			this.key2_part1.Size = new System.Drawing.Size(32, 20);
			this.key2_part1.TabIndex = 9;
			this.key2_part1.Text = "";
			this.key2_part1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EventsKeyDown_Filter);
			this.key2_part1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.EventsClick_AutoSelect);
			this.key2_part1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EventsKeyPress_Filter);
			this.key2_part1.TextChanged += new System.EventHandler(this.EventEdit_AutoTab);
			this.key2_part1.Enter += new System.EventHandler(this.EventsEdit_AutoSelect);
			// 
			// num2_part4
			// 
			this.num2_part4.AutoSize = false;
			this.num2_part4.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.num2_part4.Location = new System.Drawing.Point(288, 26);
			this.num2_part4.Name = "num2_part4";
			this.num2_part4.ReadOnly = true;
			this.num2_part4.Size = new System.Drawing.Size(33, 20);
			this.num2_part4.TabIndex = 7;
			this.num2_part4.TabStop = false;
			this.num2_part4.Text = "0000";
			this.num2_part4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// num2_part3
			// 
			this.num2_part3.AutoSize = false;
			this.num2_part3.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.num2_part3.Location = new System.Drawing.Point(242, 26);
			this.num2_part3.Name = "num2_part3";
			this.num2_part3.ReadOnly = true;
			this.num2_part3.Size = new System.Drawing.Size(32, 20);
			this.num2_part3.TabIndex = 5;
			this.num2_part3.TabStop = false;
			this.num2_part3.Text = "0000";
			this.num2_part3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// num2_part2
			// 
			this.num2_part2.AutoSize = false;
			this.num2_part2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.num2_part2.Location = new System.Drawing.Point(197, 26);
			this.num2_part2.Name = "num2_part2";
			this.num2_part2.ReadOnly = true;
			this.num2_part2.Size = new System.Drawing.Size(31, 20);
			this.num2_part2.TabIndex = 3;
			this.num2_part2.TabStop = false;
			this.num2_part2.Text = "0000";
			this.num2_part2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// num2_part1
			// 
			this.num2_part1.AutoSize = false;
			this.num2_part1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.num2_part1.Location = new System.Drawing.Point(150, 26);
			this.num2_part1.Name = "num2_part1";
			this.num2_part1.ReadOnly = true;
			this.num2_part1.Size = new System.Drawing.Size(32, 20);
			this.num2_part1.TabIndex = 1;
			this.num2_part1.TabStop = false;
			this.num2_part1.Text = "0000";
			this.num2_part1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// labelKey2
			// 
			this.labelKey2.Location = new System.Drawing.Point(8, 48);
			this.labelKey2.Name = "labelKey2";
			this.labelKey2.Size = new System.Drawing.Size(137, 16);
			this.labelKey2.TabIndex = 8;
			this.labelKey2.Text = "Registration Key:";
			this.labelKey2.UseMnemonic = false;
			// 
			// labelNum2
			// 
			this.labelNum2.Location = new System.Drawing.Point(8, 26);
			this.labelNum2.Name = "labelNum2";
			this.labelNum2.Size = new System.Drawing.Size(137, 16);
			this.labelNum2.TabIndex = 0;
			this.labelNum2.Text = "Registration Number:";
			this.labelNum2.UseMnemonic = false;
			// 
			// grpOptional
			// 
			this.grpOptional.Controls.Add(this.grpLicense2);
			this.grpOptional.Location = new System.Drawing.Point(10, 144);
			this.grpOptional.Name = "grpOptional";
			this.grpOptional.Size = new System.Drawing.Size(464, 110);
			this.grpOptional.TabIndex = 1;
			this.grpOptional.TabStop = false;
			this.grpOptional.Text = "Optional Features";
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(201, 262);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(83, 23);
			this.btnOk.TabIndex = 2;
			this.btnOk.Text = "&OK";
			// 
			// LicenseType2
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(484, 293);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.grpBasic);
			this.Controls.Add(this.grpOptional);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LicenseType2";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "KX-NCS8100 License Registration";
			this.grpBasic.ResumeLayout(false);
			this.grpLicense1.ResumeLayout(false);
			this.grpLicense2.ResumeLayout(false);
			this.grpOptional.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		
		public int GetFeatureBits()
		{
			return mFeatureBits;
		}
		
		/// <summary>
		/// With a null controller nothing changes, so the designer's English texts stay in place.
		/// </summary>
		public unsafe void InitializeLanguageSet(CLangController in_lc) {
			if (null != in_lc)
			{
				mLangController = in_lc;
				StringBuilder sb = new StringBuilder();

				sb.AppendFormat("{0} KX-NCS8100 {1}", in_lc.GetItem("main_gui", "D0"), in_lc.GetItem("main_gui", "D1"));
				Text = sb.ToString();
				sb.Remove(0, sb.Length);

				grpBasic.Text = in_lc.GetItem("main_gui", "D2");
				grpLicense1.Text = in_lc.GetItem("main_gui", "D4");
				grpOptional.Text = in_lc.GetItem("main_gui", "D6");
				grpLicense2.Text = in_lc.GetItem("main_gui", "D10");

				btnOk.Text = in_lc.GetItem("main_gui", "K1");
				btnRegister1.Text = in_lc.GetItem("main_gui", "K7");
				btnRegister2.Text = in_lc.GetItem("main_gui", "K7");

				labelNum1.Text = in_lc.GetItem("main_gui", "D12");
				labelNum2.Text = in_lc.GetItem("main_gui", "D12");
				labelKey1.Text = in_lc.GetItem("main_gui", "D13");
				labelKey2.Text = in_lc.GetItem("main_gui", "D13");

				// The settings pointer comes from IpptTools; InitEasyMainte runs before the type
				// query so that it reads initialised settings.
				IpptTools.CSettings *IpptSetting = Module.GetIPPTSettings();
				Module.InitEasyMainte(IpptSetting);
				mPbxType = Module.GetEasyMainteType(IpptSetting);
				
				// The heading is blanked only when the PBX type is 0 and the stored license code
				// fails the check; otherwise it shows the localized text.
				if (mPbxType == 0 && !Module.CheckLicense(Module.GetLicenseCode())){
					lblLicenseHeading1.Text = String.Empty;
				}else {
					lblLicenseHeading1.Text = in_lc.GetItem("main_gui", "D17");
				}
			}
		}
		
		private void CustomCleanup()
		{
		}
		
		/// <summary>
		/// Gives 0 for license index 0 or 1 and 1 for any other index. Each call adds one attempt:
		/// on the third attempt for the same index, for example counts 1 and 2 then 3, DialogResult
		/// becomes Abort, which closes the modal form.
		/// </summary>
		private unsafe int ValidateClickCount(int* in_set)
		{
			int final_result = -1;
			switch (*in_set) {
 				case 0:
 					++mRegister1Count;
 					if (3 <= mRegister1Count) {
 						// 3 times retry
 						DialogResult = DialogResult.Abort;
 					}
 					final_result = 0;
 					break;
 				case 1:
 					++mRegister2Count;
 					if (3 <= mRegister2Count) {
 						// 3 times retry
 						DialogResult = DialogResult.Abort;
 					}
 					final_result = 0;
 					break;
 				default:
					final_result = 1;
 					break;
			}
			return final_result;
		}
		
		private void AddBit(int in_bit)
		{
			mFeatureBits |= in_bit;
		}
		
		private void RemoveBit(int in_bit)
		{
			// Example: bits 0111 with RemoveBit(0010) gives 0101.
			mFeatureBits &= ~in_bit;
		}
		
		private void EventEdit_AutoTab(object sender, System.EventArgs e)
		{
			TextBox aStr = (TextBox)sender;
			if (null != aStr && 4 <= aStr.Text.Length) {
				// Only tab stops are considered and the search wraps. The number boxes have
				// TabStop off, so focus goes to the next key box or, after part 4, to the Register
				// button.
				SelectNextControl(aStr, true, true, true, true);
			}
		}
		
		private void EventsEdit_AutoSelect(object sender, EventArgs e)
		{
			TextBox aStr = (TextBox)sender;
			if (null != aStr && 0 < aStr.Text.Length) {
				aStr.SelectAll();
			}
		}
		
		private void EventsClick_AutoSelect(object sender, MouseEventArgs e)
		{
			// Reuses the Enter logic so that a mouse click also selects the existing text.
			EventsEdit_AutoSelect(sender, null);
		}
		
		private void EventsKeyPress_Filter(object sender, KeyPressEventArgs e)
		{
			if (InvalidInputCheck) {
				e.Handled = true;
			}
		}
		
		private void EventsKeyDown_Filter(object sender, KeyEventArgs e)
		{
			// Cleared on every key so a rejection from the previous key never carries over.
			InvalidInputCheck = false;
			
			// Keys pressed with Control held are never filtered.
			if (!e.Control) {
				int key_value = (int)e.KeyCode;
				// 48–57 are the top-row digit keys, and these are rejected when Shift is held.
				// Numpad digits (96–105), Delete (46), Backspace (8) and the arrow keys (37–40)
				// are always allowed.
				if ((key_value < 48 || 57 < key_value) || e.Shift) {
					if ((key_value < 96 || 105 < key_value) && key_value != 46 && key_value != 8 && (key_value < 37 || 40 < key_value)) {
						InvalidInputCheck = true;
					}
				}
			}
		}
	}
}
