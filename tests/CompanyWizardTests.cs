/*
 * Tests the company wizard by filling its named boxes, pressing its buttons, and checking what
 * reached the database. Open resets the program settings, then builds and shows the wizard for the
 * given user and company. Finish saves a new company. When an existing company is opened with only
 * its ID, the wizard shows the stored fields again.
 */
using System;
using System.Windows.Forms;
using Prisanor.RENNENEX.DataAccess;
using Prisanor.RENNENEX.Platform;
using Prisanor.RENNENEX.WindowsClient;
using Prisanor.RENNENEX.WindowsClient.Dialogs;
using Xunit;
using static App;

public class CompanyWizardTests
{
	private static frmCompanyWizard Open(User user, Company company)
	{
		// Every wizard here starts from a fresh Settings instance.
		Program.Settings = new Prisanor.RENNENEX.WindowsClient.Helpers.Settings();
		frmCompanyWizard wizard = new frmCompanyWizard(user, company);
		wizard.Show();
		return wizard;
	}

	private static void Click(Form form, string button)
	{
		((Button)form.Controls.Find(button, true)[0]).PerformClick();
	}

	[Fact]
	public void FinishSavesTheNewCompanyWithItsFirstCalendar()
	{
		User user = User.SignIn(Provider, "admin", "admin");
		using (frmCompanyWizard wizard = Open(user, new Company()))
		{
			string name = "Wizard " + Guid.NewGuid();
			wizard.Controls.Find("editBoxCompanyName", true)[0].Text = name;
			Click(wizard, "uiFinish");
			Assert.Equal(DialogResult.OK, wizard.DialogResult);
			// A CompanyID above zero shows that Finish stored the new company.
			Assert.True(wizard.Company.CompanyID > 0);
			Assert.Equal(name, wizard.Company.Name);
			// The data provider is set on the list before Load.
			Calendars calendars = new Calendars { myDataProvider = Provider };
			calendars.Load(wizard.Company.CompanyID);
			// Finishing a new company also stores exactly one calendar for it.
			Assert.Single(calendars);
		}
	}

	[Fact]
	public void FinishSavesPhone2FaxEmailAndContactAndEditShowsThemAgain()
	{
		User user = User.SignIn(Provider, "admin", "admin");
		// Each box name doubles as its expected text, with " text" added.
		string[] boxes = { "editBoxPhone2", "editBoxFax", "editBoxEmail", "editBoxContact" };
		Company company;
		using (frmCompanyWizard wizard = Open(user, new Company()))
		{
			wizard.Controls.Find("editBoxCompanyName", true)[0].Text = "Wizard " + Guid.NewGuid();
			foreach (string box in boxes) wizard.Controls.Find(box, true)[0].Text = box + " text";
			Click(wizard, "uiFinish");
			company = wizard.Company;
		}
		Assert.Equal("editBoxContact text", Provider.ExecuteScalar("SELECT contact FROM companies WHERE company_id = @p0", company.CompanyID));
		// Only the ID is passed, so the texts shown must come from the stored company.
		using (frmCompanyWizard wizard = Open(user, new Company { CompanyID = company.CompanyID }))
			foreach (string box in boxes) Assert.Equal(box + " text", wizard.Controls.Find(box, true)[0].Text);
	}

	[Fact]
	public void WithoutACalendarToChangeNextGoesFromTheCalendarListToTheEmployeesAndStoresTheCompany()
	{
		User user = User.SignIn(Provider, "admin", "admin");
		Company company = new Company { Name = "Wizard " + Guid.NewGuid() };
		company.Save(user);
		Calendars stored = new Calendars { myDataProvider = Provider };
		// One stored calendar gives the wizard a calendar list to show without one to change.
		stored.Add(new Calendar());
		stored.Save(company.CompanyID);
		using (frmCompanyWizard wizard = Open(user, company))
		{
			Click(wizard, "uiNext");
			// The city box is on the page reached by the first Next.
			wizard.Controls.Find("editBoxCity", true)[0].Text = "Springfield";
			Click(wizard, "uiNext");
			Click(wizard, "uiNext");
			// After three Next presses the employees step is showing.
			Assert.True(wizard.Controls.Find("uiPanelStep3", true)[0].Visible);
			// Moving on with Next already writes the city to the database, without Finish.
			Assert.Equal("Springfield", Provider.ExecuteScalar("SELECT city FROM companies WHERE company_id = @p0", company.CompanyID));
		}
	}
}
