using System;
using System.Drawing;
using System.Windows.Forms;
using Prisanor.RENNENEX.Common;
using Prisanor.RENNENEX.Platform;
using Prisanor.RENNENEX.Localization;

namespace Prisanor.RENNENEX.WindowsClient.Dialogs
{
    /// <summary>
    /// Shows an exception's message with its details below and writes it to the event log.
    /// </summary>
    public class frmException : Form
    {
        private Color office2007CustomColor;

        public frmException(User user, Exception ex)
        {
            long langID = 1;
            if (user != null && user.UserID != 0)
                langID = user.Language;
            else if (Program.Settings != null)
                langID = Program.Settings.LanguageID;

            this.Text = LocalizationFunctions.GetLocalizedText(langID, "frmException", "Error");
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            this.MinimizeBox = false;
            this.Size = new Size(520, 320);
            this.Padding = new Padding(12);

            Label lblMessage = new Label();
            lblMessage.Dock = DockStyle.Top;
            lblMessage.AutoSize = true;
            lblMessage.MaximumSize = new Size(480, 0);
            lblMessage.Padding = new Padding(0, 0, 0, 8);
            lblMessage.Text = ex.Message;

            TextBox textDetails = new TextBox();
            textDetails.Dock = DockStyle.Fill;
            textDetails.Multiline = true;
            textDetails.ReadOnly = true;
            textDetails.ScrollBars = ScrollBars.Both;
            textDetails.Text = ex.ToString();

            Button btnOk = new Button();
            btnOk.Text = LocalizationFunctions.GetLocalizedText(langID, "frmMessageBox", "OK");
            btnOk.DialogResult = DialogResult.OK;
            btnOk.Dock = DockStyle.Bottom;
            this.AcceptButton = btnOk;
            this.CancelButton = btnOk;

            this.Controls.Add(textDetails);
            this.Controls.Add(btnOk);
            this.Controls.Add(lblMessage);

            EventLog.SaveExceptionEntry(ex, "frmException", ex.TargetSite != null ? ex.TargetSite.Name : "", user);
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
