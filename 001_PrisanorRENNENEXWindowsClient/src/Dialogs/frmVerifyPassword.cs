/*
 * Asks the signed-in user to type the passphrase again and closes with OK only when signing in
 * with it gives back the same user ID. A wrong entry keeps the dialog open with an error shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Prisanor.RENNENEX.Platform;
using Prisanor.RENNENEX.Localization;

namespace Prisanor.RENNENEX.WindowsClient.Dialogs
{
    /// <summary>
    /// Asks the signed-in user for the passphrase again; OK only when it matches the stored one.
    /// </summary>
    public class frmVerifyPassword : frmDialog
    {
        private TextBox textPassphrase;
        private Label lblError;

        public frmVerifyPassword(User user)
        {
            SetUp(user, "frmVerifyPassword", 320, 110);

            textPassphrase = new TextBox();
            textPassphrase.UseSystemPasswordChar = true;
            AddRow(this, LocalizationFunctions.GetLocalizedText(langID, "frmVerifyPassword", "lblPassphrase"), 12, 100, textPassphrase, new Rectangle(115, 12, 193, 20));
            lblError = new Label();
            lblError.ForeColor = Color.Red;
            lblError.SetBounds(12, 42, 296, 20);
            this.Controls.Add(lblError);
            // AddOkCancel gives only Cancel a DialogResult, so OK closes nothing by itself and
            // this handler decides the result.
            AddOkCancel("frmMessageBox", 152, 75, 23).Click += new EventHandler(btnOk_Click);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Signing in again with the typed passphrase checks it against the stored hash.
            if (mUser != null && mUser.UserID != 0 && User.SignIn(mUser.myDataProvider, mUser.UserName, textPassphrase.Text).UserID == mUser.UserID)
            {
                // Setting DialogResult on a modal form closes it with OK.
                this.DialogResult = DialogResult.OK;
                return;
            }
            // The text is selected and focused so the next typed passphrase replaces the wrong
            // one.
            lblError.Text = LocalizationFunctions.GetLocalizedText(langID, "frmVerifyPassword", "WrongPassphrase");
            textPassphrase.SelectAll();
            textPassphrase.Focus();
        }
    }
}
