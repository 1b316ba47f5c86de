/*
 * Exercises the administration views and dialogs against the admin account and the live data
 * provider. Most tests make their own data with a name made unique by a new GUID, host one view in
 * a shown form, and press its buttons while a handler fills and closes the dialog that opens. They
 * then check the result through the view's private grids, read via reflection and the bound row's
 * properties, or straight from the database. Two tests instead start the main window and reach the
 * views through its administration panel, as a signed-in user would. Host shows and activates a
 * view before any clicking or grid reading.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Prisanor.RENNENEX.Common;
using Prisanor.RENNENEX.DataAccess;
using Prisanor.RENNENEX.Platform;
using Prisanor.RENNENEX.WindowsClient.Dialogs;
using Prisanor.RENNENEX.WindowsClient.Views;
using Janus.Windows.EditControls;
using Janus.Windows.UI.Dock;
using Prisanor.RENNENEX.WindowsClient;
using Xunit;
using static App;

public class AdminViewsTests
{
	/// <summary>Signs in admin/admin and loads the account's companies, as the main window does for administration.</summary>
	static User Admin()
	{
		// The fixed admin/admin credentials are used by every test in this class.
		User admin = User.SignIn(Provider, "admin", "admin");
		// Loading with ShowAll puts inactive companies into the admin's list as well as active
		// ones.
		admin.ParentAccount.Companies.LoadAdministrator(admin, ProjectConstants.ShowFilterType.ShowAll);
		return admin;
	}

	/// <summary>
	/// The returned form owns the view, so disposing the form in a using block disposes the view
	/// with it.
	/// </summary>
	static Form Host(AdminListView view)
	{
		Form form = new Form();
		view.Dock = DockStyle.Fill;
		form.Controls.Add(view);
		form.Show();
		// ActivateView runs only after the form is shown, so the view is already docked and
		// visible when it activates.
		view.ActivateView(null);
		return form;
	}

	static GridEX Grid(AdminListView view, string name = "mGrid")
	{
		// Reads a private instance field by name. GetField returns null for an unknown name, so a
		// wrong name ends in a NullReferenceException rather than an empty grid.
		return (GridEX)view.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(view);
	}

	/// <summary>Clicks the view's button; the dialog it opens gets the values (text, combo item text or "true") and the answer.</summary>
	static void Click(AdminListView view, string button, DialogResult answer, params string[] values)
	{
		// The handler looks only at the dialog's direct child controls, in Controls order, and
		// keeps text boxes, combo boxes and check boxes. values[i] goes to the i-th of these.
		// Passing more values than inputs throws, and passing fewer leaves the rest untouched.
		Answer<Form>(dialog =>
		{
			Control[] inputs = dialog.Controls.Cast<Control>().Where(c => c is TextBox || c is ComboBox || c is CheckBox).ToArray();
			for (int i = 0; i < values.Length; i++)
			{
				// FindStringExact gives -1 when no item matches, so a misspelt value clears the
				// selection instead of failing here.
				if (inputs[i] is ComboBox combo) combo.SelectedIndex = combo.FindStringExact(values[i]);
				else if (inputs[i] is CheckBox check) check.Checked = values[i] == "true";
				else inputs[i].Text = values[i];
			}
			// Setting DialogResult on a modal form closes it with that answer.
			dialog.DialogResult = answer;
		}, () => ((Button)view.Controls.Find(button, true)[0]).PerformClick());
	}

	/// <summary>
	/// TypeDescriptor resolves the member both on a DataRowView column and on a plain object
	/// property. A null value comes back as an empty string.
	/// </summary>
	static string Value(GridEX grid, string member)
	{
		object row = grid.CurrentRow.DataRow;
		return Convert.ToString(TypeDescriptor.GetProperties(row)[member].GetValue(row));
	}

	static string[] Column(GridEX grid, string member)
	{
		// Each row is made current in turn, so the last row is left current afterwards. An empty
		// grid gives an empty array.
		return Enumerable.Range(0, grid.RowCount).Select(i => { grid.Row = i; return Value(grid, member); }).ToArray();
	}

	[Fact]
	public void AddedUserCanSignInAndGetsARoleAndEmployeeInEachCompany()
	{
		User admin = Admin();
		Company company = new Company { Name = "Users Co " + Guid.NewGuid() };
		company.Save(admin);
		new Employee().Save(admin, company.CompanyID, "Una Employee");
		string name = "user" + Guid.NewGuid().ToString("N").Substring(0, 8);
		AdminUsersView view = new AdminUsersView { User = admin };
		using (Host(view))
		{
			// The two values fill the user name and password boxes. Signing in with them is how
			// the test proves the user was stored.
			Click(view, "btnAddUser", DialogResult.OK, name, "secret");
			User user = User.SignIn(Provider, name, "secret");
			Assert.True(user.UserID > 0);

			GridEX users = Grid(view);
			// The new user is made the current row before mRolesGrid is read, and the role
			// expected there is the one for the new company.
			users.Find(users.RootTable.Columns["UserName"], ConditionOperator.Equal, name, 0, 1);
			GridEX roles = Grid(view, "mRolesGrid");
			roles.Find(roles.RootTable.Columns["CompanyName"], ConditionOperator.Equal, company.Name, 0, 1);
			// A newly added user starts as Guest in a company it was never given a role in.
			Assert.Equal("Guest", Value(roles, "Role"));
			// The values go to the role combo, the employee combo and the private-statistics check
			// box, in that order.
			Click(view, "btnEditRole", DialogResult.OK, "Producer", "Una Employee", "true");

			// Signing in again reads the role and employee back from the store rather than from
			// the view.
			user = User.SignIn(Provider, name, "secret");
			CompanyRole role = user.CompanyRoles.Find(user.UserID, company.CompanyID);
			Assert.Equal(ProjectConstants.Roles.Producer, role.RoleID);
			Assert.True(role.ViewsPrivateStats);
			Assert.Equal("Una Employee", user.Employees.FindByCompanyName(company.Name).EmployeeName);

			Click(view, "btnDeactivateUser", DialogResult.OK);
			// Once deactivated, the user still gets a User back from SignIn, but its UserID is 0.
			Assert.Equal(0, User.SignIn(Provider, name, "secret").UserID);
		}
	}

	[Fact]
	public void EmployeesViewListsAnAddedEmployeeAndDeletesIt()
	{
		User admin = Admin();
		Company company = new Company { Name = "Employees Co " + Guid.NewGuid() };
		company.Save(admin);
		AdminEmployeesView view = new AdminEmployeesView { User = admin, Company = company };
		using (Host(view))
		{
			Click(view, "btnAddEmployee", DialogResult.OK, "Ada Lovelace");
			Assert.Equal(new[] { "Ada Lovelace" }, Column(Grid(view), "EmployeeName"));
			// Answering No must leave the row in place. Only the Yes answer on the next line
			// deletes it.
			Click(view, "btnDeleteEmployee", DialogResult.No);
			Assert.Equal(1, Grid(view).RowCount);
			Click(view, "btnDeleteEmployee", DialogResult.Yes);
			Assert.Equal(0, Grid(view).RowCount);
		}
	}

	[Fact]
	public void LogsViewListsASavedExceptionEntry()
	{
		User admin = Admin();
		string message = "Failure " + Guid.NewGuid();
		// The GUID in the message lets Contains find this run's entry among earlier log entries.
		EventLog.SaveExceptionEntry(new InvalidOperationException(message), "Tests", "LogsView", admin);
		AdminLogsView view = new AdminLogsView { User = admin };
		using (Host(view))
			Assert.Contains(message, Column(Grid(view), "Message"));
	}

	[Fact]
	public void PostsStatisticsAndGroupsViewsAddEditAndDeleteTheirRecords()
	{
		User admin = Admin();
		Company company = new Company { Name = "Records " + Guid.NewGuid() };
		company.Save(admin);
		// Posts and statistics name their buttons the same way, btnAdd, btnEdit and btnDelete plus
		// the record word, so one loop covers both views.
		foreach (AdminListView view in new AdminListView[] { new AdminPostsView { User = admin, Company = company }, new AdminStatisticsView { User = admin, Company = company } })
			using (Host(view))
			{
				string record = view is AdminPostsView ? "Post" : "Statistic";
				Click(view, "btnAdd" + record, DialogResult.OK, "First");
				Click(view, "btnEdit" + record, DialogResult.OK, "Second");
				// The first dialog input fills the Title column for posts and the Name column for
				// statistics.
				Assert.Equal(new[] { "Second" }, Column(Grid(view), view is AdminPostsView ? "Title" : "Name"));
				Click(view, "btnDelete" + record, DialogResult.Yes);
				Assert.Equal(0, Grid(view).RowCount);
			}
		AdminGroupsView groups = new AdminGroupsView { User = admin, Company = company };
		using (Host(groups))
		{
			// The first pass adds a group and the second edits it. There is only one row, so the
			// edit renames that same group.
			foreach (string name in new[] { "First", "Second" })
				Answer<frmStatisticGroup>(dialog =>
				{
					dialog.Controls["textName"].Text = name;
					// The group dialog is answered by calling its private OK handler rather than
					// by setting DialogResult, so the dialog's own OK code runs.
					Call(dialog, "btnOk_Click", dialog, EventArgs.Empty);
				}, () => ((Button)groups.Controls.Find(name == "First" ? "btnAddGroup" : "btnEditGroup", true)[0]).PerformClick());
			Assert.Equal(new[] { "Second" }, Column(Grid(groups), "GroupName"));
			Click(groups, "btnDeleteGroup", DialogResult.Yes);
			Assert.Equal(0, Grid(groups).RowCount);
		}
		// Only this test deletes the company it made.
		company.Delete(admin);
	}

	[Fact]
	public void EachAdministrationOptionShowsItsView()
	{
		using (frmMain form = Start())
		{
			// The main window is signed in through its private SignInAs, so the administration
			// panel is populated as it is for a real sign-in.
			Call(form, "SignInAs", SignIn("admin"));
			Get<UIPanelGroup>(form, "uiPanelOutlookBar").SelectedPanel = Get<UIPanelBase>(form, "uipAdministration");
			foreach (string option in new[] { "Users", "Companies", "Employees", "Posts", "Statistics", "Groups", "ViewLogs" })
			{
				Get<UIRadioButton>(form, "uiRadioAdmin" + option).Checked = true;
				UIPanel panel = Get<UIPanelGroup>(form, "uiPanelGroupMain").SelectedPanel as UIPanel;
				// Panel names follow the option names except in two cases: Groups maps to
				// StatisticGroups and ViewLogs maps to Logs.
				Assert.Equal("uipanelAdmin" + option.Replace("Groups", "StatisticGroups").Replace("ViewLogs", "Logs"), panel.Name);
				// Each panel must hold exactly one view, and that view must be the active one.
				Assert.True(panel.InnerContainer.Controls.OfType<ViewControl>().Single().IsActive);
			}
		}
	}

	[Fact]
	public void CompaniesViewFiltersDeactivatesActivatesAndDeletesWithThePassphrase()
	{
		Company company = new Company { Name = "Maintained " + Guid.NewGuid() };
		// The company is saved before the main window starts, so the companies grid already lists
		// it.
		company.Save(Admin());
		using (frmMain form = Start())
		{
			// A view first given an administrator in the settings' language has its texts too.
			using (AdminCompaniesView first = new AdminCompaniesView { User = Admin() })
				Assert.Equal("Print", Get<Janus.Windows.Ribbon.ButtonCommand>(first, "btncmdPrint").Text);
			Call(form, "SignInAs", SignIn("admin"));
			Get<UIPanelGroup>(form, "uiPanelOutlookBar").SelectedPanel = Get<UIPanelBase>(form, "uipAdministration");
			AdminCompaniesView view = Get<AdminCompaniesView>(form, "adminCompaniesView1");
			GridEX grid = Get<GridEX>(view, "gridAdminCompanies");
			Janus.Windows.EditControls.UIComboBox filter = Get<Janus.Windows.EditControls.UIComboBox>(view, "uiComboViewFilter");
			// The lambda runs Find again on every call, so each call reflects the filter currently
			// chosen.
			Func<bool> listed = () => grid.Find(grid.RootTable.Columns["CompanyName"], ConditionOperator.Equal, company.Name, 0, 1);
			Assert.True(listed());
			Call(view, "btncmdDeactivateCompany_Click", view, null);
			// The deactivate handler writes to the database at once, before any save.
			Assert.Equal(false, Provider.ExecuteScalar("SELECT is_active FROM companies WHERE company_id = @p0", company.CompanyID));
			filter.SelectedValue = ProjectConstants.ShowFilterType.ShowActiveOnly;
			// The active-only filter hides the company that was just deactivated.
			Assert.False(listed());
			filter.SelectedValue = ProjectConstants.ShowFilterType.ShowInactiveOnly;
			Assert.True(listed());
			Call(view, "btncmdActivateCompany_Click", view, null);
			Assert.Equal(true, Provider.ExecuteScalar("SELECT is_active FROM companies WHERE company_id = @p0", company.CompanyID));
			filter.SelectedValue = ProjectConstants.ShowFilterType.ShowAll;
			Assert.True(listed());
			string refused = null;
			// The message-box handler wraps the whole delete, so any confirmation shown during it
			// is answered Yes. The inner handler first submits a wrong passphrase and saves the
			// refusal from the dialog's last label, then submits the admin password.
			Answer<frmMessageBox>(box => box.DialogResult = DialogResult.Yes, () => Answer<frmVerifyPassword>(verify =>
			{
				TextBox passphrase = verify.Controls.OfType<TextBox>().Single();
				passphrase.Text = "wrong";
				Call(verify, "btnOk_Click", verify, EventArgs.Empty);
				refused = verify.Controls.OfType<Label>().Last().Text;
				passphrase.Text = "admin";
				Call(verify, "btnOk_Click", verify, EventArgs.Empty);
			}, () => Call(view, "btncmdDeleteCompany_Click", view, null)));
			Assert.Equal("The passphrase is wrong.", refused);
			// After a successful delete, the company's row no longer exists.
			Assert.Null(Provider.ExecuteScalar("SELECT name FROM companies WHERE company_id = @p0", company.CompanyID));
		}
	}
}
