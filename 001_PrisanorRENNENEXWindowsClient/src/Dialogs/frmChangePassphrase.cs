using System;
using System.Drawing;
using System.Windows.Forms;
using Prisanor.RENNENEX.Localization;
using Prisanor.RENNENEX.Platform;
using Prisanor.RENNENEX.WindowsClient.Controls;

namespace Prisanor.RENNENEX.WindowsClient.Dialogs
{
	/// <summary>
	/// Changes the signed-in user's passphrase: the old one must match, the new one is typed twice.
	/// </summary>
	public class frmChangePassphrase : Form
	{
		private TextBox txtOldPassphrase = new TextBox();
		private TextBox txtNewPassphrase = new TextBox();
		private TextBox txtRepeatPassphrase = new TextBox();
		private PasswordStrength passwordStrength = new PasswordStrength();
		private Label lblMessage = new Label();
		private User mUser;
		private long langID;

		public frmChangePassphrase(User user)
		{
			mUser = user;
			langID = user.Language;
			this.Name = "frmChangePassphrase";
			this.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, this.Name);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterParent;
			this.MaximizeBox = this.MinimizeBox = false;
			this.ClientSize = new Size(360, 210);
			AddRow("lblOldPassphrase", txtOldPassphrase, 12);
			AddRow("lblNewPassphrase", txtNewPassphrase, 42);
			passwordStrength.SetBounds(158, 68, 190, 20);
			passwordStrength.LangID = langID;
			passwordStrength.CheckPasswordStrength("");
			AddRow("lblRepeatPassphrase", txtRepeatPassphrase, 96);
			txtNewPassphrase.TextChanged += delegate { passwordStrength.CheckPasswordStrength(txtNewPassphrase.Text); };
			lblMessage.ForeColor = Color.Firebrick;
			lblMessage.SetBounds(12, 128, 336, 34);
			Button btnOK = new Button { Name = "btnOK", Text = LocalizationFunctions.GetLocalizedText(langID, "Common", "OK") };
			Button btnCancel = new Button { Text = LocalizationFunctions.GetLocalizedText(langID, "Common", "Cancel"), DialogResult = DialogResult.Cancel };
			btnOK.SetBounds(192, 172, 75, 26);
			btnCancel.SetBounds(273, 172, 75, 26);
			btnOK.Click += new EventHandler(btnOK_Click);
			this.Controls.AddRange(new Control[] { passwordStrength, lblMessage, btnOK, btnCancel });
			this.AcceptButton = btnOK;
			this.CancelButton = btnCancel;
		}

		private void AddRow(string key, TextBox box, int top)
		{
			Label label = new Label { Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, key) };
			label.SetBounds(12, top + 3, 140, 20);
			box.Name = "txt" + key.Substring(3);
			box.UseSystemPasswordChar = true;
			box.SetBounds(158, top, 190, 22);
			this.Controls.Add(label);
			this.Controls.Add(box);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			string key = null;
			if (txtNewPassphrase.Text.Length == 0)
				key = "NewPassphraseEmpty";
			else if (txtNewPassphrase.Text != txtRepeatPassphrase.Text)
				key = "PassphrasesDiffer";
			else
			{
				try
				{
					if (!mUser.ChangePassphrase(txtOldPassphrase.Text, txtNewPassphrase.Text)) key = "OldPassphraseWrong";
				}
				catch (Exception ex)
				{
					lblMessage.Text = ex.Message;
					return;
				}
			}
			if (key != null)
			{
				lblMessage.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, key);
				return;
			}
			this.DialogResult = DialogResult.OK;
		}
	}
}
