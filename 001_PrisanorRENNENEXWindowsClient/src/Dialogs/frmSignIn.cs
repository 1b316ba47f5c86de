using System;
using System.Drawing;
using System.Windows.Forms;
using Prisanor.RENNENEX.DataAccess;
using Prisanor.RENNENEX.Localization;
using Prisanor.RENNENEX.Platform;

namespace Prisanor.RENNENEX.WindowsClient.Dialogs
{
	/// <summary>
	/// Asks for a user name and passphrase and checks them against the database.
	/// </summary>
	public class frmSignIn : Form
	{
		private TextBox txtUserName = new TextBox();
		private TextBox txtPassphrase = new TextBox();
		private Label lblMessage = new Label();
		private DataProvider mDataProvider;
		private long langID;

		/// <summary>The signed-in user after OK.</summary>
		public User User { get; private set; }

		public frmSignIn(DataProvider dataProvider, long languageID)
		{
			mDataProvider = dataProvider;
			langID = languageID;
			this.Name = "frmSignIn";
			this.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, "frmSignIn");
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterParent;
			this.MaximizeBox = this.MinimizeBox = false;
			this.ClientSize = new Size(320, 150);
			txtPassphrase.UseSystemPasswordChar = true;
			lblMessage.ForeColor = Color.Firebrick;
			lblMessage.SetBounds(12, 76, 296, 20);
			Button btnOK = new Button { Text = LocalizationFunctions.GetLocalizedText(langID, "frmMessageBox", "OK"), DialogResult = DialogResult.None };
			Button btnCancel = new Button { Text = LocalizationFunctions.GetLocalizedText(langID, "frmMessageBox", "Cancel"), DialogResult = DialogResult.Cancel };
			btnOK.SetBounds(152, 110, 75, 26);
			btnCancel.SetBounds(233, 110, 75, 26);
			btnOK.Click += new EventHandler(btnOK_Click);
			AddRow("lblUserName", txtUserName, 12);
			AddRow("lblPassphrase", txtPassphrase, 42);
			this.Controls.AddRange(new Control[] { lblMessage, btnOK, btnCancel });
			this.AcceptButton = btnOK;
			this.CancelButton = btnCancel;
		}

		private void AddRow(string key, TextBox box, int top)
		{
			Label label = new Label { Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, key), AutoSize = false };
			label.SetBounds(12, top + 3, 100, 20);
			box.Name = key.Substring(3);
			box.SetBounds(118, top, 190, 22);
			this.Controls.Add(label);
			this.Controls.Add(box);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			try
			{
				User = User.SignIn(mDataProvider, txtUserName.Text, txtPassphrase.Text);
			}
			catch (Exception ex)
			{
				lblMessage.Text = ex.Message;
				return;
			}
			if (User.UserID == 0)
			{
				lblMessage.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, "SignInFailed");
				txtPassphrase.SelectAll();
				txtPassphrase.Focus();
				return;
			}
			this.DialogResult = DialogResult.OK;
		}
	}
}
