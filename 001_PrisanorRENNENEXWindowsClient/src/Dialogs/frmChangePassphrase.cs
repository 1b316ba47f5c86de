/*
 * Dialog that changes a user's passphrase through the user object. It has three masked rows, and a
 * strength meter is refreshed on every edit of the new passphrase. OK checks the input locally
 * before calling the change. On success it closes with DialogResult.OK. Otherwise it shows a
 * localized message, or the exception text, and stays open.
 */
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
	public class frmChangePassphrase : frmDialog
	{
		private TextBox txtOldPassphrase = new TextBox();
		private TextBox txtNewPassphrase = new TextBox();
		private TextBox txtRepeatPassphrase = new TextBox();
		private PasswordStrength passwordStrength = new PasswordStrength();
		private Label lblMessage = new Label();

		public frmChangePassphrase(User user)
		{
			// langID must be set before SetUp and AddRow, because both look up localized text with
			// it.
			mUser = user;
			langID = user.Language;
			this.Name = "frmChangePassphrase";
			SetUp(this, LocalizationFunctions.GetLocalizedText(langID, this.Name, this.Name), 360, 210, true);
			AddRow("lblOldPassphrase", txtOldPassphrase, 12);
			AddRow("lblNewPassphrase", txtNewPassphrase, 42);
			passwordStrength.SetBounds(158, 68, 190, 20);
			passwordStrength.LangID = langID;
			// Scoring an empty string shows the meter's starting state before anything is typed.
			passwordStrength.CheckPasswordStrength("");
			AddRow("lblRepeatPassphrase", txtRepeatPassphrase, 96);
			txtNewPassphrase.TextChanged += delegate { passwordStrength.CheckPasswordStrength(txtNewPassphrase.Text); };
			lblMessage.ForeColor = Color.Firebrick;
			lblMessage.SetBounds(12, 128, 336, 34);
			this.Controls.AddRange(new Control[] { passwordStrength, lblMessage });
			Button btnOK = AddOkCancel("Common", 192, 172, 26);
			btnOK.Name = "btnOK";
			btnOK.Click += new EventHandler(btnOK_Click);
		}

		private void AddRow(string key, TextBox box, int top)
		{
			// Derives the box name from the label key, e.g. "lblOldPassphrase" gives
			// "txtOldPassphrase".
			box.Name = "txt" + key.Substring(3);
			box.UseSystemPasswordChar = true;
			AddRow(this, LocalizationFunctions.GetLocalizedText(langID, this.Name, key), 12, 140, box, new Rectangle(158, top, 190, 22));
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			string key = null;
			// The local checks run first, so ChangePassphrase is only called when the new
			// passphrase is non-empty and matches its repetition.
			if (txtNewPassphrase.Text.Length == 0)
				key = "NewPassphraseEmpty";
			else if (txtNewPassphrase.Text != txtRepeatPassphrase.Text)
				key = "PassphrasesDiffer";
			else
			{
				try
				{
					// A false result means the old passphrase did not match.
					if (!mUser.ChangePassphrase(txtOldPassphrase.Text, txtNewPassphrase.Text)) key = "OldPassphraseWrong";
				}
				catch (Exception ex)
				{
					// Shows the exception's own text, which is not localized, and returns so the
					// dialog stays open.
					lblMessage.Text = ex.Message;
					return;
				}
			}
			if (key != null)
			{
				lblMessage.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, key);
				return;
			}
			// This is the only path that closes the dialog with OK.
			this.DialogResult = DialogResult.OK;
		}
	}
}
