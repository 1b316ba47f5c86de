using System;
using System.Windows.Forms;
using Prisanor.RENNENEX.DataAccess;
using Prisanor.RENNENEX.Platform;
using Prisanor.RENNENEX.WindowsClient.Dialogs;

namespace Prisanor.RENNENEX.WindowsClient
{
	/// <summary>
	/// The program's start.
	/// </summary>
	public static class Program
	{
		public static Helpers.Settings Settings;
		/// <summary>The signed-in user; UserID 0 means nobody is signed in.</summary>
		public static User SignInUser;
		public static Company AdminCompany;
		public static frmMain frmMain;
		internal static HelpDisplay HelpDisplay;

		[STAThread]
		static void Main()
		{
			// Starts the Windows Forms client. It reads the settings, prepares a not-signed-in
			// user holding a database provider built from the settings' connection string, creates
			// the help display and runs the main form until it closes.
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Settings = new Helpers.Settings();
			SignInUser = new User();
			SignInUser.myDataProvider = new DataProvider(Settings.ConnectionString);
			HelpDisplay = new HelpDisplay();
			frmMain = new frmMain();
			Application.Run(frmMain);
		}
	}
}
