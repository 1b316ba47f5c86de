/*
 * Signs a user in. OK calls User.SignIn with the typed name and passphrase, and the dialog closes
 * with OK only when the returned user has a nonzero UserID, which is then exposed through User.
 * Otherwise a red message appears under the fields and the dialog stays open.
 */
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
	public class frmSignIn : frmDialog
	{
		private TextBox txtUserName = new TextBox();
		private TextBox txtPassphrase = new TextBox();
		private Label lblMessage = new Label();
		private DataProvider mDataProvider;

		/// <summary>The signed-in user after OK.</summary>
		public User User { get; private set; }

		public frmSignIn(DataProvider dataProvider, long languageID)
		{
			mDataProvider = dataProvider;
			// The language is passed in because no user exists yet to take it from.
			langID = languageID;
			this.Name = "frmSignIn";
			SetUp(this, LocalizationFunctions.GetLocalizedText(langID, this.Name, "frmSignIn"), 320, 150, true);
			txtPassphrase.UseSystemPasswordChar = true;
			lblMessage.ForeColor = Color.Firebrick;
			lblMessage.SetBounds(12, 76, 296, 20);
			AddRow("lblUserName", txtUserName, 12);
			AddRow("lblPassphrase", txtPassphrase, 42);
			this.Controls.Add(lblMessage);
			AddOkCancel("frmMessageBox", 152, 110, 26).Click += new EventHandler(btnOK_Click);
		}

		private void AddRow(string key, TextBox box, int top)
		{
			// The text box is named after the key without its first three characters: lblUserName
			// gives UserName.
			box.Name = key.Substring(3);
			AddRow(this, LocalizationFunctions.GetLocalizedText(langID, this.Name, key), 12, 100, box, new Rectangle(118, top, 190, 22));
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			try
			{
				User = User.SignIn(mDataProvider, txtUserName.Text, txtPassphrase.Text);
			}
			catch (Exception ex)
			{
				// A failed call leaves User as it was and shows the exception's message.
				lblMessage.Text = ex.Message;
				return;
			}
			// A returned user with UserID 0 counts as a failed sign-in: the localized failure text
			// appears and the passphrase is selected for retyping.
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
