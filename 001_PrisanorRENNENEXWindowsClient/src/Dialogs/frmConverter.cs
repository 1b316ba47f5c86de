using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Prisanor.RENNENEX.Platform;
using Prisanor.RENNENEX.Localization;

namespace Prisanor.RENNENEX.WindowsClient.Dialogs
{
    /// <summary>
    /// Converts a tab-separated company file (the layout frmExportData writes) into companies of
    /// the user's account; names the account already has are skipped.
    /// </summary>
    public class frmConverter : Form
    {
        private User mUser;
        private long langID = 1;
        private TextBox textFile;
        private Label lblResult;
        private Color office2007CustomColor;

        public frmConverter(User user)
        {
            mUser = user;
            if (mUser != null && mUser.UserID != 0)
                langID = mUser.Language;
            this.Text = LocalizationFunctions.GetLocalizedText(langID, "frmConverter", "frmConverter");
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(420, 110);

            textFile = new TextBox();
            textFile.SetBounds(12, 12, 315, 20);
            Button btnBrowse = new Button();
            btnBrowse.Text = "...";
            btnBrowse.SetBounds(333, 10, 75, 23);
            btnBrowse.Click += new EventHandler(btnBrowse_Click);
            lblResult = new Label();
            lblResult.SetBounds(12, 42, 396, 20);
            Button btnConvert = new Button();
            btnConvert.Text = LocalizationFunctions.GetLocalizedText(langID, "AdminCompaniesView", "btncmdConvert");
            btnConvert.SetBounds(252, 75, 75, 23);
            btnConvert.Click += new EventHandler(btnConvert_Click);
            Button btnClose = new Button();
            btnClose.Text = LocalizationFunctions.GetLocalizedText(langID, "frmMessageBox", "Cancel");
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.SetBounds(333, 75, 75, 23);
            this.CancelButton = btnClose;
            this.Controls.AddRange(new Control[] { textFile, btnBrowse, lblResult, btnConvert, btnClose });
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "Text (*.txt)|*.txt|All (*.*)|*.*";
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    textFile.Text = dlg.FileName;
            }
        }

        private void btnConvert_Click(object sender, EventArgs e)
        {
            try
            {
                int added = 0;
                string[] lines = File.ReadAllLines(textFile.Text);
                // The first line is the header.
                for (int i = 1; i < lines.Length; i++)
                {
                    string[] f = lines[i].Split('\t');
                    if (f.Length < frmExportData.Columns.Length || f[0].Trim() == "" || FindByName(f[0].Trim()))
                        continue;
                    Company company = new Company();
                    company.Name = f[0].Trim();
                    company.Address1 = f[1];
                    company.Address2 = f[2];
                    company.Address3 = f[3];
                    company.City = f[4];
                    company.StateProvince = f[5];
                    company.PostalCode = f[6];
                    company.Country = f[7];
                    company.Phone = f[8];
                    company.IsActive = f[9] != bool.FalseString;
                    company.myDataProvider = mUser.myDataProvider;
                    company.Save(mUser);
                    added++;
                }
                lblResult.Text = string.Format(LocalizationFunctions.GetLocalizedText(langID, "frmConverter", "CompaniesAdded"), added);
            }
            catch (Exception ex)
            {
                using (frmException frmEx = new frmException(mUser, ex))
                    frmEx.ShowDialog(this);
            }
        }

        private bool FindByName(string name)
        {
            foreach (Company c in mUser.ParentAccount.Companies)
                if (string.Compare(c.Name, name, true) == 0) return true;
            return false;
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
