/*
 * Licence registration dialog. ShowRegistration sets the state label from Module.GetLicenseCode
 * and then shows the form modally. Register hands the typed number and key to the validator of the
 * configured PBX type. A valid key is saved and the label is refreshed, while a rejected one
 * raises a message box. InitializeLanguageSet has to run before ShowRegistration, because
 * ShowState and the message box read their texts through mLangController.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace software_ippt
{
	// Trial / registration information dialog, opened from the licence tab of the settings:
	// shows whether this PC holds a registered licence and registers a licence key
	public class TrialInfo : Form
	{
		private CLangController mLangController;
		private Label lblState;
		private Label lblNumber;
		private TextBox txtNumber;
		private Label lblKey;
		private TextBox txtKey;
		private Button btnRegister;
		private Button btnOK;

		public TrialInfo()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.lblState = new Label();
			this.lblNumber = new Label();
			this.txtNumber = new TextBox();
			this.lblKey = new Label();
			this.txtKey = new TextBox();
			this.btnRegister = new Button();
			this.btnOK = new Button();
			this.SuspendLayout();
			this.lblState.Location = new Point(12, 12);
			this.lblState.Size = new Size(376, 32);
			this.lblNumber.Location = new Point(12, 54);
			this.lblNumber.Size = new Size(130, 16);
			this.lblNumber.Text = "Registration Number:";
			this.txtNumber.Location = new Point(148, 51);
			this.txtNumber.Size = new Size(240, 20);
			this.txtNumber.MaxLength = 19;
			this.lblKey.Location = new Point(12, 82);
			this.lblKey.Size = new Size(130, 16);
			this.lblKey.Text = "Registration Key:";
			this.txtKey.Location = new Point(148, 79);
			this.txtKey.Size = new Size(240, 20);
			this.txtKey.MaxLength = 19;
			this.btnRegister.Location = new Point(148, 110);
			this.btnRegister.Size = new Size(100, 24);
			this.btnRegister.Text = "Register";
			this.btnRegister.Click += new EventHandler(EventRegister_Click);
			this.btnOK.Location = new Point(288, 110);
			this.btnOK.Size = new Size(100, 24);
			this.btnOK.Text = "OK";
			this.btnOK.DialogResult = DialogResult.OK;
			this.AcceptButton = this.btnOK;
			this.ClientSize = new Size(400, 146);
			this.Controls.AddRange(new Control[] { this.lblState, this.lblNumber, this.txtNumber, this.lblKey, this.txtKey, this.btnRegister, this.btnOK });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TrialInfo";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "License Registration";
			this.ResumeLayout(false);
		}

		public void InitializeLanguageSet(CLangController in_lc)
		{
			mLangController = in_lc;
			this.Text = in_lc.GetItem("main_gui", "D0") + " " + in_lc.GetItem("main_gui", "D1");
			lblNumber.Text = in_lc.GetItem("main_gui", "D12");
			lblKey.Text = in_lc.GetItem("main_gui", "D13");
			btnRegister.Text = in_lc.GetItem("main_gui", "K7");
			btnOK.Text = in_lc.GetItem("main_gui", "K1");
		}

		//! Show the registration state and let the user register a key
		public void ShowRegistration()
		{
			ShowState();
			ShowDialog();
		}

		//! Registered when the stored licence code passes the licence check
		private void ShowState()
		{
			lblState.Text = mLangController.GetItem("main_gui", Module.CheckLicense(Module.GetLicenseCode()) ? "D19" : "D18");
		}

		//! Check the key against the registration number (the validator of the configured PBX); a valid key is stored
		private unsafe void EventRegister_Click(object sender, EventArgs e)
		{
			// Appending \0 gives the native validators zero-terminated ASCII strings, and fixed
			// pins both arrays only for the length of the call.
			byte[] number = Encoding.ASCII.GetBytes(txtNumber.Text + "\0");
			byte[] key = Encoding.ASCII.GetBytes(txtKey.Text + "\0");
			int valid;
			fixed (byte* pNumber = number, pKey = key)
			{
				valid = (2 == Module.GetPbxType(Module.GetSettings())) ? Module.ValidateLicense8100(pNumber, pKey) : Module.ValidateLicense(pNumber, pKey);
			}

			if (0 != valid)
			{
				// Only the key is saved, not the number, and the settings file is written at once;
				// ShowState then reads the state again.
				IpptTools.CSettingsFile.SetString("LicenseCode", txtKey.Text);
				IpptTools.CSettingsFile.Save();
				ShowState();
				return;
			}

			MessageBox.Show(this, mLangController.GetItem("main_gui", "D14"), mLangController.GetItem("main_gui", "J3"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			// After a rejected key, the key box is emptied and focused for another try, and the
			// number is kept.
			txtKey.Text = string.Empty;
			txtKey.Focus();
		}
	}
}
