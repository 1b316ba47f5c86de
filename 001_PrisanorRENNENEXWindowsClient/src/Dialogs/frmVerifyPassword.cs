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
    public class frmVerifyPassword : Form
    {
        private User mUser;
        private long langID = 1;
        private TextBox textPassphrase;
        private Label lblError;
        private Color office2007CustomColor;

        public frmVerifyPassword(User user)
        {
            mUser = user;
            if (mUser != null && mUser.UserID != 0)
                langID = mUser.Language;
            this.Text = LocalizationFunctions.GetLocalizedText(langID, "frmVerifyPassword", "frmVerifyPassword");
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(320, 110);

            Label lblPassphrase = new Label();
            lblPassphrase.Text = LocalizationFunctions.GetLocalizedText(langID, "frmVerifyPassword", "lblPassphrase");
            lblPassphrase.SetBounds(12, 15, 100, 20);
            textPassphrase = new TextBox();
            textPassphrase.UseSystemPasswordChar = true;
            textPassphrase.SetBounds(115, 12, 193, 20);
            lblError = new Label();
            lblError.ForeColor = Color.Red;
            lblError.SetBounds(12, 42, 296, 20);

            Button btnOk = new Button();
            btnOk.Text = LocalizationFunctions.GetLocalizedText(langID, "frmMessageBox", "OK");
            btnOk.SetBounds(152, 75, 75, 23);
            btnOk.Click += new EventHandler(btnOk_Click);
            Button btnCancel = new Button();
            btnCancel.Text = LocalizationFunctions.GetLocalizedText(langID, "frmMessageBox", "Cancel");
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(233, 75, 75, 23);
            this.AcceptButton = btnOk;
            this.CancelButton = btnCancel;
            this.Controls.AddRange(new Control[] { lblPassphrase, textPassphrase, lblError, btnOk, btnCancel });
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Signing in again with the typed passphrase checks it against the stored hash.
            if (mUser != null && mUser.UserID != 0 && User.SignIn(mUser.myDataProvider, mUser.UserName, textPassphrase.Text).UserID == mUser.UserID)
            {
                this.DialogResult = DialogResult.OK;
                return;
            }
            lblError.Text = LocalizationFunctions.GetLocalizedText(langID, "frmVerifyPassword", "WrongPassphrase");
            textPassphrase.SelectAll();
            textPassphrase.Focus();
        }

        public string Office2007ColorScheme { get; set; }

        public Color Office2007CustomColor
        {
            get { return office2007CustomColor; }
            set
            {
                office2007CustomColor = value;
                if (!value.IsEmpty)
                    this.BackColor = ControlPaint.LightLight(value);
            }
        }
    }
}
