/*
 * Tests the main window as a whole: start-up captions, signing in and out, the Maintain Users
 * roles, refreshing and saving companies, and recovering from a company that fails to load. It
 * also covers opening the web address in a browser, the auto-hide panel's width and the colour
 * scheme. Each test starts its own window with Start and disposes it. Companies made for a test
 * carry a GUID in their name and are deleted in it. ShowUsers sets up a company where admin has
 * the Producer role and opens Maintain Users on admin.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Janus.Windows.Common;
using Janus.Windows.GridEX;
using Janus.Windows.Ribbon;
using Janus.Windows.UI.Dock;
using Prisanor.RENNENEX.DataAccess;
using Prisanor.RENNENEX.Common;
using Prisanor.RENNENEX.Platform;
using Prisanor.RENNENEX.WindowsClient;
using Prisanor.RENNENEX.WindowsClient.Dialogs;
using Prisanor.RENNENEX.WindowsClient.Views;
using Xunit;
using static App;

// The tests share Program's static state (settings file, signed-in user) and the UI thread.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MainWindowTests
{
	[Fact]
	public void StartsWithCaptionsFromTheLanguageFileAndNobodySignedIn()
	{
		using (frmMain form = Start())
		{
			Assert.Equal("Prisanor Management by Statistics", form.Text);
			Assert.Equal("User: None", Get<LabelCommand>(form, "lblUserName").Text);
			Assert.StartsWith("PostgreSQL ", Get<LabelCommand>(form, "lblConnectionVersion").Text);
			// Administration stays disabled until someone signs in.
			Assert.False(Get<UIPanelGroup>(form, "uipAdministration").Enabled);
		}
	}

	[Fact]
	public void SigningInShowsTheUserAndAdministrationAndSigningOutHidesThem()
	{
		using (frmMain form = Start())
		{
			// A wrong user name gives no user at all.
			Assert.Null(SignIn("wrong"));
			Call(form, "SignInAs", SignIn("admin"));
			Assert.Equal("User: admin", Get<LabelCommand>(form, "lblUserName").Text);
			Assert.True(Get<UIPanelGroup>(form, "uipAdministration").Enabled);
			Call(form, "btncmdSignOut_Click", form, null);
			// After sign-out, the program's signed-in user has ID 0 rather than being null.
			Assert.Equal(0, Program.SignInUser.UserID);
			Assert.Equal("User: None", Get<LabelCommand>(form, "lblUserName").Text);
			Assert.False(Get<UIPanelGroup>(form, "uipAdministration").Enabled);
		}
	}

	/// <summary>Gives admin the Producer role in a new company, signs in and shows Administration > Maintain Users
	/// with admin selected.</summary>
	static AdminUsersView ShowUsers(frmMain form, out Company company)
	{
		User admin = SignIn("admin");
		company = new Company { Name = "Roles " + Guid.NewGuid(), myDataProvider = admin.myDataProvider };
		company.Save(admin);
		// The role is saved before signing in again, so the signed-in user's roles include it.
		new CompanyRole(admin.UserID, company.CompanyID, company.Name, ProjectConstants.Roles.Producer, false).Save(admin);
		Call(form, "SignInAs", SignIn("admin"));
		Get<UIPanelGroup>(form, "uiPanelOutlookBar").SelectedPanel = Get<UIPanelBase>(form, "uipAdministration");
		Get<Janus.Windows.EditControls.UIRadioButton>(form, "uiRadioAdminUsers").Checked = true;
		AdminUsersView view = Get<AdminUsersView>(form, "adminUsersView1");
		GridEX users = Get<GridEX>(view, "mGrid");
		// Selects the users grid row whose UserName is admin.
		users.Find(users.RootTable.Columns["UserName"], ConditionOperator.Equal, "admin", 0, 1);
		return view;
	}

	[Fact]
	public void SigningOutWithMaintainUsersShownEmptiesItsRoles()
	{
		using (frmMain form = Start())
		{
			GridEX roles = Get<GridEX>(ShowUsers(form, out Company company), "mRolesGrid");
			// Roles are listed while signed in; signing out must clear them from the grid.
			Assert.NotEqual(0, roles.RowCount);
			Call(form, "btncmdSignOut_Click", form, null);
			form.Refresh();
			Assert.Equal(0, roles.RowCount);
			company.Delete(SignIn("admin"));
		}
	}

	[Fact]
	public void SelectingAUserKeepsTheStoredRole()
	{
		using (frmMain form = Start())
		{
			ShowUsers(form, out Company company);
			User admin = SignIn("admin");
			// A fresh sign-in reads the role stored by ShowUsers; showing admin in the view must
			// not have changed it.
			Assert.Equal(ProjectConstants.Roles.Producer, admin.CompanyRoles.Find(admin.UserID, company.CompanyID).RoleID);
			company.Delete(admin);
		}
	}

	[Fact]
	public void RefreshLoadsCompaniesAddedSinceSignIn()
	{
		using (frmMain form = Start())
		{
			User admin = SignIn("admin");
			Call(form, "SignInAs", admin);
			// Saved after sign-in, so only the refresh can put it into the dashboard selector.
			Company company = new Company { Name = "Refreshed " + Guid.NewGuid() };
			company.myDataProvider = admin.myDataProvider;
			company.Save(admin);
			try
			{
				Call(form, "cmdRefresh_Click", form, null);
				Assert.Contains(company.Name, Get<Janus.Windows.EditControls.UIComboBox>(form, "uicomboDashboardCompanies").Items.Select(i => i.Text));
			}
			finally
			{
				company.Delete(admin);
			}
		}
	}

	[Fact]
	public void ACompanySavedInAdministrationReachesTheListsAndTheFilterNarrowsThem()
	{
		using (frmMain form = Start())
		{
			User admin = SignIn("admin");
			Call(form, "SignInAs", admin);
			Get<UIPanelGroup>(form, "uiPanelOutlookBar").SelectedPanel = Get<UIPanelBase>(form, "uipAdministration");
			Company company = new Company { Name = "Saved " + Guid.NewGuid(), myDataProvider = admin.myDataProvider };
			company.Save(admin);
			AdminCompaniesView view = Get<AdminCompaniesView>(form, "adminCompaniesView1");
			// Tells the views that company data changed; the dashboard selector must follow
			// without a refresh.
			view.OnDataChange(view, Prisanor.RENNENEX.WindowsClient.ViewDataHandlers.MBSDataType.Company);
			Assert.Contains(company.Name, Get<Janus.Windows.EditControls.UIComboBox>(form, "uicomboDashboardCompanies").Items.Select(i => i.Text));
			// "Saved " is six characters, so the filter is the GUID alone. "Saved 3f2a..." becomes
			// "3f2a...", which matches only this company.
			Get<Janus.Windows.GridEX.EditControls.EditBox>(form, "editBoxAdminCompanyFilter").Text = company.Name.Substring(6);
			Assert.Equal(1, Get<GridEX>(form, "gridAdminCompanyList").RowCount);
			Assert.True(Get<GridEX>(view, "gridAdminCompanies").RowCount > 0);
			// A company that fails to load, here for a database that is not there, leaves the next selection working.
			new Employee().Save(admin, company.CompanyID, "Una Employee");
			DataProvider provider = Program.SignInUser.myDataProvider;
			// Points the signed-in user at a database name that does not exist. Loading the
			// selected company then fails with an exception dialog, which is closed.
			Program.SignInUser.myDataProvider = new DataProvider(DataProvider.BuildConnectionString("localhost", 5432, Database + "_absent", "rennenex", "rennenex"));
			Answer<frmException>(dialog => dialog.Close(), () => Call(form, "gridAdminCompanyList_SelectionChanged", form, EventArgs.Empty));
			Program.SignInUser.myDataProvider = provider;
			// With the provider restored, the same selection loads the company and its one
			// employee.
			Call(form, "gridAdminCompanyList_SelectionChanged", form, EventArgs.Empty);
			Assert.Single(Program.AdminCompany.Employees);
			company.Delete(admin);
		}
	}

	[Fact]
	public void WebAccessOpensTheSettingsAddressInTheBrowser()
	{
		string browser = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")), seen = browser + ".txt";
		// A shell script that writes its first argument to the seen file acts as the browser; it
		// is made executable and named in BROWSER.
		File.WriteAllText(browser, "#!/bin/sh\necho \"$1\" > " + seen + "\n");
		System.Diagnostics.Process.Start("chmod", "+x " + browser).WaitForExit();
		Environment.SetEnvironmentVariable("BROWSER", browser);
		using (frmMain form = Start())
		{
			Call(form, "cmdWebAccess_Click", form, null);
			// Polls up to 100 times every 100 ms, 10 seconds in all, for the script to run.
			for (int i = 0; i < 100 && !File.Exists(seen); i++) System.Threading.Thread.Sleep(100);
			Assert.Equal(Program.Settings.WebAccessAddress, File.ReadAllText(seen).Trim());
		}
	}

	[Fact]
	public void TheRightAutoHideGroupOpensAtItsDesignerWidth()
	{
		using (frmMain form = Start())
		{
			UIPanelGroup group = Get<UIPanelGroup>(form, "uiPanelGroupRightDocked");
			// The group's caption bar is found by type name, and its OnClick is called by
			// reflection to open the group.
			Call(group.Controls.Cast<Control>().Single(c => c.GetType().Name == "CaptionBar"), "OnClick", EventArgs.Empty);
			// 326 is the width the test expects from the designer.
			Assert.Equal(326, group.Width);
		}
	}

	[Fact]
	public void ColourSchemeAndRibbonRowsReachTheRibbonAndTheSchemeIsKeptOnExit()
	{
		using (frmMain form = Start())
		{
			VisualStyleManager styles = Get<VisualStyleManager>(form, "visualStyleManager1");
			Ribbon ribbon = Get<Ribbon>(form, "ribbon1");
			styles.DefaultColorScheme = "Maroon";
			Assert.Equal(styles.ColorSchemes["Maroon"].Office2007CustomColor, ribbon.Office2007CustomColor);
			// Unchecking the three-row option leaves the ribbon with two item rows.
			Get<CheckBoxCommand>(form, "checkBox3RibbonRows").Checked = false;
			Assert.Equal(2, ribbon.ItemRows);
			// Exit writes the settings, and a new Settings reads the scheme back.
			Call(form, "cmdExit_Click", form, null);
			Assert.Equal("Maroon", new Prisanor.RENNENEX.WindowsClient.Helpers.Settings().ColorScheme);
		}
	}
}
