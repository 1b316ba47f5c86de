using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Prisanor.RENNENEX.Localization;

namespace Prisanor.RENNENEX.WindowsClient.Dialogs
{
	/// <summary>
	/// Shows a help page (Help/&lt;page&gt; beside the client assembly) as plain text: there is no HTML engine here.
	/// </summary>
	public class frmHelp : Form
	{
		private Label lblTitle = new Label();
		private TextBox txtPage = new TextBox();

		public frmHelp(string page)
		{
			long langID = Program.Settings == null ? 1 : Program.Settings.LanguageID;
			this.Name = "frmHelp";
			this.ClientSize = new Size(560, 480);
			this.StartPosition = FormStartPosition.CenterScreen;
			lblTitle.Dock = DockStyle.Top;
			lblTitle.Height = 36;
			lblTitle.Padding = new Padding(8, 0, 0, 0);
			lblTitle.TextAlign = ContentAlignment.MiddleLeft;
			lblTitle.Font = new Font(this.Font.FontFamily, 13F, FontStyle.Bold);
			txtPage.Multiline = true;
			txtPage.ReadOnly = true;
			txtPage.BackColor = SystemColors.Window;
			txtPage.ScrollBars = ScrollBars.Vertical;
			txtPage.Dock = DockStyle.Fill;
			this.Shown += delegate { txtPage.Select(0, 0); };
			this.Controls.Add(txtPage);
			this.Controls.Add(lblTitle);
			string path = Path.Combine(Path.Combine(Path.GetDirectoryName(new Uri(typeof(frmHelp).Assembly.CodeBase).LocalPath), "Help"), page);
			if (!File.Exists(path))
			{
				lblTitle.Text = page;
				txtPage.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, "PageNotFound");
			}
			else
			{
				string html = File.ReadAllText(path);
				RegexOptions options = RegexOptions.IgnoreCase | RegexOptions.Singleline;
				lblTitle.Text = WebUtility.HtmlDecode(Regex.Match(html, "<title>(.*?)</title>", options).Groups[1].Value.Trim());
				html = Regex.Replace(Regex.Replace(html, "<head.*?</head>", "", options), @"<(br|/p|/h\d|/li|/div|/tr)\b[^>]*>", "\r\n", options);
				txtPage.Text = WebUtility.HtmlDecode(Regex.Replace(html, "<[^>]*>", "")).Trim();
			}
			this.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, "frmHelp") + " - " + lblTitle.Text;
		}

		public string Office2007ColorScheme { get; set; }

		public Color Office2007CustomColor
		{
			get { return lblTitle.BackColor; }
			set { lblTitle.BackColor = value; }
		}
	}
}
