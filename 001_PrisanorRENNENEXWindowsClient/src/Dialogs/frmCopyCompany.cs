/*
 * Asks for a new name, filled in at first with the source company's name. On OK it builds a new
 * Company that carries over the source's address, phone, fax, email, contact and active fields.
 * The copy is saved through the signed-in user's data provider, and the dialog closes with OK.
 */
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
    public class frmCopyCompany : frmDialog
    {
        private Company mCompany;
        private TextBox textName;

        public frmCopyCompany(Company company)
        {
            mCompany = company;
            SetUp(Program.SignInUser, "frmCopyCompany", 360, 85);

            textName = new TextBox();
            textName.Text = mCompany.Name;
            AddRow(this, LocalizationFunctions.GetLocalizedText(langID, "frmCopyCompany", "lblNewName"), 12, 100, textName, new Rectangle(115, 12, 233, 20));
            AddOkCancel("frmMessageBox", 192, 50, 23).Click += new EventHandler(btnOk_Click);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // A copy needs its own name.
            if (textName.Text.Trim() == "" || textName.Text.Trim() == mCompany.Name)
            {
                // The name check is case-sensitive against the stored name, so "acme" passes as
                // different from "Acme"; a rejected name just returns focus to the box.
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
            copy.Phone2 = mCompany.Phone2;
            copy.Fax = mCompany.Fax;
            copy.Email = mCompany.Email;
            copy.Contact = mCompany.Contact;
            copy.IsActive = mCompany.IsActive;
            // The copy gets the dialog user's data provider, not the source company's.
            copy.myDataProvider = mUser.myDataProvider;
            copy.Save(mUser);
            // Setting DialogResult closes the modal dialog only after Save returns; an exception
            // from Save leaves it open.
            this.DialogResult = DialogResult.OK;
        }
    }
}
