/*
 * Searches the help folder's .htm pages for all the typed words and lists the titles of the pages
 * that match. Search runs on Enter or the button. It splits the text at white space and reads each
 * page through HelpAndSupportView.ReadPage. A page is kept when its text plus its title holds
 * every word, ignoring case. mPages holds the file names in step with the listed titles.
 * OpenSelected uses it to raise onPageSelectEvent with the file name of the chosen title, on
 * double-click or Enter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Prisanor.RENNENEX.Localization;

namespace Prisanor.RENNENEX.WindowsClient.Views
{
    /// <summary>
    /// Lists the help pages whose title or text holds the searched words; opening a result raises onPageSelectEvent.
    /// </summary>
    public class HelpSearchView : ViewControl
    {
        public delegate void PageSelectEvent(string page);
        public event PageSelectEvent onPageSelectEvent;

        private TextBox txtSearch = new TextBox();
        private Button btnSearch = new Button();
        private ListBox lstResults = new ListBox();
        /// <summary>
        /// File names of the listed results, index for index with lstResults.Items.
        /// </summary>
        private List<string> mPages = new List<string>();

        public HelpSearchView()
        {
            long langID = Program.Settings.LanguageID;
            Panel pnlSearch = new Panel();
            pnlSearch.Dock = DockStyle.Top;
            pnlSearch.Height = 32;
            Label lblSearch = new Label();
            lblSearch.Text = LocalizationFunctions.GetLocalizedText(langID, "HelpViews", "lblSearch");
            lblSearch.SetBounds(6, 9, 80, 16);
            txtSearch.SetBounds(90, 6, 300, 20);
            txtSearch.KeyDown += delegate(object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Enter) Search(); };
            btnSearch.Text = LocalizationFunctions.GetLocalizedText(langID, "HelpViews", "btnSearch");
            btnSearch.SetBounds(396, 5, 80, 23);
            btnSearch.Click += delegate { Search(); };
            pnlSearch.Controls.AddRange(new Control[] { lblSearch, txtSearch, btnSearch });
            lstResults.Dock = DockStyle.Fill;
            lstResults.IntegralHeight = false;
            lstResults.DoubleClick += delegate { OpenSelected(); };
            lstResults.KeyDown += delegate(object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Enter) OpenSelected(); };
            this.Controls.Add(lstResults);
            this.Controls.Add(pnlSearch);
        }

        private void Search()
        {
            // A null separator array splits at any white space. For example, "  sales   report "
            // gives the words "sales" and "report".
            string[] words = txtSearch.Text.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            lstResults.Items.Clear();
            mPages.Clear();
            // Old results are cleared first, so an empty search or a missing folder leaves an
            // empty list.
            if (words.Length == 0 || !Directory.Exists(HelpAndSupportView.HelpFolder)) return;
            string[] paths = Directory.GetFiles(HelpAndSupportView.HelpFolder, "*.htm");
            // Sorting the paths ordinally, ignoring case, fixes the order of the results whatever
            // order GetFiles returns.
            Array.Sort(paths, StringComparer.OrdinalIgnoreCase);
            foreach (string path in paths)
            {
                string title, page = Path.GetFileName(path);
                string text = HelpAndSupportView.ReadPage(page, out title) + " " + title;
                // Every word must occur somewhere, in any order, including inside a longer word.
                // For example, "sale" matches a page containing "Wholesale".
                if (Array.TrueForAll(words, w => text.IndexOf(w, StringComparison.CurrentCultureIgnoreCase) >= 0))
                {
                    mPages.Add(page);
                    lstResults.Items.Add(title);
                }
            }
        }

        private void OpenSelected()
        {
            // Nothing happens without a selection or without a subscriber.
            if (lstResults.SelectedIndex >= 0 && onPageSelectEvent != null)
                onPageSelectEvent(mPages[lstResults.SelectedIndex]);
        }
    }
}
