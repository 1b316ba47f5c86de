using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Prisanor.RENNENEX.Localization;

namespace Prisanor.RENNENEX.WindowsClient.Views
{
    /// <summary>
    /// Shows a help page (Help/&lt;page&gt; beside the client assembly) as plain text under its title: there is no
    /// HTML engine here. Raises onPageChangeEvent whenever another page is shown.
    /// </summary>
    public class HelpAndSupportView : ViewControl
    {
        public delegate void PageChangeEvent(string page);
        public event PageChangeEvent onPageChangeEvent;

        private Label lblTitle = new Label();
        private TextBox txtPage = new TextBox();
        private string mPage;

        public HelpAndSupportView()
        {
            AddPage(this, lblTitle, txtPage);
        }

        /// <summary>Adds the bold title bar and, filling the rest, the read-only page text.</summary>
        internal static void AddPage(Control parent, Label lblTitle, TextBox txtPage)
        {
            lblTitle.Dock = DockStyle.Top;
            lblTitle.Height = 36;
            lblTitle.Padding = new Padding(8, 0, 0, 0);
            lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            lblTitle.Font = new Font(parent.Font.FontFamily, 13F, FontStyle.Bold);
            txtPage.Multiline = true;
            txtPage.ReadOnly = true;
            txtPage.BackColor = SystemColors.Window;
            txtPage.ScrollBars = ScrollBars.Vertical;
            txtPage.Dock = DockStyle.Fill;
            parent.Controls.Add(txtPage);
            parent.Controls.Add(lblTitle);
        }

        public string Page
        {
            get { return mPage; }
            set
            {
                if (value == mPage) return;
                mPage = value;
                string title;
                txtPage.Text = ReadPage(value, out title);
                lblTitle.Text = title;
                if (onPageChangeEvent != null)
                    onPageChangeEvent(value);
            }
        }

        internal static string HelpFolder
        {
            get { return Path.Combine(Path.GetDirectoryName(new Uri(typeof(HelpAndSupportView).Assembly.CodeBase).LocalPath), "Help"); }
        }

        /// <summary>
        /// The page's text without its tags; the title is the page's &lt;title&gt;, or its file name when the page is missing.
        /// </summary>
        internal static string ReadPage(string page, out string title)
        {
            string path = Path.Combine(HelpFolder, page);
            title = page;
            if (!File.Exists(path))
                return LocalizationFunctions.GetLocalizedText(Dialogs.frmDialog.SettingsLanguage, "frmHelp", "PageNotFound");
            string html = File.ReadAllText(path);
            RegexOptions options = RegexOptions.IgnoreCase | RegexOptions.Singleline;
            title = WebUtility.HtmlDecode(Regex.Match(html, "<title>(.*?)</title>", options).Groups[1].Value.Trim());
            html = Regex.Replace(Regex.Replace(html, "<head.*?</head>", "", options), @"<(br|/p|/h\d|/li|/div|/tr)\b[^>]*>", "\r\n", options);
            return WebUtility.HtmlDecode(Regex.Replace(html, "<[^>]*>", "")).Trim();
        }
    }
}
