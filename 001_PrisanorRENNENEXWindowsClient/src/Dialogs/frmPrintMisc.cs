using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Prisanor.RENNENEX.Platform;
using Prisanor.RENNENEX.Localization;

namespace Prisanor.RENNENEX.WindowsClient.Dialogs
{
    /// <summary>
    /// Print options: printer, orientation, margins in inches and whether collapsed rows print.
    /// </summary>
    public class frmPrintMisc : Form
    {
        public enum DocumentTypeToPrint
        {
            AdminGrid
        }

        private PrintDocument mDocument = new PrintDocument();
        private ComboBox comboPrinter;
        private CheckBox checkLandscape;
        private CheckBox checkExpandRows;
        private NumericUpDown[] numMargins = new NumericUpDown[4];
        private Color office2007CustomColor;

        public frmPrintMisc(User user, DocumentTypeToPrint documentType)
        {
            long langID = 1;
            if (user != null && user.UserID != 0)
                langID = user.Language;
            this.Text = LocalizationFunctions.GetLocalizedText(langID, "frmPrintMisc", "frmPrintMisc");
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(360, 230);

            Label lblPrinter = new Label();
            lblPrinter.Text = LocalizationFunctions.GetLocalizedText(langID, "frmPrintMisc", "lblPrinter");
            lblPrinter.SetBounds(12, 15, 100, 20);
            comboPrinter = new ComboBox();
            comboPrinter.DropDownStyle = ComboBoxStyle.DropDownList;
            comboPrinter.SetBounds(115, 12, 233, 21);
            foreach (string printer in PrinterSettings.InstalledPrinters)
                comboPrinter.Items.Add(printer);
            comboPrinter.SelectedItem = mDocument.PrinterSettings.PrinterName;
            this.Controls.AddRange(new Control[] { lblPrinter, comboPrinter });

            string[] keys = { "lblMarginLeft", "lblMarginTop", "lblMarginRight", "lblMarginBottom" };
            for (int i = 0; i < 4; i++)
            {
                Label lbl = new Label();
                lbl.Text = LocalizationFunctions.GetLocalizedText(langID, "frmPrintMisc", keys[i]);
                lbl.SetBounds(12 + (i % 2) * 170, 45 + (i / 2) * 28, 100, 20);
                numMargins[i] = new NumericUpDown();
                numMargins[i].DecimalPlaces = 2;
                numMargins[i].Increment = 0.05m;
                numMargins[i].Maximum = 5;
                numMargins[i].Value = 0.5m;
                numMargins[i].SetBounds(115 + (i % 2) * 170, 42 + (i / 2) * 28, 60, 20);
                this.Controls.AddRange(new Control[] { lbl, numMargins[i] });
            }

            checkLandscape = new CheckBox();
            checkLandscape.Text = LocalizationFunctions.GetLocalizedText(langID, "frmPrintMisc", "checkLandscape");
            checkLandscape.SetBounds(12, 105, 330, 22);
            checkExpandRows = new CheckBox();
            checkExpandRows.Text = LocalizationFunctions.GetLocalizedText(langID, "frmPrintMisc", "checkExpandRows");
            checkExpandRows.Checked = true;
            checkExpandRows.SetBounds(12, 132, 330, 22);

            Button btnOk = new Button();
            btnOk.Text = LocalizationFunctions.GetLocalizedText(langID, "frmMessageBox", "OK");
            btnOk.DialogResult = DialogResult.OK;
            btnOk.SetBounds(192, 195, 75, 23);
            Button btnCancel = new Button();
            btnCancel.Text = LocalizationFunctions.GetLocalizedText(langID, "frmMessageBox", "Cancel");
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(273, 195, 75, 23);
            this.AcceptButton = btnOk;
            this.CancelButton = btnCancel;
            this.Controls.AddRange(new Control[] { checkLandscape, checkExpandRows, btnOk, btnCancel });
        }

        public PrintDocument Document
        {
            get
            {
                if (comboPrinter.SelectedItem != null)
                    mDocument.PrinterSettings.PrinterName = (string)comboPrinter.SelectedItem;
                mDocument.DefaultPageSettings.Landscape = checkLandscape.Checked;
                return mDocument;
            }
        }

        public bool Landscape { get { return checkLandscape.Checked; } }
        public float MarginLeftInInches { get { return (float)numMargins[0].Value; } }
        public float MarginTopInInches { get { return (float)numMargins[1].Value; } }
        public float MarginRightInInches { get { return (float)numMargins[2].Value; } }
        public float MarginBottomInInches { get { return (float)numMargins[3].Value; } }
        public bool ExpandCollaspedRows { get { return checkExpandRows.Checked; } }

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
