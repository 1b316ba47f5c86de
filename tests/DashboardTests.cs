/*
 * Exercises the main window's dashboard against a live database. OnDashboard builds a throwaway
 * company: a Director post held by the admin's employee, a junior Clerk post and the Clerk's
 * statistic. It then starts the window, signs in as admin, selects the company and runs the given
 * test. Afterwards it disposes the window and deletes the company, even when the test fails.
 * AddRows adds more statistics to the Clerk post and refreshes. The tests cover the dashboard
 * lists, the company selector, tile scrolling, the printed PDF layout, statistic groups, the
 * battle plan wizard and the comparison view.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using Prisanor.RENNENEX.DataAccess;
using Prisanor.RENNENEX.Platform;
using Prisanor.RENNENEX.WindowsClient;
using Prisanor.RENNENEX.WindowsClient.Dialogs;
using Prisanor.RENNENEX.WindowsClient.Views;
using Xunit;
using static App;

public class DashboardTests
{
	/// <summary>
	/// Reads the grid's bound list and returns each item's Text property by reflection, in list
	/// order. It throws if the data source is not an IList or an item has no Text property.
	/// </summary>
	static string[] Rows(frmMain form, string grid) { return ((IList)Get<GridEX>(form, grid).DataSource).Cast<object>().Select(o => (string)o.GetType().GetProperty("Text").GetValue(o)).ToArray(); }

	/// <summary>Runs the test on the main window signed in as admin, with a new company whose post "Director" the admin's
	/// employee holds, a junior post "Clerk" and its statistic "Letters out", the company chosen; then closes and deletes them.</summary>
	internal static void OnDashboard(Action<frmMain, User, Company, Statistic> test)
	{
		User admin = User.SignIn(Provider, "admin", "admin");
		// The GUID makes the name unique, so the First lookup in the selector below can only find
		// this company.
		Company company = new Company { Name = "Dashboard " + Guid.NewGuid(), myDataProvider = admin.myDataProvider };
		company.Save(admin);
		Employee employee = new Employee();
		employee.Save(admin, company.CompanyID, "Ann Admin");
		// Ties the employee row to the admin's user by SQL, which is what makes Director appear
		// among the admin's own posts.
		admin.myDataProvider.ExecuteNonQuery("UPDATE employees SET user_id = @p0 WHERE employee_id = @p1", admin.UserID, employee.EmployeeID);
		Post senior = new Post(), junior = new Post();
		senior.Save(admin, company.CompanyID, "Director", employee);
		junior.Save(admin, company.CompanyID, "Clerk", null);
		// Places Clerk under Director, so Clerk counts as the admin's junior post.
		admin.myDataProvider.ExecuteNonQuery("UPDATE posts SET parent_post_id = @p0 WHERE post_id = @p1", senior.PostID, junior.PostID);
		Statistic stat = new Statistic { CompanyID = company.CompanyID, PostID = junior.PostID, Name = "Letters out" };
		stat.Save(admin);
		// The window starts only after every row is saved, so its first load already sees them.
		// Choosing the company in the selector is what fills the dashboard lists.
		frmMain form = App.Start();
		Call(form, "SignInAs", SignIn("admin"));
		UIComboBox combo = Get<UIComboBox>(form, "uicomboDashboardCompanies");
		combo.SelectedItem = combo.Items.First(i => i.Text == company.Name);
		try
		{
			test(form, admin, company, stat);
		}
		finally
		{
			// Disposed before the delete, so the window is gone before its company.
			form.Dispose();
			company.Delete(admin);
		}
	}

	/// <summary>Adds the statistics Row10 up to before the end to the statistic's post, and refreshes the dashboard.</summary>
	static void AddRows(frmMain form, User admin, Statistic stat, int end)
	{
		// Names run from Row10 to Row(end-1), all two digits for end up to 100. End 25 adds 15
		// statistics, giving 16 on the post with Letters out. End 100 adds Row10 to Row99, 90 of
		// them.
		for (int n = 10; n < end; n++)
			new Statistic { CompanyID = stat.CompanyID, PostID = stat.PostID, Name = "Row" + n }.Save(admin);
		// Called directly with null event arguments; the new statistics reach the dashboard only
		// through this refresh.
		Call(form, "cmdRefresh_Click", form, null);
	}

	[Fact]
	public void ChoosingTheCompanyFillsTheListsAndSelectingAStatisticGraphsIt()
	{
		OnDashboard((form, admin, company, stat) =>
		{
			Assert.Equal(new[] { "Director" }, Rows(form, "gridMyPostsList"));
			Assert.Equal(new[] { "Clerk" }, Rows(form, "gridMyJuniorsPostList"));
			// Both posts, in title order.
			Assert.Equal(new[] { "Clerk", "Director" }, Rows(form, "gridAllPostList"));
			Assert.Equal(new[] { "Ann Admin" }, Rows(form, "gridAllEmployeesList"));
			Assert.Equal(new[] { "Letters out" }, Rows(form, "gridAllStatisticsList"));
			GraphsView graphs = Get<GraphsView>(form, "graphsViewDashboard");
			// No statistic is graphed until a statistics view is chosen.
			Assert.Empty(graphs.Statistics);
			Get<UIRadioButton>(form, "uiradioDashboardAllStatistics").Checked = true;
			Assert.Equal(stat.StatisticID, Assert.Single(graphs.Statistics).StatisticID);
			// After that choice, the battle plan view shows Clerk, the post of the only statistic.
			Assert.Equal("Clerk", Get<BattlePlanView>(form, "battlePlanViewDashboard").Post.Title);
			// The lowercase filter "cl" matches "Clerk" but not "Director", so the post list
			// narrows to one row and the filter ignores case.
			Get<Janus.Windows.GridEX.EditControls.EditBox>(form, "editBoxPostListFilter").Text = "cl";
			Assert.Equal(1, Get<GridEX>(form, "gridAllPostList").RowCount);
		});
	}

	[Fact]
	public void ReturnAndEscapeInTheCompanySelectorKeepTheCompanyForTheLists()
	{
		OnDashboard((form, admin, company, stat) =>
		{
			// Return's and Escape's key presses, as the window system hands them to the editable selector.
			UIComboBox combo = Get<UIComboBox>(form, "uicomboDashboardCompanies");
			// 0x102 is the character message, sent once for carriage return and once for escape.
			// Neither may clear or change the selected company.
			foreach (char key in "\r\x1b") Send(combo, 0x102, key);
			Assert.Equal(company.Name, combo.SelectedItem?.Text);
			Get<UIRadioButton>(form, "uiradioDashboardAllEmployees").Checked = true;
			Assert.Equal(new[] { "Ann Admin" }, Rows(form, "gridAllEmployeesList"));
		});
	}

	[Fact]
	public void GraphTilesPastThePanelsEdgeAreReachedByScrolling()
	{
		OnDashboard((form, admin, company, stat) =>
		{
			// Gives the Clerk post 16 statistics, more tiles than the panel shows at once.
			AddRows(form, admin, stat, 25);
			// My juniors shows Clerk's statistics, because Clerk is the admin's junior post.
			Get<UIRadioButton>(form, "uiradioDashboardMyJuniors").Checked = true;
			Graphs graphs = Get<Graphs>(Get<GraphsView>(form, "graphsViewDashboard"), "mGraphs");
			Control last = graphs.Controls[graphs.Controls.Count - 1];
			// The last tile starts outside the visible area. After ScrollControlIntoView it must
			// lie wholly inside, which only works if the panel scrolls.
			Assert.False(graphs.ClientRectangle.Contains(last.Bounds));
			graphs.ScrollControlIntoView(last);
			Assert.True(graphs.ClientRectangle.Contains(last.Bounds));
		});
	}

	[Fact]
	public void PrintWritesTheReportWithItsRowsToThePdfPrinter()
	{
		OnDashboard((form, admin, company, stat) =>
		{
			// Rows enough for a second page.
			AddRows(form, admin, stat, 100);
			Get<UIRadioButton>(form, "uiradioDashboardAllStatistics").Checked = true;
			Call(form, "SelectCentrePanel", Get<Janus.Windows.UI.Dock.UIPanel>(form, "uipanelDashboardReports"));
			// The printer's output is looked for in a PDF folder under the user's profile, created
			// here so the listing cannot fail.
			string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF"), text = "";
			Directory.CreateDirectory(folder);
			// Files already present are excluded below, so only the new output is read.
			string[] old = Directory.GetFiles(folder);
			Call(form, "cmdPrint_Click", form, null);
			// Polls every half second for up to 60 tries (30 seconds) until the last row, Row99,
			// appears in the text. Each pass reruns pdftotext with -bbox on every new file, which
			// prints each word with its bounding box inside page elements.
			for (int i = 0; i < 60 && !text.Contains(">Row99<"); i++)
			{
				System.Threading.Thread.Sleep(500);
				text = string.Concat(Directory.GetFiles(folder).Except(old).Select(file => System.Diagnostics.Process.Start(
					new System.Diagnostics.ProcessStartInfo("pdftotext", "-bbox \"" + file + "\" -") { UseShellExecute = false, RedirectStandardOutput = true }).StandardOutput.ReadToEnd()));
			}
			// Splitting on the page tag gives the text before the first page plus one piece per
			// page. So 3 pieces mean exactly two pages, and pages[1] is the first page.
			string[] pages = text.Split(new[] { "<page " }, StringSplitOptions.None);
			Assert.Equal(3, pages.Length);
			// A word's box in points, xMin, yMin, xMax, yMax; the 1-inch margins put the page header's top-left corner at (72, 72), the grid below it.
			double[] Box(int page, string word)
			{
				Match m = Regex.Match(pages[page], "xMin=\"([\\d.]+)\" yMin=\"([\\d.]+)\" xMax=\"([\\d.]+)\" yMax=\"([\\d.]+)\">" + word + "<");
				// Parses the four captured numbers with the invariant culture, since the output
				// uses a dot as decimal point. A word that is not found leaves the groups empty,
				// and the parse throws.
				return Enumerable.Range(1, 4).Select(i => double.Parse(m.Groups[i].Value, CultureInfo.InvariantCulture)).ToArray();
			}
			// "Statistic" is the column header, "Letters" the first word of the first row, Letters
			// out. next is the first row word on the second page.
			double[] header = Box(1, "Statistic"), value = Box(1, "Letters"), next = Box(2, "Row\\d+");
			// line is the row pitch, the distance from the header to the first row. Page width and
			// height come from the first matches in the whole output.
			double line = value[1] - header[1], pageWidth = double.Parse(Regex.Match(text, "page width=\"([\\d.]+)\"").Groups[1].Value, CultureInfo.InvariantCulture),
				pageHeight = double.Parse(Regex.Match(text, "height=\"([\\d.]+)\"").Groups[1].Value, CultureInfo.InvariantCulture);
			// With the top margin at 72 points: the post title Clerk is on the first line, the
			// header on the second and the first row on the third. The row's name starts left of
			// the Weekly column, and Trend ends inside the right margin. With a 14-point line, for
			// instance, the header's top must be between 86 and 100.
			Assert.InRange(Box(1, "Clerk")[1], 72, 72 + line);
			Assert.InRange(header[1], 72 + line, 72 + 2 * line);
			Assert.InRange(value[0], 72, Box(1, "Weekly")[0]);
			Assert.InRange(value[1], 72 + 2 * line, 72 + 3 * line);
			Assert.InRange(Box(1, "Trend")[2], 72, pageWidth - 72);
			// Page 1 fills down to the footer's line above the bottom margin.
			double last = Regex.Matches(pages[1], "yMin=\"([\\d.]+)\"[^>]*>Row\\d+<").Cast<Match>().Max(m => double.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture));
			// The lowest row's top lies between three lines and one line above the bottom margin,
			// leaving room for the footer. On a 792-point page with a 14-point line, that is 678
			// to 706.
			Assert.InRange(last, pageHeight - 72 - 3 * line, pageHeight - 72 - line);
			// The second page's first row where the first page's is, its text as high.
			Assert.Equal(value[0], next[0], 0.5);
			Assert.Equal(value[1], next[1], 0.5);
			// Equal heights show the second page's rows use the same font size. The 0.5-point
			// tolerance allows for rounding in the PDF.
			Assert.Equal(value[3] - value[1], next[3] - next[1], 0.5);
		});
	}

	[Fact]
	public void NewGroupSavedInItsDialogIsListedAndSelectingItGraphsItsStatistics()
	{
		OnDashboard((form, admin, company, stat) =>
		{
			Get<UIRadioButton>(form, "uiradioDashboardAllGroups").Checked = true;
			// Answer gets the dialog handler and the action that opens the dialog. The handler
			// names the group "Output", ticks the first and only statistic, Letters out, and
			// confirms.
			Answer<frmStatisticGroup>(dialog =>
			{
				dialog.Controls["textName"].Text = "Output";
				((CheckedListBox)dialog.Controls["listStatistics"]).SetItemChecked(0, true);
				Call(dialog, "btnOk_Click", dialog, EventArgs.Empty);
			}, () => Get<Janus.Windows.EditControls.UIButton>(form, "uiDashboardNewGroup").PerformClick());
			Assert.Equal(new[] { "Output" }, Rows(form, "gridGroupsList"));
			// With no further click, the graph view shows the group's single statistic.
			Assert.Equal(stat.StatisticID, Assert.Single(Get<GraphsView>(form, "graphsViewDashboard").Statistics).StatisticID);
		});
	}

	[Fact]
	public void BattlePlanSavedThroughTheRibbonsWizardIsListedByTheBattleplansView()
	{
		OnDashboard((form, admin, company, stat) =>
		{
			Answer<frmBattleplanWizard>(wizard =>
			{
				// The wizard's first page is passed with Next before the name field is filled;
				// Finish saves the plan.
				Call(wizard, "uiNext_Click", wizard, EventArgs.Empty);
				Get<Control>(wizard, "editUsersNameForBattleplan").Text = "Week 50";
				Call(wizard, "uiFinish_Click", wizard, EventArgs.Empty);
			}, () => Call(form, "btncmdWriteABattlePlan_Click", form, null));
			// The battle plan grid's bound rows are read by their Name property, and exactly one,
			// the new plan, is expected.
			IList rows = (IList)Get<GridEX>(Get<BattlePlanView>(form, "battlePlanViewDashboard"), "gridBattlePlans").DataSource;
			Assert.Equal("Week 50", rows.Cast<object>().Select(o => o.GetType().GetProperty("Name").GetValue(o)).Single());
		});
	}

	[Fact]
	public void ComparisonDrawsFourStatisticsAndAChangedEndingDateMovesOne()
	{
		OnDashboard((form, admin, company, stat) =>
		{
			// Three company statistics with no post, saved after the window loaded, so the refresh
			// is needed before they can be chosen.
			foreach (string name in new[] { "Calls", "Sales", "Visits" })
				new Statistic { CompanyID = company.CompanyID, Name = name }.Save(admin);
			Call(form, "cmdRefresh_Click", form, null);
			Get<UIRadioButton>(form, "uiradioDashboardStatisticComparison").Checked = true;
			GraphComparisonControls controls = Get<GraphComparisonControls>(form, "graphComparisonControls1");
			for (int i = 0; i < 4; i++)
				Get<UIComboBox[]>(controls, "comboStatistics")[i].SelectedIndex = i + 1;
			// Reads the Graph tiles now in the comparison view's first child.
			Graph[] Graphs() { return Get<GraphComparisonView>(form, "graphComparisonView1").Controls[0].Controls.OfType<Graph>().ToArray(); }
			Assert.Equal(new[] { "Calls", "Letters out", "Sales", "Visits" }, Graphs().Select(g => g.Statistic.Name));
			// Changing only the third ending date must move only the third graph. Its end falls
			// before the cutoff in the assertion, while the other three stay at or after it.
			Get<Janus.Windows.CalendarCombo.CalendarCombo[]>(controls, "dateEndings")[2].Value = new DateTime(2024, 6, 30);
			Assert.Equal(new[] { false, false, true, false }, Graphs().Select(g => g.EndDate < new DateTime(2024, 7, 7)));
		});
	}
}
