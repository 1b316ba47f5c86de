/*
 * Integration tests for the platform layer against the shared Provider: saving, filtering and
 * deleting companies, storing view settings per user, and parsing hour:minute strings. Each test
 * signs in as admin. Company names get a Guid suffix so that rows from earlier runs never match.
 */
using System;
using Prisanor.RENNENEX.Common;
using Prisanor.RENNENEX.DataAccess;
using Prisanor.RENNENEX.Platform;
using Xunit;
using static App;

public class PlatformTests
{
	[Fact]
	public void CompaniesSaveLoadFilterAndDelete()
	{
		User user = User.SignIn(Provider, "admin", "admin");
		Company active = new Company { Name = "Active " + Guid.NewGuid(), City = "Springfield" };
		Company inactive = new Company { Name = "Inactive " + Guid.NewGuid(), IsActive = false };
		active.Save(user);
		inactive.Save(user);

		Companies companies = user.ParentAccount.Companies;
		// ShowActiveOnly hides the company saved with IsActive false.
		companies.Load(user, ProjectConstants.ShowFilterType.ShowActiveOnly);
		Assert.Equal("Springfield", companies.Find(active.CompanyID).City);
		Assert.Null(companies.Find(inactive.CompanyID));
		// The administrator load with ShowInactiveOnly gives the reverse set: the inactive company
		// appears and the active one doesn't.
		companies.LoadAdministrator(user, ProjectConstants.ShowFilterType.ShowInactiveOnly);
		Assert.Null(companies.Find(active.CompanyID));
		Assert.NotNull(companies.Find(inactive.CompanyID));

		// The delete only runs after confirming the company has no relationships. The active
		// company is left in the database.
		Assert.False(inactive.CompanyHasRelationships(user));
		inactive.Delete(user);
		companies.Load(user, ProjectConstants.ShowFilterType.ShowAll);
		Assert.NotNull(companies.Find(active.CompanyID));
		Assert.Null(companies.Find(inactive.CompanyID));
	}

	[Fact]
	public void ViewSettingsAreKeptPerUserInTheDatabase()
	{
		User user = User.SignIn(Provider, "admin", "admin");
		user.UserViewSettings.SetSetting(user.UserID, "AdminCompany", "SelectedCompany", "Acme");
		user.UserViewSettings.Save("AdminCompany");
		// A fresh sign-in reloads the settings, so the value must come from the database and not
		// from the first user object.
		User again = User.SignIn(Provider, "admin", "admin");
		Assert.Equal("Acme", again.UserViewSettings.GetSettingString(again.UserID, "AdminCompany", "SelectedCompany", ""));
		// A key that was never stored returns the supplied default, 7.
		Assert.Equal(7, again.UserViewSettings.GetSettingInt(again.UserID, "AdminCompany", "Missing", 7));
	}

	[Fact]
	public void HoursMinutesStringToDecimalReadsHoursAndMinutes()
	{
		// "1:30" means 1 hour plus 30/60 of an hour, which is 1.5. A minutes part of 75 is
		// rejected with FormatException.
		Assert.Equal(1.5m, Utilities.HoursMinutesStringToDecimal("1:30"));
		Assert.Throws<FormatException>(() => Utilities.HoursMinutesStringToDecimal("1:75"));
	}
}
