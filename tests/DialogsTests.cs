/*
 * Drives dialogs directly, without the main window: the password strength meter, changing a
 * passphrase, the database connection settings and the condition wizard. Find searches a form's
 * whole control tree and requires exactly one control with the name; Click presses it as a Button.
 * Forms are shown first where the test types into them and presses buttons. Tests that write to
 * the database or settings create their own user, temporary settings file or company.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Prisanor.RENNENEX.DataAccess;
using Prisanor.RENNENEX.Platform;
using Prisanor.RENNENEX.WindowsClient.Controls;
using Prisanor.RENNENEX.WindowsClient.Dialogs;
using Xunit;
using static App;

public class DialogsTests
{
	private static Control Find(Form form, string name) { return form.Controls.Find(name, true).Single(); }

	private static void Click(Form form, string name) { ((Button)Find(form, name)).PerformClick(); }

	[Fact]
	public void PasswordStrengthScoresLengthMixAndRepeats()
	{
		PasswordStrength meter = new PasswordStrength();
		// Each call returns the score for that password and sets PswdStrength to the level of that
		// call. A ten-letter run of one character scores -10, below a four-character mix at 0.
		// Fourteen characters of all four kinds reach 90, very strong.
		Assert.Equal(0, meter.CheckPasswordStrength("Ab1!"));
		Assert.Equal(-10, meter.CheckPasswordStrength("aaaaaaaaaa"));
		Assert.Equal(PasswordStrength.Strength.VeryWeak, meter.PswdStrength);
		Assert.Equal(24, meter.CheckPasswordStrength("abcdefgh"));
		Assert.Equal(PasswordStrength.Strength.Weak, meter.PswdStrength);
		Assert.Equal(60, meter.CheckPasswordStrength("Abc12!"));
		Assert.Equal(PasswordStrength.Strength.Medium, meter.PswdStrength);
		Assert.Equal(90, meter.CheckPasswordStrength("Abcdefghij12!@"));
		Assert.Equal(PasswordStrength.Strength.VeryStrong, meter.PswdStrength);
		// The meter's label shows the level from the last check.
		Assert.Contains(meter.Controls.OfType<Label>(), l => l.Text == "Very strong");
	}

	[Fact]
	public void ChangePassphraseRefusesAWrongOldOneAndSavesTheNew()
	{
		string name = "pass" + Guid.NewGuid().ToString("N");
		// Copies admin's account and passphrase hash into a new user with a unique name. The
		// passphrase starts as "admin", and admin's own is never changed.
		Provider.ExecuteNonQuery("INSERT INTO users (account_id, user_name, passphrase_hash) SELECT account_id, @p0, passphrase_hash FROM users WHERE user_name = 'admin'", name);
		User user = User.SignIn(Provider, name, "admin");
		using (frmChangePassphrase form = new frmChangePassphrase(user))
		{
			form.Show();
			// A wrong old passphrase is refused first, with its message label, and the dialog
			// stays open for the next try.
			Find(form, "txtOldPassphrase").Text = "wrong";
			Find(form, "txtNewPassphrase").Text = Find(form, "txtRepeatPassphrase").Text = "New secret 1";
			Click(form, "btnOK");
			Assert.Contains(form.Controls.OfType<Label>(), l => l.Text == "The old passphrase is wrong.");
			// The old passphrase is now correct but the repetition differs, so the second check
			// must refuse.
			Find(form, "txtOldPassphrase").Text = "admin";
			Find(form, "txtRepeatPassphrase").Text = "New secret 2";
			Click(form, "btnOK");
			Assert.Contains(form.Controls.OfType<Label>(), l => l.Text == "The new passphrase and its repetition differ.");
			Find(form, "txtRepeatPassphrase").Text = "New secret 1";
			Click(form, "btnOK");
			Assert.Equal(DialogResult.OK, form.DialogResult);
		}
		// After the dialog closes, the new passphrase signs in, and the old one yields a user with
		// ID 0, the failed sign-in.
		Assert.True(User.SignIn(Provider, name, "New secret 1").UserID > 0);
		Assert.Equal(0, User.SignIn(Provider, name, "admin").UserID);
	}

	[Fact]
	public void DatabaseConnectionTestsAndSavesTheSettings()
	{
		string saved = Prisanor.RENNENEX.WindowsClient.Helpers.Settings.FilePath;
		// Settings are redirected to an empty temporary file. The finally block deletes it and
		// restores the path even if an assertion fails.
		Prisanor.RENNENEX.WindowsClient.Helpers.Settings.FilePath = Path.GetTempFileName();
		try
		{
			Prisanor.RENNENEX.WindowsClient.Helpers.Settings settings = new Prisanor.RENNENEX.WindowsClient.Helpers.Settings();
			using (frmDatabaseConnection form = new frmDatabaseConnection(settings))
			{
				form.Show();
				// Database is the test database's name; Test must connect and report the server.
				Find(form, "txtDatabase").Text = Database;
				Click(form, "btnTest");
				Assert.Contains(form.Controls.OfType<Label>(), l => l.Text.StartsWith("Connected to PostgreSQL "));
				Click(form, "btnOK");
				Assert.Equal(DialogResult.OK, form.DialogResult);
			}
			// A fresh Settings reads the file OK wrote, so the name must have been saved to disk.
			Assert.Equal(Database, new Prisanor.RENNENEX.WindowsClient.Helpers.Settings().Database);
		}
		finally
		{
			File.Delete(Prisanor.RENNENEX.WindowsClient.Helpers.Settings.FilePath);
			Prisanor.RENNENEX.WindowsClient.Helpers.Settings.FilePath = saved;
		}
	}

	[Fact]
	public void ConditionWizardSavesTheWriteupAndReadsItsStepsBack()
	{
		User user = User.SignIn(Provider, "admin", "admin");
		Post post = NewPost(user, out Company company);
		// The writeup starts with its parent post, formula and name; only the action text of step
		// 1 is filled in.
		using (frmConditionWizard form = new frmConditionWizard(user, new ConditionWriteup { ParentPost = post, Formula = ConditionFormulas.Formulas.Danger, Name = "Danger" }))
		{
			form.Show();
			((ListBox)Find(form, "listSteps")).SelectedIndex = 1;
			// The text spans two lines, the second starting with a number and a dot, and must come
			// back exactly.
			Find(form, "txtAction").Text = "Handled it myself.\r\n2. Then reported.";
			Click(form, "uiFinish");
			Assert.Equal(DialogResult.OK, form.DialogResult);
		}
		ConditionWriteups writeups = new ConditionWriteups();
		// Loads the post's writeups for the range today to today, where the one just saved must
		// fall; Single fails on none or several.
		writeups.Load(user, post, DateTime.Today, DateTime.Today);
		ConditionWriteup writeup = writeups.Cast<ConditionWriteup>().Single();
		Assert.Equal("Danger", writeup.Name);
		using (frmConditionWizard form = new frmConditionWizard(user, writeup))
		{
			// Reopened on the saved writeup, the wizard has three steps. The action box is empty
			// until step 1 is selected, which brings back the saved text.
			ListBox steps = (ListBox)Find(form, "listSteps");
			Assert.Equal(3, steps.Items.Count);
			Assert.Equal("", Find(form, "txtAction").Text);
			steps.SelectedIndex = 1;
			Assert.Equal("Handled it myself.\r\n2. Then reported.", Find(form, "txtAction").Text);
		}
		company.Delete(user);
	}
}
