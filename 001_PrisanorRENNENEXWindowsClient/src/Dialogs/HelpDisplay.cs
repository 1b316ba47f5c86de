/*
 * Opens a help window on a given page and keeps its Office 2007 colour settings. ShowHelp disposes
 * any open help form, builds a new one for the page, applies the stored scheme and colour, then
 * shows it and brings it forward. The parameterless ShowHelp reopens the last page, which starts
 * as Welcome.htm. The colour properties store their value and push both settings to a live form.
 * HideHelp closes the form, and the closing handler detaches itself and drops the reference, so
 * the next ShowHelp starts fresh.
 */
using System.Windows.Forms;
using Prisanor.RENNENEX.Common;
using Prisanor.RENNENEX.Platform;

namespace Prisanor.RENNENEX.WindowsClient.Dialogs
{
    class HelpDisplay
    {

#region Attributes
        private string office2007ColorScheme = "CornflowerBlue";
        private System.Drawing.Color office2007CustomColor = System.Drawing.Color.CornflowerBlue;
        /// <summary>
        /// Last page requested; ShowHelp() with no argument shows it again.
        /// </summary>
        private string mPage = "Welcome.htm";
        #endregion


        private frmHelp frmHelp = null;

        public HelpDisplay()
        {
        }

        public void ShowHelp()
        {
            ShowHelp(mPage);
        }

        public void ShowHelp(string page)
        {
            mPage = page;
            // Any existing form is disposed here, so the check below always finds null and each
            // call builds a new window on the requested page.
            if (frmHelp != null)
            {
                frmHelp.Dispose();
                frmHelp = null;
            }
            if (frmHelp == null || frmHelp.IsDisposed)
            {
                frmHelp = new frmHelp(mPage);
                frmHelp.FormClosing += new FormClosingEventHandler(frmHelp_FormClosing);
            }
            frmHelp.Office2007ColorScheme = office2007ColorScheme;
            frmHelp.Office2007CustomColor = office2007CustomColor;
            if (!frmHelp.Visible)
            { frmHelp.Show(); }
            frmHelp.BringToFront();

        }

        public void HideHelp()
        {
            if (frmHelp != null && !frmHelp.IsDisposed)
            {
                frmHelp.Close();
            }
        }

        #region FormProperties

        public string Office2007ColorScheme
        {
            get 
            { 
                return office2007ColorScheme; 
            }
            set 
            { 
                office2007ColorScheme = value;
                if (frmHelp != null)
                {
                    frmHelp.Office2007ColorScheme = office2007ColorScheme;
                    frmHelp.Office2007CustomColor = office2007CustomColor;
                }
            }
        }

        public System.Drawing.Color Office2007CustomColor
        {
            get 
            { 
                return office2007CustomColor; 
            }
            set 
            { 
                office2007CustomColor = value;
                if (frmHelp != null)
                {
                    frmHelp.Office2007ColorScheme = office2007ColorScheme;
                    frmHelp.Office2007CustomColor = office2007CustomColor;
                }
            }
        }

        #endregion

        public void frmHelp_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (frmHelp != null)
            {
                // Detaching first keeps the Close call below from running this handler again.
                frmHelp.FormClosing -= new FormClosingEventHandler(frmHelp_FormClosing);
                frmHelp.Close();
                frmHelp = null;
            }
        }
    }
}
