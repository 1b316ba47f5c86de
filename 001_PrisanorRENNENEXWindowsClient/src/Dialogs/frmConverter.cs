/*
 * Imports companies from a tab-separated file: the header line is skipped, and each later row
 * becomes a Company saved for the user. Rows with too few columns, a blank name, or a name the
 * account already has (compared without case) are skipped, and the number added is shown. Any
 * exception stops the import and opens frmException; rows already saved earlier are not undone
 * here.
 */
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
    public class frmConverter : frmDialog
    {
        private TextBox textFile;
        private Label lblResult;

        public frmConverter(User user)
        {
            SetUp(user, "frmConverter", 420, 110);

            textFile = AddFileRow<OpenFileDialog>();
            lblResult = new Label();
            lblResult.SetBounds(12, 42, 396, 20);
            this.Controls.Add(lblResult);
            AddButton(this, LocalizationFunctions.GetLocalizedText(langID, "AdminCompaniesView", "btncmdConvert"), 252, 75, 23).Click += new EventHandler(btnConvert_Click);
            Button btnClose = AddButton(this, LocalizationFunctions.GetLocalizedText(langID, "frmMessageBox", "Cancel"), 333, 75, 23);
            btnClose.DialogResult = DialogResult.Cancel;
            this.CancelButton = btnClose;
        }

        private void btnConvert_Click(object sender, EventArgs e)
        {
            try
            {
                int added = 0;
                // The whole file is read at once from the path in the file row's box.
                string[] lines = File.ReadAllLines(textFile.Text);
                // The first line is the header.
                for (int i = 1; i < lines.Length; i++)
                {
                    string[] f = lines[i].Split('\t');
                    // A row needs at least as many fields as frmExportData.Columns, so short or
                    // empty lines are passed over.
                    if (f.Length < frmExportData.Columns.Length || f[0].Trim() == "" || HasCompanyNamed(f[0].Trim()))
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
                    // Only the exact text of bool.FalseString ("False") marks a company inactive;
                    // a blank field or "false" in lower case gives an active one.
                    company.IsActive = f[9] != bool.FalseString;
                    // The user's data provider is set before Save.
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

        private bool HasCompanyNamed(string name)
        {
            foreach (Company c in mUser.ParentAccount.Companies)
                if (string.Compare(c.Name, name, true) == 0) return true;
            return false;
        }
    }
}
