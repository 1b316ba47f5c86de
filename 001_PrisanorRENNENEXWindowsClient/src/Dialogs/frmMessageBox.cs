using System;
using System.Drawing;
using System.Windows.Forms;
using Prisanor.RENNENEX.Platform;
using Prisanor.RENNENEX.Localization;

namespace Prisanor.RENNENEX.WindowsClient.Dialogs
{
    /// <summary>
    /// Message box whose text is the localized section/key text with {0}..{2} replaced by the
    /// three arguments; the six flags show the Ok, Yes, No, Cancel, Retry and Ignore buttons.
    /// </summary>
    public class frmMessageBox : frmDialog
    {
        public enum DefaultButtonType
        {
            Ok,
            Yes,
            No
        }

        private Label lblMessage;
        private FlowLayoutPanel panelButtons;

        public frmMessageBox(User user, string section, string key, bool ok, bool yes, bool no, bool cancel, bool retry, bool ignore, string arg1, string arg2, string arg3, DefaultButtonType defaultButton)
        {
            langID = LanguageOf(user, SettingsLanguage);
            SetUp(this, LocalizationFunctions.GetLocalizedText(langID, "frmMessageBox", section), 0, 0, false);
            this.Padding = new Padding(12);

            lblMessage = new Label();
            lblMessage.AutoSize = true;
            lblMessage.MaximumSize = new Size(420, 0);
            lblMessage.Dock = DockStyle.Top;
            lblMessage.Padding = new Padding(0, 0, 0, 12);
            lblMessage.Text = string.Format(LocalizationFunctions.GetLocalizedText(langID, section, key), arg1, arg2, arg3);

            panelButtons = new FlowLayoutPanel();
            panelButtons.AutoSize = true;
            panelButtons.Dock = DockStyle.Bottom;
            panelButtons.FlowDirection = FlowDirection.RightToLeft;
            panelButtons.WrapContents = false;

            // Added right to left, so they read Ok Yes No Cancel Retry Ignore.
            AddButton(ignore, "Ignore", DialogResult.Ignore, langID, false);
            AddButton(retry, "Retry", DialogResult.Retry, langID, false);
            Button btnCancel = AddButton(cancel, "Cancel", DialogResult.Cancel, langID, false);
            Button btnNo = AddButton(no, "No", DialogResult.No, langID, defaultButton == DefaultButtonType.No);
            AddButton(yes, "Yes", DialogResult.Yes, langID, defaultButton == DefaultButtonType.Yes);
            Button btnOk = AddButton(ok, "OK", DialogResult.OK, langID, defaultButton == DefaultButtonType.Ok);
            // Escape answers Cancel, else No, else Ok.
            this.CancelButton = btnCancel ?? btnNo ?? btnOk;

            this.Controls.Add(panelButtons);
            this.Controls.Add(lblMessage);
        }

        /// <summary>Fits the box to its message and buttons (Mono does not grow an auto-sized form).</summary>
        protected override void OnLoad(EventArgs e)
        {
            Size text = TextRenderer.MeasureText(lblMessage.Text, lblMessage.Font, new Size(420, 0), TextFormatFlags.WordBreak), buttons = panelButtons.GetPreferredSize(Size.Empty);
            lblMessage.AutoSize = false;
            lblMessage.Height = text.Height + lblMessage.Padding.Vertical;
            this.ClientSize = new Size(Math.Max(text.Width, buttons.Width) + 24, lblMessage.Height + buttons.Height + 24);
            base.OnLoad(e);
        }

        private Button AddButton(bool visible, string key, DialogResult result, long langID, bool isDefault)
        {
            if (!visible)
                return null;
            Button btn = new Button();
            btn.Name = "btn" + key;
            btn.Text = LocalizationFunctions.GetLocalizedText(langID, "frmMessageBox", key);
            btn.DialogResult = result;
            // The default button comes first in the tab order, so it has the focus when shown.
            btn.TabIndex = isDefault ? 0 : 1 + panelButtons.Controls.Count;
            panelButtons.Controls.Add(btn);
            if (isDefault)
                this.AcceptButton = btn;
            return btn;
        }
    }
}
