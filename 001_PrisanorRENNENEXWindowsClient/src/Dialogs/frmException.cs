/*
 * Builds an error dialog in code: the exception's message on top, its full text with stack trace
 * in a read-only box below, and one OK button. Constructing it also writes the exception to the
 * event log, so every frmException created logs one entry, whether or not it is shown.
 */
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
    public class frmException : frmDialog
    {
        public frmException(User user, Exception ex)
        {
            langID = LanguageOf(user, SettingsLanguage);

            this.Text = LocalizationFunctions.GetLocalizedText(langID, "frmException", "Error");
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            this.MinimizeBox = false;
            this.Size = new Size(520, 320);
            this.Padding = new Padding(12);

            Label lblMessage = new Label();
            lblMessage.Dock = DockStyle.Top;
            lblMessage.AutoSize = true;
            // A height of 0 caps only the width, so a long message wraps at 480 pixels and the
            // label grows downward.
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
            // Enter and Esc both press the one OK button, so either key closes the dialog with OK.
            this.AcceptButton = btnOk;
            this.CancelButton = btnOk;

            // Docked controls are laid out last-added first: the label takes the top, the button
            // the bottom, and the Fill box whatever remains.
            this.Controls.Add(textDetails);
            this.Controls.Add(btnOk);
            this.Controls.Add(lblMessage);

            EventLog.SaveExceptionEntry(ex, "frmException", ex.TargetSite != null ? ex.TargetSite.Name : "", user);
        }
    }
}
