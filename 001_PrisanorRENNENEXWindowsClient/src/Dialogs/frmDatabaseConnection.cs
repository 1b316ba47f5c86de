/*
 * Edits the database connection fields of the settings: server, port, database, user and password,
 * each filled from the settings. Test builds a connection string from the current box values and
 * asks a new DataProvider for the server version. OK copies the boxes into the settings and saves
 * them. Errors from either button are shown in red in lblMessage, and OK closes only when Save
 * succeeds. Every field except the password is trimmed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Prisanor.RENNENEX.DataAccess;
using Prisanor.RENNENEX.Localization;

namespace Prisanor.RENNENEX.WindowsClient.Dialogs
{
	/// <summary>
	/// Edits the database connection of the settings: Test connects and shows the server version, OK saves.
	/// </summary>
	public class frmDatabaseConnection : frmDialog
	{
		private TextBox txtServer = new TextBox();
		/// <summary>
		/// Limited to 1 through 65535, the TCP port range; NumericUpDown throws when Value is set
		/// outside its range.
		/// </summary>
		private NumericUpDown numPort = new NumericUpDown { Minimum = 1, Maximum = 65535 };
		private TextBox txtDatabase = new TextBox();
		private TextBox txtUser = new TextBox();
		private TextBox txtPassword = new TextBox { UseSystemPasswordChar = true };
		private Label lblMessage = new Label();
		private Helpers.Settings mSettings;

		public frmDatabaseConnection(Helpers.Settings settings)
		{
			mSettings = settings;
			// langID must be set before SetUp, which localizes the title.
			langID = settings.LanguageID;
			this.Name = "frmDatabaseConnection";
			SetUp(this, LocalizationFunctions.GetLocalizedText(langID, this.Name, this.Name), 360, 240, true);
			AddRow("lblServer", txtServer, 12, settings.Server);
			// A null text leaves the numeric box alone, and its Value is set on the next line
			// instead.
			AddRow("lblPort", numPort, 42, null);
			numPort.Value = settings.Port;
			AddRow("lblDatabase", txtDatabase, 72, settings.Database);
			AddRow("lblUser", txtUser, 102, settings.DatabaseUser);
			AddRow("lblPassword", txtPassword, 132, settings.DatabasePassword);
			lblMessage.SetBounds(12, 162, 336, 34);
			Button btnTest = new Button { Name = "btnTest", Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, "btnTest") };
			btnTest.SetBounds(12, 202, 100, 26);
			btnTest.Click += new EventHandler(btnTest_Click);
			this.Controls.AddRange(new Control[] { lblMessage, btnTest });
			Button btnOK = AddOkCancel("Common", 192, 202, 26);
			btnOK.Name = "btnOK";
			btnOK.Click += new EventHandler(btnOK_Click);
		}

		private void AddRow(string key, Control box, int top, string text)
		{
			// The box is named after the key minus its three-letter prefix, so "lblServer" gives
			// "txtServer".
			box.Name = "txt" + key.Substring(3);
			if (text != null) box.Text = text;
			AddRow(this, LocalizationFunctions.GetLocalizedText(langID, this.Name, key), 12, 140, box, new Rectangle(158, top, 190, 22));
		}

		private string ConnectionString
		{
			// The password is passed as typed, not trimmed.
			get { return DataProvider.BuildConnectionString(txtServer.Text.Trim(), (int)numPort.Value, txtDatabase.Text.Trim(), txtUser.Text.Trim(), txtPassword.Text); }
		}

		private void btnTest_Click(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			try
			{
				// Test uses the unsaved box values, not the settings, so a connection can be tried
				// before OK.
				string version = new DataProvider(ConnectionString).GetServerVersion();
				lblMessage.ForeColor = Color.DarkGreen;
				lblMessage.Text = string.Format(LocalizationFunctions.GetLocalizedText(langID, this.Name, "Connected"), version);
			}
			catch (Exception ex)
			{
				lblMessage.ForeColor = Color.Firebrick;
				lblMessage.Text = ex.Message;
			}
			// The wait cursor is reset after either outcome, because the catch handles every
			// exception.
			Cursor = Cursors.Default;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			mSettings.Server = txtServer.Text.Trim();
			mSettings.Port = (int)numPort.Value;
			mSettings.Database = txtDatabase.Text.Trim();
			mSettings.DatabaseUser = txtUser.Text.Trim();
			// The password is stored as typed, so leading or trailing spaces are kept.
			mSettings.DatabasePassword = txtPassword.Text;
			try
			{
				mSettings.Save();
			}
			catch (Exception ex)
			{
				lblMessage.ForeColor = Color.Firebrick;
				lblMessage.Text = ex.Message;
				return;
			}
			this.DialogResult = DialogResult.OK;
		}
	}
}
