/*
 * Builds a fixed-size dialog with one row per given input: a localized label on the left, the
 * input on the right, and OK and Cancel below. The caller reads the outcome from DialogResult and
 * from the inputs it passed in.
 */
using System.Drawing;
using System.Windows.Forms;
using Prisanor.RENNENEX.Localization;

namespace Prisanor.RENNENEX.WindowsClient.Dialogs
{
    /// <summary>
    /// The administration views' add/edit dialog: the given inputs under their localized labels, with OK and
    /// Cancel. Each input is named by its label's key.
    /// </summary>
    public class frmAdminRecord : Form
    {
        public frmAdminRecord(long langID, string title, string section, string[] labels, params Control[] inputs)
        {
            this.Text = title;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = this.MinimizeBox = this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            // Each row takes 28 pixels and the buttons 52 more, so three inputs give a height of
            // 28 * 3 + 52 = 136.
            this.ClientSize = new Size(370, 28 * inputs.Length + 52);
            for (int i = 0; i < inputs.Length; i++)
            {
                // labels needs at least as many entries as inputs, each one a key in section.
                this.Controls.Add(new Label { Text = LocalizationFunctions.GetLocalizedText(langID, section, labels[i]), Bounds = new Rectangle(10, 14 + 28 * i, 110, 20) });
                // Naming the input after its label key lets it be found later by that key.
                inputs[i].Name = labels[i];
                inputs[i].SetBounds(125, 12 + 28 * i, 235, 22);
                this.Controls.Add(inputs[i]);
            }
            Button ok = new Button { Text = LocalizationFunctions.GetLocalizedText(langID, "frmMessageBox", "OK"), DialogResult = DialogResult.OK, Bounds = new Rectangle(200, 28 * inputs.Length + 18, 75, 24) };
            Button cancel = new Button { Text = LocalizationFunctions.GetLocalizedText(langID, "frmMessageBox", "Cancel"), DialogResult = DialogResult.Cancel, Bounds = new Rectangle(285, 28 * inputs.Length + 18, 75, 24) };
            this.Controls.AddRange(new Control[] { ok, cancel });
            // Enter chooses OK and Esc chooses Cancel.
            this.AcceptButton = ok;
            this.CancelButton = cancel;
        }
    }
}
