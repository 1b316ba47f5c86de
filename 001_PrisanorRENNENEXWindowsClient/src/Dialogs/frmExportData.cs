/*
 * Exports the account's companies as tab-separated text. The dialog asks for a target file; OK
 * writes a header line of Columns, then one line per company with its values in the same order,
 * and closes with OK. Any failure opens frmException and leaves the dialog open.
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
    /// Writes the account's companies to a tab-separated text file, one company a line after a
    /// header line; frmConverter reads the same layout.
    /// </summary>
    public class frmExportData : frmDialog
    {
        /// <summary>
        /// The order here must match the order of the values written for each company.
        /// </summary>
        internal static readonly string[] Columns = { "Name", "Address1", "Address2", "Address3", "City", "StateProvince", "PostalCode", "Country", "Phone", "IsActive" };

        private TextBox textFile;

        public frmExportData(User user)
        {
            SetUp(user, "frmExportData", 420, 85);

            textFile = AddFileRow<SaveFileDialog>();
            AddOkCancel("frmMessageBox", 252, 50, 23).Click += new EventHandler(btnOk_Click);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // An empty path does nothing, and the dialog stays open.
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
    }
}
