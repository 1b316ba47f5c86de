/*
 * Collects print options. The printer list shows every installed printer and starts on the
 * PrintDocument's default printer. Four up-downs take margins in inches, from 0 to 5 with a
 * default of 0.5, and two check boxes choose landscape and whether to expand collapsed rows. After
 * OK, callers read the choices through Document and the read-only properties. Document applies
 * only the printer and the orientation; margins and row expansion are exposed only as values.
 */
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
    public class frmPrintMisc : frmDialog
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

        public frmPrintMisc(User user, DocumentTypeToPrint documentType)
        {
            SetUp(user, "frmPrintMisc", 360, 230);

            comboPrinter = new ComboBox();
            comboPrinter.DropDownStyle = ComboBoxStyle.DropDownList;
            foreach (string printer in PrinterSettings.InstalledPrinters)
                comboPrinter.Items.Add(printer);
            // If the default printer's name is not among the listed printers, nothing is selected
            // and Document keeps the current printer name.
            comboPrinter.SelectedItem = mDocument.PrinterSettings.PrinterName;
            AddRow(this, LocalizationFunctions.GetLocalizedText(langID, "frmPrintMisc", "lblPrinter"), 12, 100, comboPrinter, new Rectangle(115, 12, 233, 21));

            string[] keys = { "lblMarginLeft", "lblMarginTop", "lblMarginRight", "lblMarginBottom" };
            for (int i = 0; i < 4; i++)
            {
                numMargins[i] = new NumericUpDown();
                numMargins[i].DecimalPlaces = 2;
                numMargins[i].Increment = 0.05m;
                numMargins[i].Maximum = 5;
                numMargins[i].Value = 0.5m;
                // The margins sit in a two-column grid: i % 2 picks the column and i / 2 the row.
                // Left and Top share the first row, Right and Bottom the second; for i = 3 the box
                // lands at x 285, y 70.
                AddRow(this, LocalizationFunctions.GetLocalizedText(langID, "frmPrintMisc", keys[i]), 12 + (i % 2) * 170, 100, numMargins[i], new Rectangle(115 + (i % 2) * 170, 42 + (i / 2) * 28, 60, 20));
            }

            checkLandscape = new CheckBox();
            checkLandscape.Text = LocalizationFunctions.GetLocalizedText(langID, "frmPrintMisc", "checkLandscape");
            checkLandscape.SetBounds(12, 105, 330, 22);
            checkExpandRows = new CheckBox();
            checkExpandRows.Text = LocalizationFunctions.GetLocalizedText(langID, "frmPrintMisc", "checkExpandRows");
            checkExpandRows.Checked = true;
            checkExpandRows.SetBounds(12, 132, 330, 22);
            this.Controls.AddRange(new Control[] { checkLandscape, checkExpandRows });
            // OK only sets the dialog result; no check runs before the dialog closes.
            AddOkCancel("frmMessageBox", 192, 195, 23).DialogResult = DialogResult.OK;
        }

        public PrintDocument Document
        {
            get
            {
                // Each read of Document writes the current choices into the same PrintDocument, so
                // read it after the dialog closes.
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
        public bool ExpandCollapsedRows { get { return checkExpandRows.Checked; } }
    }
}
