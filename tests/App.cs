using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Prisanor.RENNENEX.DataAccess;
using Prisanor.RENNENEX.Platform;
using Prisanor.RENNENEX.WindowsClient;
using Prisanor.RENNENEX.WindowsClient.Dialogs;

/// <summary>What the tests share: the test database, the main window started as Program.Main starts it, and the
/// reflection that reaches the program's private members.</summary>
static class App
{
	public const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
	public static readonly string Database = Environment.GetEnvironmentVariable("RENNENEX_TEST_DATABASE") ?? "rennenex_test";
	public static readonly DataProvider Provider = new DataProvider(DataProvider.BuildConnectionString("localhost", 5432, Database, "rennenex", "rennenex"));

	public static T Get<T>(object o, string name) { return (T)o.GetType().GetField(name, Any).GetValue(o); }
	public static void Call(object o, string name, params object[] args) { o.GetType().GetMethod(name, Any).Invoke(o, args); }

	/// <summary>Hands the control a mouse or key message as the window system does (button down 0x201, up 0x202, key down 0x100,
	/// character 0x102), w its wParam and at the point in its lParam.</summary>
	public static void Send(Control control, int message, int w, System.Drawing.Point at = default) { Call(control, "WndProc", Message.Create(control.Handle, message, (IntPtr)w, (IntPtr)(at.Y << 16 | at.X))); }

	/// <summary>Starts the main window as Program.Main does, against the test database, with nobody signed in.</summary>
	public static frmMain Start()
	{
		Prisanor.RENNENEX.WindowsClient.Helpers.Settings.FilePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
		Program.Settings = new Prisanor.RENNENEX.WindowsClient.Helpers.Settings { Database = Database };
		Program.SignInUser = new User { myDataProvider = new DataProvider(Program.Settings.ConnectionString) };
		FieldInfo help = typeof(Program).GetField("HelpDisplay", Any);
		help.SetValue(null, Activator.CreateInstance(help.FieldType, true));
		frmMain form = new frmMain();
		form.Show();
		Call(form, "timerStartup_Tick", form, EventArgs.Empty);
		return form;
	}

	/// <summary>Signs in admin through the sign-in dialog; null when the passphrase is refused.</summary>
	public static User SignIn(string passphrase)
	{
		using (frmSignIn signIn = new frmSignIn(Provider, 1))
		{
			signIn.Controls["UserName"].Text = "admin";
			signIn.Controls["Passphrase"].Text = passphrase;
			Call(signIn, "btnOK_Click", signIn, EventArgs.Empty);
			return signIn.DialogResult == DialogResult.OK ? signIn.User : null;
		}
	}

	/// <summary>A new company with one post, the post returned.</summary>
	public static Post NewPost(User user, out Company company)
	{
		company = new Company { Name = "Company " + Guid.NewGuid() };
		company.Save(user);
		Post post = new Post();
		post.Save(user, company.CompanyID, "Director", null);
		return post;
	}

	/// <summary>Runs the action (which answers the dialog) once a dialog of this type opens, while the code runs.</summary>
	public static void Answer<T>(Action<T> answer, Action code) where T : Form
	{
		using (Timer timer = new Timer { Interval = 50 })
		{
			timer.Tick += (s, e) =>
			{
				T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => !f.InvokeRequired && f.Modal);
				if (dialog == null) return;
				timer.Stop();
				answer(dialog);
			};
			timer.Start();
			code();
		}
	}

	/// <summary>Runs the code; true when it showed the error dialog, which is closed.</summary>
	public static bool ShowsError(Action code)
	{
		bool shown = false;
		Answer<frmException>(dialog => { shown = true; dialog.Close(); }, code);
		return shown;
	}
}
