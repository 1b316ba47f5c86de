using System;
using System.Drawing;
using System.Windows.Forms;
using Prisanor.RENNENEX.Platform;
using Prisanor.RENNENEX.Localization;

namespace Prisanor.RENNENEX.WindowsClient.Dialogs
{
    /// <summary>
    /// Saves a copy of the company's details under a new name for the signed-in user's account.
    /// </summary>
    public class frmCopyCompany : Form
    {
        private Company mCompany;
        private User mUser;
        private long langID = 1;
        private TextBox textName;
        private Color office2007CustomColor;

        public frmCopyCompany(Company company)
        {
            mCompany = company;
            mUser = Program.SignInUser;
            if (mUser != null && mUser.UserID != 0)
                langID = mUser.Language;
            this.Text = LocalizationFunctions.GetLocalizedText(langID, "frmCopyCompany", "frmCopyCompany");
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(360, 85);

            Label lblName = new Label();
            lblName.Text = LocalizationFunctions.GetLocalizedText(langID, "frmCopyCompany", "lblNewName");
            lblName.SetBounds(12, 15, 100, 20);
            textName = new TextBox();
            textName.Text = mCompany.Name;
            textName.SetBounds(115, 12, 233, 20);

            Button btnOk = new Button();
            btnOk.Text = LocalizationFunctions.GetLocalizedText(langID, "frmMessageBox", "OK");
            btnOk.SetBounds(192, 50, 75, 23);
            btnOk.Click += new EventHandler(btnOk_Click);
            Button btnCancel = new Button();
            btnCancel.Text = LocalizationFunctions.GetLocalizedText(langID, "frmMessageBox", "Cancel");
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(273, 50, 75, 23);
            this.AcceptButton = btnOk;
            this.CancelButton = btnCancel;
            this.Controls.AddRange(new Control[] { lblName, textName, btnOk, btnCancel });
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // A copy needs its own name.
            if (textName.Text.Trim() == "" || textName.Text.Trim() == mCompany.Name)
            {
                textName.Focus();
                return;
            }
            Company copy = new Company();
            copy.Name = textName.Text.Trim();
            copy.Address1 = mCompany.Address1;
            copy.Address2 = mCompany.Address2;
            copy.Address3 = mCompany.Address3;
            copy.City = mCompany.City;
            copy.StateProvince = mCompany.StateProvince;
            copy.PostalCode = mCompany.PostalCode;
            copy.Country = mCompany.Country;
            copy.Phone = mCompany.Phone;
            copy.IsActive = mCompany.IsActive;
            copy.myDataProvider = mUser.myDataProvider;
            copy.Save(mUser);
            this.DialogResult = DialogResult.OK;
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
