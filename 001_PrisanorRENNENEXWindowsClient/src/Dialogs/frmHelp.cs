/*
 * Displays one help page. HelpAndSupportView places a title label and a text box on this form and
 * reads the page's text and title. The window caption becomes the localized form caption, a dash
 * and that title.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Prisanor.RENNENEX.Localization;
using Prisanor.RENNENEX.WindowsClient.Views;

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
			this.Name = "frmHelp";
			this.ClientSize = new Size(560, 480);
			this.StartPosition = FormStartPosition.CenterScreen;
			HelpAndSupportView.AddPage(this, lblTitle, txtPage);
			// Clearing the selection once the form is shown leaves the page text unhighlighted,
			// with the caret at its start.
			this.Shown += delegate { txtPage.Select(0, 0); };
			string title;
			txtPage.Text = HelpAndSupportView.ReadPage(page, out title);
			lblTitle.Text = title;
			this.Text = LocalizationFunctions.GetLocalizedText(frmDialog.SettingsLanguage, this.Name, "frmHelp") + " - " + lblTitle.Text;
		}

		public string Office2007ColorScheme { get; set; }

		public Color Office2007CustomColor
		{
			get { return lblTitle.BackColor; }
			set { lblTitle.BackColor = value; }
		}
	}
}
