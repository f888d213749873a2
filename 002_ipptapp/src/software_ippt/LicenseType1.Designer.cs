namespace software_ippt
{
	public partial class LicenseType1 : System.Windows.Forms.Form
	{
		System.Windows.Forms.GroupBox grpBasic;
		System.Windows.Forms.GroupBox grpOptional;
		System.Windows.Forms.GroupBox grpLicense1;
		System.Windows.Forms.GroupBox grpLicense2;
		System.Windows.Forms.GroupBox grpLicense3;
		System.Windows.Forms.GroupBox grpLicense4;
		System.Windows.Forms.Label lblLicenseHeading1;
		System.Windows.Forms.TextBox num1_part1;
		System.Windows.Forms.TextBox num1_part2;
		System.Windows.Forms.TextBox num1_part3;
		System.Windows.Forms.TextBox num1_part4;
		System.Windows.Forms.TextBox key1_part3;
		System.Windows.Forms.TextBox key1_part2;
		System.Windows.Forms.TextBox key1_part4;
		System.Windows.Forms.TextBox key1_part1;
		System.Windows.Forms.Button btnRegister1;
		System.Windows.Forms.Label labelNum1;
		System.Windows.Forms.Label labelKey1;
		System.Windows.Forms.Button btnRegister2;
		System.Windows.Forms.TextBox key2_part4;
		System.Windows.Forms.TextBox key2_part3;
		System.Windows.Forms.TextBox key2_part2;
		System.Windows.Forms.TextBox key2_part1;
		System.Windows.Forms.TextBox num2_part4;
		System.Windows.Forms.TextBox num2_part3;
		System.Windows.Forms.TextBox num2_part2;
		System.Windows.Forms.TextBox num2_part1;
		System.Windows.Forms.Label labelKey2;
		System.Windows.Forms.Label labelNum2;
		System.Windows.Forms.TextBox key3_part4;
		System.Windows.Forms.TextBox key3_part3;
		System.Windows.Forms.TextBox key3_part2;
		System.Windows.Forms.TextBox key3_part1;
		System.Windows.Forms.TextBox num3_part4;
		System.Windows.Forms.TextBox num3_part3;
		System.Windows.Forms.TextBox num3_part2;
		System.Windows.Forms.TextBox num3_part1;
		System.Windows.Forms.Label labelKey3;
		System.Windows.Forms.Label labelNum3;
		System.Windows.Forms.TextBox key4_part4;
		System.Windows.Forms.TextBox key4_part3;
		System.Windows.Forms.TextBox key4_part2;
		System.Windows.Forms.TextBox key4_part1;
		System.Windows.Forms.TextBox num4_part4;
		System.Windows.Forms.TextBox num4_part3;
		System.Windows.Forms.TextBox num4_part2;
		System.Windows.Forms.TextBox num4_part1;
		System.Windows.Forms.Label labelKey4;
		System.Windows.Forms.Label labelNum4;
		System.Windows.Forms.Button btnRegister3;
		System.Windows.Forms.Button btnRegister4;
		System.Windows.Forms.Button btnOK;
		System.Windows.Forms.Label dash1;
		System.Windows.Forms.Label dash2;
		System.Windows.Forms.Label dash3;
		System.Windows.Forms.Label dash6;
		System.Windows.Forms.Label dash5;
		System.Windows.Forms.Label dash4;
		System.Windows.Forms.Label dash12;
		System.Windows.Forms.Label dash11;
		System.Windows.Forms.Label dash10;
		System.Windows.Forms.Label dash9;
		System.Windows.Forms.Label dash8;
		System.Windows.Forms.Label dash7;
		System.Windows.Forms.Label dash18;
		System.Windows.Forms.Label dash17;
		System.Windows.Forms.Label dash16;
		System.Windows.Forms.Label dash15;
		System.Windows.Forms.Label dash14;
		System.Windows.Forms.Label dash13;
		System.Windows.Forms.Label dash24;
		System.Windows.Forms.Label dash23;
		System.Windows.Forms.Label dash22;
		System.Windows.Forms.Label dash21;
		System.Windows.Forms.Label dash20;
		System.Windows.Forms.Label dash19;
		private System.ComponentModel.Container components /* = null */;

		private System.Windows.Forms.TextBox[,] num_set;
		private System.Windows.Forms.TextBox[,] key_set;
		private System.Windows.Forms.Button[] btn_set;
		private c mMappingState;
		private int mFeatureBits;
		private d mMappingFeature;
		private int mRegister1Count;
		private int mRegister2Count;
		private int mRegister3Count;
		private int mRegister4Count;
		private CLangController mLangController;
		private int mPbxType;
		private bool InvalidInputCheck;

		public LicenseType1() {
			mLangController = null;
			InitializeComponent();
			CustomInitialize();
		}

		protected override void Dispose( System.Boolean disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
					CustomCleanup();
				}
			}
			base.Dispose( disposing );
		}

		void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(LicenseType1));
			this.components = null;
			this.grpBasic = new System.Windows.Forms.GroupBox();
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
			this.lblLicenseHeading1 = new System.Windows.Forms.Label();
			this.grpOptional = new System.Windows.Forms.GroupBox();
			this.grpLicense3 = new System.Windows.Forms.GroupBox();
			this.dash18 = new System.Windows.Forms.Label();
			this.dash17 = new System.Windows.Forms.Label();
			this.dash16 = new System.Windows.Forms.Label();
			this.dash15 = new System.Windows.Forms.Label();
			this.dash14 = new System.Windows.Forms.Label();
			this.dash13 = new System.Windows.Forms.Label();
			this.btnRegister3 = new System.Windows.Forms.Button();
			this.key3_part4 = new System.Windows.Forms.TextBox();
			this.key3_part3 = new System.Windows.Forms.TextBox();
			this.key3_part2 = new System.Windows.Forms.TextBox();
			this.key3_part1 = new System.Windows.Forms.TextBox();
			this.num3_part4 = new System.Windows.Forms.TextBox();
			this.num3_part3 = new System.Windows.Forms.TextBox();
			this.num3_part2 = new System.Windows.Forms.TextBox();
			this.num3_part1 = new System.Windows.Forms.TextBox();
			this.labelKey3 = new System.Windows.Forms.Label();
			this.labelNum3 = new System.Windows.Forms.Label();
			this.grpLicense4 = new System.Windows.Forms.GroupBox();
			this.dash24 = new System.Windows.Forms.Label();
			this.dash23 = new System.Windows.Forms.Label();
			this.dash22 = new System.Windows.Forms.Label();
			this.dash21 = new System.Windows.Forms.Label();
			this.dash20 = new System.Windows.Forms.Label();
			this.dash19 = new System.Windows.Forms.Label();
			this.btnRegister4 = new System.Windows.Forms.Button();
			this.key4_part4 = new System.Windows.Forms.TextBox();
			this.key4_part3 = new System.Windows.Forms.TextBox();
			this.key4_part2 = new System.Windows.Forms.TextBox();
			this.key4_part1 = new System.Windows.Forms.TextBox();
			this.num4_part4 = new System.Windows.Forms.TextBox();
			this.num4_part3 = new System.Windows.Forms.TextBox();
			this.num4_part2 = new System.Windows.Forms.TextBox();
			this.num4_part1 = new System.Windows.Forms.TextBox();
			this.labelKey4 = new System.Windows.Forms.Label();
			this.labelNum4 = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.grpBasic.SuspendLayout();
			this.grpLicense1.SuspendLayout();
			this.grpLicense2.SuspendLayout();
			this.grpOptional.SuspendLayout();
			this.grpLicense3.SuspendLayout();
			this.grpLicense4.SuspendLayout();
			this.SuspendLayout();
			this.grpBasic.Controls.Add(this.grpLicense1);
			this.grpBasic.Controls.Add(this.grpLicense2);
			this.grpBasic.Controls.Add(this.lblLicenseHeading1);
			this.grpBasic.Location = new System.Drawing.Point(10, 12);
			this.grpBasic.Name = "grpBasic";
			this.grpBasic.Size = new System.Drawing.Size(464, 194);
			this.grpBasic.TabIndex = 0;
			this.grpBasic.TabStop = false;
			this.grpBasic.Text = "Basic Features";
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
			this.grpLicense1.TabIndex = 1;
			this.grpLicense1.TabStop = false;
			this.grpLicense1.Text = "1st License";
			this.dash6.Location = new System.Drawing.Point(277, 46);
			this.dash6.Name = "dash6";
			this.dash6.Size = new System.Drawing.Size(10, 14);
			this.dash6.TabIndex = 16;
			this.dash6.Text = "-";
			this.dash6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.dash5.Location = new System.Drawing.Point(230, 46);
			this.dash5.Name = "dash5";
			this.dash5.Size = new System.Drawing.Size(10, 14);
			this.dash5.TabIndex = 15;
			this.dash5.Text = "-";
			this.dash5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.dash4.Location = new System.Drawing.Point(185, 46);
			this.dash4.Name = "dash4";
			this.dash4.Size = new System.Drawing.Size(10, 14);
			this.dash4.TabIndex = 14;
			this.dash4.Text = "-";
			this.dash4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.dash3.Location = new System.Drawing.Point(277, 26);
			this.dash3.Name = "dash3";
			this.dash3.Size = new System.Drawing.Size(10, 14);
			this.dash3.TabIndex = 13;
			this.dash3.Text = "-";
			this.dash3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.dash2.Location = new System.Drawing.Point(230, 26);
			this.dash2.Name = "dash2";
			this.dash2.Size = new System.Drawing.Size(10, 14);
			this.dash2.TabIndex = 12;
			this.dash2.Text = "-";
			this.dash2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.dash1.Location = new System.Drawing.Point(185, 26);
			this.dash1.Name = "dash1";
			this.dash1.Size = new System.Drawing.Size(10, 14);
			this.dash1.TabIndex = 11;
			this.dash1.Text = "-";
			this.dash1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnRegister1.Location = new System.Drawing.Point(327, 42);
			this.btnRegister1.Name = "btnRegister1";
			this.btnRegister1.Size = new System.Drawing.Size(109, 20);
			this.btnRegister1.TabIndex = 10;
			this.btnRegister1.Text = "Register";
			this.btnRegister1.Click += new System.EventHandler(EventCommon_ClickRegister);
			this.key1_part4.AutoSize = false;
			this.key1_part4.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.key1_part4.Location = new System.Drawing.Point(288, 42);
			this.key1_part4.MaxLength = 4;
			this.key1_part4.Name = "key1_part4";
			this.key1_part4.Size = new System.Drawing.Size(33, 20);
			this.key1_part4.TabIndex = 9;
			this.key1_part4.Text = "";
			this.key1_part4.KeyDown += new System.Windows.Forms.KeyEventHandler(EventsKeyDown_Filter);
			this.key1_part4.MouseDown += new System.Windows.Forms.MouseEventHandler(EventsClick_AutoSelect);
			this.key1_part4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(EventsKeyPress_Filter);
			this.key1_part4.TextChanged += new System.EventHandler(EventEdit_AutoTab);
			this.key1_part4.Enter += new System.EventHandler(EventsEdit_AutoSelect);
			this.key1_part3.AutoSize = false;
			this.key1_part3.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.key1_part3.Location = new System.Drawing.Point(242, 42);
			this.key1_part3.MaxLength = 4;
			this.key1_part3.Name = "key1_part3";
			this.key1_part3.Size = new System.Drawing.Size(32, 20);
			this.key1_part3.TabIndex = 8;
			this.key1_part3.Text = "";
			this.key1_part3.KeyDown += new System.Windows.Forms.KeyEventHandler(EventsKeyDown_Filter);
			this.key1_part3.MouseDown += new System.Windows.Forms.MouseEventHandler(EventsClick_AutoSelect);
			this.key1_part3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(EventsKeyPress_Filter);
			this.key1_part3.TextChanged += new System.EventHandler(EventEdit_AutoTab);
			this.key1_part3.Enter += new System.EventHandler(EventsEdit_AutoSelect);
			this.key1_part2.AutoSize = false;
			this.key1_part2.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.key1_part2.Location = new System.Drawing.Point(197, 42);
			this.key1_part2.MaxLength = 4;
			this.key1_part2.Name = "key1_part2";
			this.key1_part2.Size = new System.Drawing.Size(31, 20);
			this.key1_part2.TabIndex = 7;
			this.key1_part2.Text = "";
			this.key1_part2.KeyDown += new System.Windows.Forms.KeyEventHandler(EventsKeyDown_Filter);
			this.key1_part2.MouseDown += new System.Windows.Forms.MouseEventHandler(EventsClick_AutoSelect);
			this.key1_part2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(EventsKeyPress_Filter);
			this.key1_part2.TextChanged += new System.EventHandler(EventEdit_AutoTab);
			this.key1_part2.Enter += new System.EventHandler(EventsEdit_AutoSelect);
			this.key1_part1.AutoSize = false;
			this.key1_part1.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.key1_part1.Location = new System.Drawing.Point(150, 42);
			this.key1_part1.MaxLength = 4;
			this.key1_part1.Name = "key1_part1";
			this.key1_part1.Size = new System.Drawing.Size(32, 20);
			this.key1_part1.TabIndex = 6;
			this.key1_part1.Text = "";
			this.key1_part1.KeyDown += new System.Windows.Forms.KeyEventHandler(EventsKeyDown_Filter);
			this.key1_part1.MouseDown += new System.Windows.Forms.MouseEventHandler(EventsClick_AutoSelect);
			this.key1_part1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(EventsKeyPress_Filter);
			this.key1_part1.TextChanged += new System.EventHandler(EventEdit_AutoTab);
			this.key1_part1.Enter += new System.EventHandler(EventsEdit_AutoSelect);
			this.num1_part4.AutoSize = false;
			this.num1_part4.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.num1_part4.Location = new System.Drawing.Point(288, 26);
			this.num1_part4.Name = "num1_part4";
			this.num1_part4.ReadOnly = true;
			this.num1_part4.Size = new System.Drawing.Size(33, 20);
			this.num1_part4.TabIndex = 4;
			this.num1_part4.TabStop = false;
			this.num1_part4.Text = "0000";
			this.num1_part4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.num1_part3.AutoSize = false;
			this.num1_part3.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.num1_part3.Location = new System.Drawing.Point(242, 26);
			this.num1_part3.Name = "num1_part3";
			this.num1_part3.ReadOnly = true;
			this.num1_part3.Size = new System.Drawing.Size(32, 20);
			this.num1_part3.TabIndex = 3;
			this.num1_part3.TabStop = false;
			this.num1_part3.Text = "0000";
			this.num1_part3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.num1_part2.AutoSize = false;
			this.num1_part2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.num1_part2.Location = new System.Drawing.Point(197, 26);
			this.num1_part2.Name = "num1_part2";
			this.num1_part2.ReadOnly = true;
			this.num1_part2.Size = new System.Drawing.Size(31, 20);
			this.num1_part2.TabIndex = 2;
			this.num1_part2.TabStop = false;
			this.num1_part2.Text = "0000";
			this.num1_part2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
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
			this.labelKey1.Location = new System.Drawing.Point(8, 48);
			this.labelKey1.Name = "labelKey1";
			this.labelKey1.Size = new System.Drawing.Size(137, 16);
			this.labelKey1.TabIndex = 5;
			this.labelKey1.Text = "Registration Key:";
			this.labelKey1.UseMnemonic = false;
			this.labelNum1.Location = new System.Drawing.Point(8, 26);
			this.labelNum1.Name = "labelNum1";
			this.labelNum1.Size = new System.Drawing.Size(137, 16);
			this.labelNum1.TabIndex = 0;
			this.labelNum1.Text = "Registration Number:";
			this.labelNum1.UseMnemonic = false;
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
			this.grpLicense2.Location = new System.Drawing.Point(10, 108);
			this.grpLicense2.Name = "grpLicense2";
			this.grpLicense2.Size = new System.Drawing.Size(444, 74);
			this.grpLicense2.TabIndex = 2;
			this.grpLicense2.TabStop = false;
			this.grpLicense2.Text = "2nd License";
			this.dash12.Location = new System.Drawing.Point(277, 46);
			this.dash12.Name = "dash12";
			this.dash12.Size = new System.Drawing.Size(10, 14);
			this.dash12.TabIndex = 22;
			this.dash12.Text = "-";
			this.dash12.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.dash11.Location = new System.Drawing.Point(230, 46);
			this.dash11.Name = "dash11";
			this.dash11.Size = new System.Drawing.Size(10, 14);
			this.dash11.TabIndex = 21;
			this.dash11.Text = "-";
			this.dash11.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.dash10.Location = new System.Drawing.Point(185, 46);
			this.dash10.Name = "dash10";
			this.dash10.Size = new System.Drawing.Size(10, 14);
			this.dash10.TabIndex = 20;
			this.dash10.Text = "-";
			this.dash10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.dash9.Location = new System.Drawing.Point(277, 26);
			this.dash9.Name = "dash9";
			this.dash9.Size = new System.Drawing.Size(10, 14);
			this.dash9.TabIndex = 19;
			this.dash9.Text = "-";
			this.dash9.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.dash8.Location = new System.Drawing.Point(230, 26);
			this.dash8.Name = "dash8";
			this.dash8.Size = new System.Drawing.Size(10, 14);
			this.dash8.TabIndex = 18;
			this.dash8.Text = "-";
			this.dash8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.dash7.Location = new System.Drawing.Point(185, 26);
			this.dash7.Name = "dash7";
			this.dash7.Size = new System.Drawing.Size(10, 14);
			this.dash7.TabIndex = 17;
			this.dash7.Text = "-";
			this.dash7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnRegister2.Enabled = false;
			this.btnRegister2.Location = new System.Drawing.Point(327, 42);
			this.btnRegister2.Name = "btnRegister2";
			this.btnRegister2.Size = new System.Drawing.Size(109, 20);
			this.btnRegister2.TabIndex = 10;
			this.btnRegister2.Text = "Register";
			this.btnRegister2.Click += new System.EventHandler(EventCommon_ClickRegister);
			this.key2_part4.AutoSize = false;
			this.key2_part4.Enabled = false;
			this.key2_part4.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.key2_part4.Location = new System.Drawing.Point(288, 42);
			this.key2_part4.MaxLength = 4;
			this.key2_part4.Name = "key2_part4";
			this.key2_part4.Size = new System.Drawing.Size(33, 20);
			this.key2_part4.TabIndex = 9;
			this.key2_part4.Text = "";
			this.key2_part4.KeyDown += new System.Windows.Forms.KeyEventHandler(EventsKeyDown_Filter);
			this.key2_part4.MouseDown += new System.Windows.Forms.MouseEventHandler(EventsClick_AutoSelect);
			this.key2_part4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(EventsKeyPress_Filter);
			this.key2_part4.TextChanged += new System.EventHandler(EventEdit_AutoTab);
			this.key2_part4.Enter += new System.EventHandler(EventsEdit_AutoSelect);
			this.key2_part3.AutoSize = false;
			this.key2_part3.Enabled = false;
			this.key2_part3.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.key2_part3.Location = new System.Drawing.Point(242, 42);
			this.key2_part3.MaxLength = 4;
			this.key2_part3.Name = "key2_part3";
			this.key2_part3.Size = new System.Drawing.Size(32, 20);
			this.key2_part3.TabIndex = 8;
			this.key2_part3.Text = "";
			this.key2_part3.KeyDown += new System.Windows.Forms.KeyEventHandler(EventsKeyDown_Filter);
			this.key2_part3.MouseDown += new System.Windows.Forms.MouseEventHandler(EventsClick_AutoSelect);
			this.key2_part3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(EventsKeyPress_Filter);
			this.key2_part3.TextChanged += new System.EventHandler(EventEdit_AutoTab);
			this.key2_part3.Enter += new System.EventHandler(EventsEdit_AutoSelect);
			this.key2_part2.AutoSize = false;
			this.key2_part2.Enabled = false;
			this.key2_part2.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.key2_part2.Location = new System.Drawing.Point(197, 42);
			this.key2_part2.MaxLength = 4;
			this.key2_part2.Name = "key2_part2";
			this.key2_part2.Size = new System.Drawing.Size(31, 20);
			this.key2_part2.TabIndex = 7;
			this.key2_part2.Text = "";
			this.key2_part2.KeyDown += new System.Windows.Forms.KeyEventHandler(EventsKeyDown_Filter);
			this.key2_part2.MouseDown += new System.Windows.Forms.MouseEventHandler(EventsClick_AutoSelect);
			this.key2_part2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(EventsKeyPress_Filter);
			this.key2_part2.TextChanged += new System.EventHandler(EventEdit_AutoTab);
			this.key2_part2.Enter += new System.EventHandler(EventsEdit_AutoSelect);
			this.key2_part1.AutoSize = false;
			this.key2_part1.Enabled = false;
			this.key2_part1.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.key2_part1.Location = new System.Drawing.Point(150, 42);
			this.key2_part1.MaxLength = 4;
			this.key2_part1.Name = "key2_part1";
			this.key2_part1.Size = new System.Drawing.Size(32, 20);
			this.key2_part1.TabIndex = 6;
			this.key2_part1.Text = "";
			this.key2_part1.KeyDown += new System.Windows.Forms.KeyEventHandler(EventsKeyDown_Filter);
			this.key2_part1.MouseDown += new System.Windows.Forms.MouseEventHandler(EventsClick_AutoSelect);
			this.key2_part1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(EventsKeyPress_Filter);
			this.key2_part1.TextChanged += new System.EventHandler(EventEdit_AutoTab);
			this.key2_part1.Enter += new System.EventHandler(EventsEdit_AutoSelect);
			this.num2_part4.AutoSize = false;
			this.num2_part4.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.num2_part4.Location = new System.Drawing.Point(288, 26);
			this.num2_part4.Name = "num2_part4";
			this.num2_part4.ReadOnly = true;
			this.num2_part4.Size = new System.Drawing.Size(33, 20);
			this.num2_part4.TabIndex = 4;
			this.num2_part4.TabStop = false;
			this.num2_part4.Text = "0000";
			this.num2_part4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.num2_part3.AutoSize = false;
			this.num2_part3.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.num2_part3.Location = new System.Drawing.Point(242, 26);
			this.num2_part3.Name = "num2_part3";
			this.num2_part3.ReadOnly = true;
			this.num2_part3.Size = new System.Drawing.Size(32, 20);
			this.num2_part3.TabIndex = 3;
			this.num2_part3.TabStop = false;
			this.num2_part3.Text = "0000";
			this.num2_part3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.num2_part2.AutoSize = false;
			this.num2_part2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.num2_part2.Location = new System.Drawing.Point(197, 26);
			this.num2_part2.Name = "num2_part2";
			this.num2_part2.ReadOnly = true;
			this.num2_part2.Size = new System.Drawing.Size(31, 20);
			this.num2_part2.TabIndex = 2;
			this.num2_part2.TabStop = false;
			this.num2_part2.Text = "0000";
			this.num2_part2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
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
			this.labelKey2.Location = new System.Drawing.Point(8, 48);
			this.labelKey2.Name = "labelKey2";
			this.labelKey2.Size = new System.Drawing.Size(137, 16);
			this.labelKey2.TabIndex = 5;
			this.labelKey2.Text = "Registration Key:";
			this.labelKey2.UseMnemonic = false;
			this.labelNum2.Location = new System.Drawing.Point(8, 26);
			this.labelNum2.Name = "labelNum2";
			this.labelNum2.Size = new System.Drawing.Size(137, 16);
			this.labelNum2.TabIndex = 0;
			this.labelNum2.Text = "Registration Number:";
			this.labelNum2.UseMnemonic = false;
			this.lblLicenseHeading1.Location = new System.Drawing.Point(10, 14);
			this.lblLicenseHeading1.Name = "lblLicenseHeading1";
			this.lblLicenseHeading1.Size = new System.Drawing.Size(444, 18);
			this.lblLicenseHeading1.TabIndex = 0;
			this.lblLicenseHeading1.Text = "Two licenses are required for basic features.";
			this.lblLicenseHeading1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblLicenseHeading1.UseMnemonic = false;
			this.grpOptional.Controls.Add(this.grpLicense3);
			this.grpOptional.Controls.Add(this.grpLicense4);
			this.grpOptional.Location = new System.Drawing.Point(10, 222);
			this.grpOptional.Name = "grpOptional";
			this.grpOptional.Size = new System.Drawing.Size(464, 186);
			this.grpOptional.TabIndex = 1;
			this.grpOptional.TabStop = false;
			this.grpOptional.Text = "Optional Features";
			this.grpLicense3.Controls.Add(this.dash18);
			this.grpLicense3.Controls.Add(this.dash17);
			this.grpLicense3.Controls.Add(this.dash16);
			this.grpLicense3.Controls.Add(this.dash15);
			this.grpLicense3.Controls.Add(this.dash14);
			this.grpLicense3.Controls.Add(this.dash13);
			this.grpLicense3.Controls.Add(this.btnRegister3);
			this.grpLicense3.Controls.Add(this.key3_part4);
			this.grpLicense3.Controls.Add(this.key3_part3);
			this.grpLicense3.Controls.Add(this.key3_part2);
			this.grpLicense3.Controls.Add(this.key3_part1);
			this.grpLicense3.Controls.Add(this.num3_part4);
			this.grpLicense3.Controls.Add(this.num3_part3);
			this.grpLicense3.Controls.Add(this.num3_part2);
			this.grpLicense3.Controls.Add(this.num3_part1);
			this.grpLicense3.Controls.Add(this.labelKey3);
			this.grpLicense3.Controls.Add(this.labelNum3);
			this.grpLicense3.Location = new System.Drawing.Point(10, 20);
			this.grpLicense3.Name = "grpLicense3";
			this.grpLicense3.Size = new System.Drawing.Size(444, 74);
			this.grpLicense3.TabIndex = 0;
			this.grpLicense3.TabStop = false;
			this.grpLicense3.Text = "3rd License: Dial Paste feature";
			this.dash18.Location = new System.Drawing.Point(277, 46);
			this.dash18.Name = "dash18";
			this.dash18.Size = new System.Drawing.Size(10, 14);
			this.dash18.TabIndex = 28;
			this.dash18.Text = "-";
			this.dash18.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.dash17.Location = new System.Drawing.Point(230, 46);
			this.dash17.Name = "dash17";
			this.dash17.Size = new System.Drawing.Size(10, 14);
			this.dash17.TabIndex = 27;
			this.dash17.Text = "-";
			this.dash17.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.dash16.Location = new System.Drawing.Point(185, 46);
			this.dash16.Name = "dash16";
			this.dash16.Size = new System.Drawing.Size(10, 14);
			this.dash16.TabIndex = 26;
			this.dash16.Text = "-";
			this.dash16.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.dash15.Location = new System.Drawing.Point(277, 26);
			this.dash15.Name = "dash15";
			this.dash15.Size = new System.Drawing.Size(10, 14);
			this.dash15.TabIndex = 25;
			this.dash15.Text = "-";
			this.dash15.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.dash14.Location = new System.Drawing.Point(230, 26);
			this.dash14.Name = "dash14";
			this.dash14.Size = new System.Drawing.Size(10, 14);
			this.dash14.TabIndex = 24;
			this.dash14.Text = "-";
			this.dash14.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.dash13.Location = new System.Drawing.Point(185, 26);
			this.dash13.Name = "dash13";
			this.dash13.Size = new System.Drawing.Size(10, 14);
			this.dash13.TabIndex = 23;
			this.dash13.Text = "-";
			this.dash13.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnRegister3.Enabled = false;
			this.btnRegister3.Location = new System.Drawing.Point(327, 42);
			this.btnRegister3.Name = "btnRegister3";
			this.btnRegister3.Size = new System.Drawing.Size(109, 20);
			this.btnRegister3.TabIndex = 10;
			this.btnRegister3.Text = "Register";
			this.btnRegister3.Click += new System.EventHandler(EventCommon_ClickRegister);
			this.key3_part4.AutoSize = false;
			this.key3_part4.Enabled = false;
			this.key3_part4.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.key3_part4.Location = new System.Drawing.Point(288, 42);
			this.key3_part4.MaxLength = 4;
			this.key3_part4.Name = "key3_part4";
			this.key3_part4.Size = new System.Drawing.Size(33, 20);
			this.key3_part4.TabIndex = 9;
			this.key3_part4.Text = "";
			this.key3_part4.KeyDown += new System.Windows.Forms.KeyEventHandler(EventsKeyDown_Filter);
			this.key3_part4.MouseDown += new System.Windows.Forms.MouseEventHandler(EventsClick_AutoSelect);
			this.key3_part4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(EventsKeyPress_Filter);
			this.key3_part4.TextChanged += new System.EventHandler(EventEdit_AutoTab);
			this.key3_part4.Enter += new System.EventHandler(EventsEdit_AutoSelect);
			this.key3_part3.AutoSize = false;
			this.key3_part3.Enabled = false;
			this.key3_part3.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.key3_part3.Location = new System.Drawing.Point(242, 42);
			this.key3_part3.MaxLength = 4;
			this.key3_part3.Name = "key3_part3";
			this.key3_part3.Size = new System.Drawing.Size(32, 20);
			this.key3_part3.TabIndex = 8;
			this.key3_part3.Text = "";
			this.key3_part3.KeyDown += new System.Windows.Forms.KeyEventHandler(EventsKeyDown_Filter);
			this.key3_part3.MouseDown += new System.Windows.Forms.MouseEventHandler(EventsClick_AutoSelect);
			this.key3_part3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(EventsKeyPress_Filter);
			this.key3_part3.TextChanged += new System.EventHandler(EventEdit_AutoTab);
			this.key3_part3.Enter += new System.EventHandler(EventsEdit_AutoSelect);
			this.key3_part2.AutoSize = false;
			this.key3_part2.Enabled = false;
			this.key3_part2.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.key3_part2.Location = new System.Drawing.Point(197, 42);
			this.key3_part2.MaxLength = 4;
			this.key3_part2.Name = "key3_part2";
			this.key3_part2.Size = new System.Drawing.Size(31, 20);
			this.key3_part2.TabIndex = 7;
			this.key3_part2.Text = "";
			this.key3_part2.KeyDown += new System.Windows.Forms.KeyEventHandler(EventsKeyDown_Filter);
			this.key3_part2.MouseDown += new System.Windows.Forms.MouseEventHandler(EventsClick_AutoSelect);
			this.key3_part2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(EventsKeyPress_Filter);
			this.key3_part2.TextChanged += new System.EventHandler(EventEdit_AutoTab);
			this.key3_part2.Enter += new System.EventHandler(EventsEdit_AutoSelect);
			this.key3_part1.AutoSize = false;
			this.key3_part1.Enabled = false;
			this.key3_part1.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.key3_part1.Location = new System.Drawing.Point(150, 42);
			this.key3_part1.MaxLength = 4;
			this.key3_part1.Name = "key3_part1";
			this.key3_part1.Size = new System.Drawing.Size(32, 20);
			this.key3_part1.TabIndex = 6;
			this.key3_part1.Text = "";
			this.key3_part1.KeyDown += new System.Windows.Forms.KeyEventHandler(EventsKeyDown_Filter);
			this.key3_part1.MouseDown += new System.Windows.Forms.MouseEventHandler(EventsClick_AutoSelect);
			this.key3_part1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(EventsKeyPress_Filter);
			this.key3_part1.TextChanged += new System.EventHandler(EventEdit_AutoTab);
			this.key3_part1.Enter += new System.EventHandler(EventsEdit_AutoSelect);
			this.num3_part4.AutoSize = false;
			this.num3_part4.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.num3_part4.Location = new System.Drawing.Point(288, 26);
			this.num3_part4.Name = "num3_part4";
			this.num3_part4.ReadOnly = true;
			this.num3_part4.Size = new System.Drawing.Size(33, 20);
			this.num3_part4.TabIndex = 4;
			this.num3_part4.TabStop = false;
			this.num3_part4.Text = "0000";
			this.num3_part4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.num3_part3.AutoSize = false;
			this.num3_part3.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.num3_part3.Location = new System.Drawing.Point(242, 26);
			this.num3_part3.Name = "num3_part3";
			this.num3_part3.ReadOnly = true;
			this.num3_part3.Size = new System.Drawing.Size(32, 20);
			this.num3_part3.TabIndex = 3;
			this.num3_part3.TabStop = false;
			this.num3_part3.Text = "0000";
			this.num3_part3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.num3_part2.AutoSize = false;
			this.num3_part2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.num3_part2.Location = new System.Drawing.Point(197, 26);
			this.num3_part2.Name = "num3_part2";
			this.num3_part2.ReadOnly = true;
			this.num3_part2.Size = new System.Drawing.Size(31, 20);
			this.num3_part2.TabIndex = 2;
			this.num3_part2.TabStop = false;
			this.num3_part2.Text = "0000";
			this.num3_part2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.num3_part1.AutoSize = false;
			this.num3_part1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.num3_part1.Location = new System.Drawing.Point(150, 26);
			this.num3_part1.Name = "num3_part1";
			this.num3_part1.ReadOnly = true;
			this.num3_part1.Size = new System.Drawing.Size(32, 20);
			this.num3_part1.TabIndex = 1;
			this.num3_part1.TabStop = false;
			this.num3_part1.Text = "0000";
			this.num3_part1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.labelKey3.Location = new System.Drawing.Point(8, 48);
			this.labelKey3.Name = "labelKey3";
			this.labelKey3.Size = new System.Drawing.Size(137, 16);
			this.labelKey3.TabIndex = 5;
			this.labelKey3.Text = "Registration Key:";
			this.labelKey3.UseMnemonic = false;
			this.labelNum3.Location = new System.Drawing.Point(8, 26);
			this.labelNum3.Name = "labelNum3";
			this.labelNum3.Size = new System.Drawing.Size(137, 16);
			this.labelNum3.TabIndex = 0;
			this.labelNum3.Text = "Registration Number:";
			this.labelNum3.UseMnemonic = false;
			this.grpLicense4.Controls.Add(this.dash24);
			this.grpLicense4.Controls.Add(this.dash23);
			this.grpLicense4.Controls.Add(this.dash22);
			this.grpLicense4.Controls.Add(this.dash21);
			this.grpLicense4.Controls.Add(this.dash20);
			this.grpLicense4.Controls.Add(this.dash19);
			this.grpLicense4.Controls.Add(this.btnRegister4);
			this.grpLicense4.Controls.Add(this.key4_part4);
			this.grpLicense4.Controls.Add(this.key4_part3);
			this.grpLicense4.Controls.Add(this.key4_part2);
			this.grpLicense4.Controls.Add(this.key4_part1);
			this.grpLicense4.Controls.Add(this.num4_part4);
			this.grpLicense4.Controls.Add(this.num4_part3);
			this.grpLicense4.Controls.Add(this.num4_part2);
			this.grpLicense4.Controls.Add(this.num4_part1);
			this.grpLicense4.Controls.Add(this.labelKey4);
			this.grpLicense4.Controls.Add(this.labelNum4);
			this.grpLicense4.Location = new System.Drawing.Point(10, 100);
			this.grpLicense4.Name = "grpLicense4";
			this.grpLicense4.Size = new System.Drawing.Size(444, 74);
			this.grpLicense4.TabIndex = 1;
			this.grpLicense4.TabStop = false;
			this.grpLicense4.Text = "4th License: Reserved";
			this.dash24.Location = new System.Drawing.Point(277, 46);
			this.dash24.Name = "dash24";
			this.dash24.Size = new System.Drawing.Size(10, 14);
			this.dash24.TabIndex = 28;
			this.dash24.Text = "-";
			this.dash24.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.dash23.Location = new System.Drawing.Point(230, 46);
			this.dash23.Name = "dash23";
			this.dash23.Size = new System.Drawing.Size(10, 14);
			this.dash23.TabIndex = 27;
			this.dash23.Text = "-";
			this.dash23.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.dash22.Location = new System.Drawing.Point(183, 46);
			this.dash22.Name = "dash22";
			this.dash22.Size = new System.Drawing.Size(10, 14);
			this.dash22.TabIndex = 26;
			this.dash22.Text = "-";
			this.dash22.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.dash21.Location = new System.Drawing.Point(277, 26);
			this.dash21.Name = "dash21";
			this.dash21.Size = new System.Drawing.Size(10, 14);
			this.dash21.TabIndex = 25;
			this.dash21.Text = "-";
			this.dash21.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.dash20.Location = new System.Drawing.Point(230, 26);
			this.dash20.Name = "dash20";
			this.dash20.Size = new System.Drawing.Size(10, 14);
			this.dash20.TabIndex = 24;
			this.dash20.Text = "-";
			this.dash20.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.dash19.Location = new System.Drawing.Point(183, 26);
			this.dash19.Name = "dash19";
			this.dash19.Size = new System.Drawing.Size(10, 14);
			this.dash19.TabIndex = 23;
			this.dash19.Text = "-";
			this.dash19.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnRegister4.Enabled = false;
			this.btnRegister4.Location = new System.Drawing.Point(327, 42);
			this.btnRegister4.Name = "btnRegister4";
			this.btnRegister4.Size = new System.Drawing.Size(109, 20);
			this.btnRegister4.TabIndex = 10;
			this.btnRegister4.Text = "Register";
			this.btnRegister4.Click += new System.EventHandler(EventCommon_ClickRegister);
			this.key4_part4.AutoSize = false;
			this.key4_part4.Enabled = false;
			this.key4_part4.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.key4_part4.Location = new System.Drawing.Point(288, 42);
			this.key4_part4.MaxLength = 4;
			this.key4_part4.Name = "key4_part4";
			this.key4_part4.Size = new System.Drawing.Size(32, 20);
			this.key4_part4.TabIndex = 9;
			this.key4_part4.Text = "";
			this.key4_part4.KeyDown += new System.Windows.Forms.KeyEventHandler(EventsKeyDown_Filter);
			this.key4_part4.MouseDown += new System.Windows.Forms.MouseEventHandler(EventsClick_AutoSelect);
			this.key4_part4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(EventsKeyPress_Filter);
			this.key4_part4.TextChanged += new System.EventHandler(EventEdit_AutoTab);
			this.key4_part4.Enter += new System.EventHandler(EventsEdit_AutoSelect);
			this.key4_part3.AutoSize = false;
			this.key4_part3.Enabled = false;
			this.key4_part3.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.key4_part3.Location = new System.Drawing.Point(242, 42);
			this.key4_part3.MaxLength = 4;
			this.key4_part3.Name = "key4_part3";
			this.key4_part3.Size = new System.Drawing.Size(31, 20);
			this.key4_part3.TabIndex = 8;
			this.key4_part3.Text = "";
			this.key4_part3.KeyDown += new System.Windows.Forms.KeyEventHandler(EventsKeyDown_Filter);
			this.key4_part3.MouseDown += new System.Windows.Forms.MouseEventHandler(EventsClick_AutoSelect);
			this.key4_part3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(EventsKeyPress_Filter);
			this.key4_part3.TextChanged += new System.EventHandler(EventEdit_AutoTab);
			this.key4_part3.Enter += new System.EventHandler(EventsEdit_AutoSelect);
			this.key4_part2.AutoSize = false;
			this.key4_part2.Enabled = false;
			this.key4_part2.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.key4_part2.Location = new System.Drawing.Point(197, 42);
			this.key4_part2.MaxLength = 4;
			this.key4_part2.Name = "key4_part2";
			this.key4_part2.Size = new System.Drawing.Size(31, 20);
			this.key4_part2.TabIndex = 7;
			this.key4_part2.Text = "";
			this.key4_part2.KeyDown += new System.Windows.Forms.KeyEventHandler(EventsKeyDown_Filter);
			this.key4_part2.MouseDown += new System.Windows.Forms.MouseEventHandler(EventsClick_AutoSelect);
			this.key4_part2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(EventsKeyPress_Filter);
			this.key4_part2.TextChanged += new System.EventHandler(EventEdit_AutoTab);
			this.key4_part2.Enter += new System.EventHandler(EventsEdit_AutoSelect);
			this.key4_part1.AutoSize = false;
			this.key4_part1.Enabled = false;
			this.key4_part1.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.key4_part1.Location = new System.Drawing.Point(150, 42);
			this.key4_part1.MaxLength = 4;
			this.key4_part1.Name = "key4_part1";
			this.key4_part1.Size = new System.Drawing.Size(32, 20);
			this.key4_part1.TabIndex = 6;
			this.key4_part1.Text = "";
			this.key4_part1.KeyDown += new System.Windows.Forms.KeyEventHandler(EventsKeyDown_Filter);
			this.key4_part1.MouseDown += new System.Windows.Forms.MouseEventHandler(EventsClick_AutoSelect);
			this.key4_part1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(EventsKeyPress_Filter);
			this.key4_part1.TextChanged += new System.EventHandler(EventEdit_AutoTab);
			this.key4_part1.Enter += new System.EventHandler(EventsEdit_AutoSelect);
			this.num4_part4.AutoSize = false;
			this.num4_part4.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.num4_part4.Location = new System.Drawing.Point(288, 26);
			this.num4_part4.Name = "num4_part4";
			this.num4_part4.ReadOnly = true;
			this.num4_part4.Size = new System.Drawing.Size(32, 20);
			this.num4_part4.TabIndex = 4;
			this.num4_part4.TabStop = false;
			this.num4_part4.Text = "0000";
			this.num4_part4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.num4_part3.AutoSize = false;
			this.num4_part3.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.num4_part3.Location = new System.Drawing.Point(242, 26);
			this.num4_part3.Name = "num4_part3";
			this.num4_part3.ReadOnly = true;
			this.num4_part3.Size = new System.Drawing.Size(31, 20);
			this.num4_part3.TabIndex = 3;
			this.num4_part3.TabStop = false;
			this.num4_part3.Text = "0000";
			this.num4_part3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.num4_part2.AutoSize = false;
			this.num4_part2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.num4_part2.Location = new System.Drawing.Point(197, 26);
			this.num4_part2.Name = "num4_part2";
			this.num4_part2.ReadOnly = true;
			this.num4_part2.Size = new System.Drawing.Size(31, 20);
			this.num4_part2.TabIndex = 2;
			this.num4_part2.TabStop = false;
			this.num4_part2.Text = "0000";
			this.num4_part2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.num4_part1.AutoSize = false;
			this.num4_part1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.num4_part1.Location = new System.Drawing.Point(150, 26);
			this.num4_part1.Name = "num4_part1";
			this.num4_part1.ReadOnly = true;
			this.num4_part1.Size = new System.Drawing.Size(32, 20);
			this.num4_part1.TabIndex = 1;
			this.num4_part1.TabStop = false;
			this.num4_part1.Text = "0000";
			this.num4_part1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.labelKey4.Location = new System.Drawing.Point(8, 48);
			this.labelKey4.Name = "labelKey4";
			this.labelKey4.Size = new System.Drawing.Size(137, 16);
			this.labelKey4.TabIndex = 5;
			this.labelKey4.Text = "Registration Key:";
			this.labelKey4.UseMnemonic = false;
			this.labelNum4.Location = new System.Drawing.Point(8, 26);
			this.labelNum4.Name = "labelNum4";
			this.labelNum4.Size = new System.Drawing.Size(137, 16);
			this.labelNum4.TabIndex = 0;
			this.labelNum4.Text = "Registration Number:";
			this.labelNum4.UseMnemonic = false;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(201, 414);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(83, 23);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "&OK";
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(484, 443);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.grpBasic);
			this.Controls.Add(this.grpOptional);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LicenseType1";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "KX-TDA0350 License Registration";
			this.grpBasic.ResumeLayout(false);
			this.grpLicense1.ResumeLayout(false);
			this.grpLicense2.ResumeLayout(false);
			this.grpOptional.ResumeLayout(false);
			this.grpLicense3.ResumeLayout(false);
			this.grpLicense4.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		public int GetFeatureBits()
		{
			return mFeatureBits;
		}

// Apply the texts of the selected language
		public unsafe void InitializeLanguageSet(CLangController in_lc)
		{
			if (null != in_lc)
			{
				mLangController = in_lc;
				System.Text.StringBuilder caption = new System.Text.StringBuilder();
				caption.AppendFormat("{0} KX-TDA0350 {1}", in_lc.GetItem("main_gui", "D0"), in_lc.GetItem("main_gui", "D1"));
				this.Text = caption.ToString();
				caption.Remove(0, caption.Length);

				grpBasic.Text = in_lc.GetItem("main_gui", "D2");
				grpLicense1.Text = in_lc.GetItem("main_gui", "D4");
				grpLicense2.Text = in_lc.GetItem("main_gui", "D5");
				grpOptional.Text = in_lc.GetItem("main_gui", "D6");
				grpLicense3.Text = in_lc.GetItem("main_gui", "D7");
				grpLicense4.Text = in_lc.GetItem("main_gui", "D8");
				btnOK.Text = in_lc.GetItem("main_gui", "K1");

				string registerText = in_lc.GetItem("main_gui", "K7");
				btnRegister1.Text = registerText;
				btnRegister2.Text = in_lc.GetItem("main_gui", "K7");
				btnRegister3.Text = in_lc.GetItem("main_gui", "K7");
				btnRegister4.Text = in_lc.GetItem("main_gui", "K7");

				labelNum1.Text = in_lc.GetItem("main_gui", "D12");
				labelNum2.Text = in_lc.GetItem("main_gui", "D12");
				labelNum3.Text = in_lc.GetItem("main_gui", "D12");
				labelNum4.Text = in_lc.GetItem("main_gui", "D12");
				labelKey1.Text = in_lc.GetItem("main_gui", "D13");
				labelKey2.Text = in_lc.GetItem("main_gui", "D13");
				labelKey3.Text = in_lc.GetItem("main_gui", "D13");
				labelKey4.Text = in_lc.GetItem("main_gui", "D13");

				IpptTools.CSettings* settings = Module.GetSettings();
				Module.LoadSettings(settings);
				mPbxType = Module.GetPbxType(settings);

				string headingKey;
				if (Module.UsesSingleLicense(Module.GetAppInfo()) || mPbxType == 1)
				{
					headingKey = "D16";
				}
				else
				{
					headingKey = "D3";
				}
				lblLicenseHeading1.Text = in_lc.GetItem("main_gui", headingKey);
			}
		}

		void CustomCleanup()
		{
		}

		unsafe int ValidateClickCount(int *in_set)
		{
			switch (*in_set)
			{
				case 0:
					mRegister1Count++;
					if (mRegister1Count >= 3)
					{
						DialogResult = System.Windows.Forms.DialogResult.Retry;
					}
				break;
				case 1:
					mRegister2Count++;
					if (mRegister2Count >= 3)
					{
						DialogResult = System.Windows.Forms.DialogResult.Retry;
					}
				break;
				case 2:
					mRegister3Count++;
					if (mRegister3Count >= 3)
					{
						DialogResult = System.Windows.Forms.DialogResult.Retry;
					}
				break;
				case 3:
					mRegister4Count++;
					if (mRegister4Count >= 3)
					{
						DialogResult = System.Windows.Forms.DialogResult.Retry;
					}
				break;
				default:
					return (1);
			}
			return (0);
		}

		void AddBit(int in_bit)
		{
			mFeatureBits |= in_bit;
		}

		void RemoveBit(int in_bit)
		{
			mFeatureBits &= ~in_bit;
		}

// Tab to the next edit box automatically if the user enters a 4-char code
		void EventEdit_AutoTab(object sender, System.EventArgs e)
		{
			System.Windows.Forms.TextBox textbox = (System.Windows.Forms.TextBox) sender;
			if (null != textbox)
			{
				if (textbox.Text.Length >= 4)
				{
					this.SelectNextControl(textbox, true, true, true, true);
				}
			}
		}

// Automatically select the keyboard input
		void EventsEdit_AutoSelect(object sender, System.EventArgs e)
		{
			System.Windows.Forms.TextBox btn = (System.Windows.Forms.TextBox) sender;
			if (null != btn)
			{
				if (btn.Text.Length > 0)
				{
					btn.SelectAll();
				}
			}
		}

// Select the entire text if the user clicks on it
		void EventsClick_AutoSelect(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			EventsEdit_AutoSelect(sender, null);
		}

// Disallow non-numeric input keys
		void EventsKeyPress_Filter(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (InvalidInputCheck == true)
			{
				e.Handled = true;
			}
		}

// Keyboard filter
		void EventsKeyDown_Filter(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			InvalidInputCheck = false;
			if (e.Control == false)
			{
				switch ((int) e.KeyCode)
				{
					case 0x30: // VK_0		0x30
					case 0x31: // VK_1
					case 0x32: // VK_2
					case 0x33: // VK_3
					case 0x34: // VK_4
					case 0x35: // VK_5
					case 0x36: // VK_6
					case 0x37: // VK_7
					case 0x38: // VK_8
					case 0x39: // VK_9		0x39
						if (e.Shift == true)
						{
							InvalidInputCheck = true;
						}
					break;
					case 0x60: // VK_NUMPAD0	0x60
					case 0x61: // VK_NUMPAD1
					case 0x62: // VK_NUMPAD2
					case 0x63: // VK_NUMPAD3
					case 0x64: // VK_NUMPAD4
					case 0x65: // VK_NUMPAD5
					case 0x66: // VK_NUMPAD6
					case 0x67: // VK_NUMPAD7
					case 0x68: // VK_NUMPAD8
					case 0x69: // VK_NUMPAD9	0x69
					break;
					case 0x2e:	// VK_DELETE	0x2e
					case 0x08:	// VK_BACK		0x08
					case 0x25:	// VK_LEFT		0x25
					case 0x27:	// VK_RIGHT		0x27
					case 0x26:	// VK_UP		0x26
					case 0x28:	// VK_DOWN		0x28
					break;
					case 0x2f:	// VK_HELP		0x2f
					case 0x21:	// VK_PRIOR		0x21
					case 0x22:	// VK_NEXT		0x22
					case 0x23:	// VK_END		0x23
					case 0x24:	// VK_HOME		0x24
					case 0x0d:	// VK_RETURN	0x0d
					case 0x29:	// VK_SELECT	0x29
					case 0x2c:	// VK_SNAPSHOT	0x2c
					case 0x2d:	// VK_INSERT	0x2d
					break;
					default:
						InvalidInputCheck = true;
					break;
				}
			}
		}

	}
}
