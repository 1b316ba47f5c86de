using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Prisanor.RENNENEX.Platform;
using Prisanor.RENNENEX.Localization;

namespace Prisanor.RENNENEX.WindowsClient.Dialogs
{
    /// <summary>
    /// Writes the account's companies to a tab-separated text file, one company a line after a
    /// header line; frmConverter reads the same layout.
    /// </summary>
    public class frmExportData : Form
    {
        internal static readonly string[] Columns = { "Name", "Address1", "Address2", "Address3", "City", "StateProvince", "PostalCode", "Country", "Phone", "IsActive" };

        private User mUser;
        private long langID = 1;
        private TextBox textFile;
        private Color office2007CustomColor;

        public frmExportData(User user)
        {
            mUser = user;
            if (mUser != null && mUser.UserID != 0)
                langID = mUser.Language;
            this.Text = LocalizationFunctions.GetLocalizedText(langID, "frmExportData", "frmExportData");
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(420, 85);

            textFile = new TextBox();
            textFile.SetBounds(12, 12, 315, 20);
            Button btnBrowse = new Button();
            btnBrowse.Text = "...";
            btnBrowse.SetBounds(333, 10, 75, 23);
            btnBrowse.Click += new EventHandler(btnBrowse_Click);
            Button btnOk = new Button();
            btnOk.Text = LocalizationFunctions.GetLocalizedText(langID, "frmMessageBox", "OK");
            btnOk.SetBounds(252, 50, 75, 23);
            btnOk.Click += new EventHandler(btnOk_Click);
            Button btnCancel = new Button();
            btnCancel.Text = LocalizationFunctions.GetLocalizedText(langID, "frmMessageBox", "Cancel");
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(333, 50, 75, 23);
            this.AcceptButton = btnOk;
            this.CancelButton = btnCancel;
            this.Controls.AddRange(new Control[] { textFile, btnBrowse, btnOk, btnCancel });
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "Text (*.txt)|*.txt|All (*.*)|*.*";
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    textFile.Text = dlg.FileName;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (textFile.Text == "")
                return;
            try
            {
                using (StreamWriter writer = new StreamWriter(textFile.Text))
                {
                    writer.WriteLine(string.Join("\t", Columns));
                    foreach (Company c in mUser.ParentAccount.Companies)
                        writer.WriteLine(string.Join("\t", new string[] { c.Name, c.Address1, c.Address2, c.Address3, c.City, c.StateProvince, c.PostalCode, c.Country, c.Phone, c.IsActive.ToString() }).Replace("\r", " ").Replace("\n", " "));
                }
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                using (frmException frmEx = new frmException(mUser, ex))
                    frmEx.ShowDialog(this);
            }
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
