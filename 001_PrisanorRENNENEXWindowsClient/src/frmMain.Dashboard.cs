/*
 * Drives the main window's dashboard. LoadDashboardLists fills six list models from the chosen
 * company and binds them to six grids, remembering each grid's selected text and finding it again
 * after the reload. ShowCheckedDashboardList picks the grid whose option radio is checked and
 * passes it to ShowDashboardListSelection. That method turns the selected post, employee, group or
 * statistic into posts, statistics and an employee for the dashboard views. The radio, grid and
 * list arrays share one index order, and mboolDashboardDontUpdate keeps selection events from
 * reaching the views while the lists are rebuilt.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using Prisanor.RENNENEX.Common;
using Prisanor.RENNENEX.Platform;
using Prisanor.RENNENEX.WindowsClient.ViewDataHandlers;

namespace Prisanor.RENNENEX.WindowsClient
{
	public partial class frmMain : Form
	{
		/// <summary>
		/// Index-aligned with the grid array in LoadDashboardLists: entry i is the data source of
		/// grid i.
		/// </summary>
		private UIListBoxList muiMyPostsList = new UIListBoxList(), muiMyJuniorsList = new UIListBoxList(), muiAllPostsList = new UIListBoxList(),
			muiGroupsList = new UIListBoxList(), muiEmployeesList = new UIListBoxList(), muiStatisticsList = new UIListBoxList();
		private Statistics mDashboardStatistics = new Statistics();
		private StatisticGroups mDashboardGroups = new StatisticGroups();
		private bool mboolDashboardDontUpdate;
		/// <summary>
		/// Holds one remembered row text per grid, in the same order. A slot keeps its old text
		/// when its grid has no current row, so the last choice is sought again on the next reload.
		/// </summary>
		private string[] mDashboardSelection = new string[6];

		private Company DashboardCompany
		{
			get { return uicomboDashboardCompanies.SelectedItem == null ? null : uicomboDashboardCompanies.SelectedItem.Value as Company; }
		}

		/// <summary>
		/// Fills the dashboard lists from the chosen company: the posts the signed-in user's employees hold, the posts
		/// below those (under their senior), and all the company's posts, groups, employees and statistics. Each list keeps
		/// its selected row (found again by its text).
		/// </summary>
		private void LoadDashboardLists()
		{
			UIListBoxList[] lists = { muiMyPostsList, muiMyJuniorsList, muiAllPostsList, muiGroupsList, muiEmployeesList, muiStatisticsList };
			GridEX[] grids = { gridMyPostsList, gridMyJuniorsPostList, gridAllPostList, gridGroupsList, gridAllEmployeesList, gridAllStatisticsList };
			Company company = DashboardCompany;
			User user = Program.SignInUser;
			// While this is true, ShowDashboardListSelection returns at once, so clearing and
			// refilling the lists does not push half-built data to the views. It is cleared just
			// before ShowCheckedDashboardList.
			mboolDashboardDontUpdate = true;
			for (int i = 0; i < grids.Length; i++)
				if (grids[i].CurrentRow != null) mDashboardSelection[i] = ((UIListBoxItem)grids[i].CurrentRow.DataRow).Text;
			foreach (UIListBoxList list in lists)
				list.ClearList();
			// Replaced on every call, so with no company or a failed sign-in check the statistics
			// stay empty along with all six lists.
			mDashboardStatistics = new Statistics { myDataProvider = user.myDataProvider };
			mDashboardGroups.Clear();
			if (company != null && CheckUserSignIn())
			{
				mDashboardStatistics.Load(company.CompanyID);
				mDashboardGroups.Load(user.myDataProvider, company.CompanyID);
				Posts all = new Posts();
				all.GetByCompanyEmployee(user, company, null);
				Employees employees = new Employees(), mine = new Employees();
				employees.GetByCompany(user, company, ProjectConstants.ShowFilterType.ShowActiveOnly);
				mine.LoadByUser(user, user);
				List<long> seniorIDs = new List<long>();
				foreach (Employee employee in mine)
					if (employee.CompanyID == company.CompanyID)
					{
						Posts posts = new Posts();
						posts.GetByCompanyEmployee(user, company, employee);
						foreach (Post post in posts)
						{
							seniorIDs.Add(post.PostID);
							muiMyPostsList.Add(new UIListBoxItem(muiMyPostsList, user, post.Title, post, false));
						}
					}
				Dictionary<long, long> seniorOf = new Dictionary<long, long>();
				foreach (DataRow row in user.myDataProvider.GetDataTable("SELECT post_id, parent_post_id FROM posts WHERE company_id = @p0 AND parent_post_id IS NOT NULL", company.CompanyID).Rows)
					seniorOf[Convert.ToInt64(row["post_id"])] = Convert.ToInt64(row["parent_post_id"]);
				// The loop bound is re-read as seniorIDs grows, which walks the post tree one
				// level at a time. If the user holds post 10, post 20 has parent 10 and post 30
				// has parent 20, pass 0 adds 20 and pass 1 adds 30 with 20's title as its senior.
				// The Contains check keeps a post from being added twice.
				for (int n = 0; n < seniorIDs.Count; n++)
					foreach (Post post in all)
						if (seniorOf.ContainsKey(post.PostID) && seniorOf[post.PostID] == seniorIDs[n] && !seniorIDs.Contains(post.PostID))
						{
							seniorIDs.Add(post.PostID);
							Post senior = all.Cast<Post>().First(p => p.PostID == seniorOf[post.PostID]);
							muiMyJuniorsList.Add(new UIListBoxItem(muiMyJuniorsList, user, post.Title, "", "", senior.Title) { Object = post });
						}
				foreach (Post post in all)
					muiAllPostsList.Add(new UIListBoxItem(muiAllPostsList, user, post.Title, post, false));
				foreach (StatisticGroup group in mDashboardGroups)
					muiGroupsList.Add(new UIListBoxItem(muiGroupsList, user, group.Name, group, false));
				foreach (Employee employee in employees)
					muiEmployeesList.Add(new UIListBoxItem(muiEmployeesList, user, employee.EmployeeName, employee, false));
				foreach (Statistic stat in mDashboardStatistics)
					muiStatisticsList.Add(new UIListBoxItem(muiStatisticsList, user, stat.Name, stat, false));
			}
			for (int i = 0; i < grids.Length; i++)
			{
				// The grid is rebound only when its source differs. The remembered text is then
				// searched in the Text column to restore the selection.
				if (grids[i].DataSource != lists[i]) grids[i].DataSource = lists[i];
				grids[i].Find(grids[i].RootTable.Columns["Text"], ConditionOperator.Equal, mDashboardSelection[i], 0, 1);
			}
			graphComparisonControls1.User = user;
			graphComparisonControls1.Company = company;
			statisticEntryView1.Company = company;
			mboolDashboardDontUpdate = false;
			ShowCheckedDashboardList();
		}

		private void ShowCheckedDashboardList()
		{
			UIRadioButton[] options = { uiradioDashboardMyPosts, uiradioDashboardMyJuniors, uiradioDashboardAllPosts, uiradioDashboardAllGroups, uiradioDashboardAllEmployees, uiradioDashboardAllStatistics };
			GridEX[] grids = { gridMyPostsList, gridMyJuniorsPostList, gridAllPostList, gridGroupsList, gridAllEmployeesList, gridAllStatisticsList };
			for (int i = 0; i < options.Length; i++)
				if (options[i].Checked) ShowDashboardListSelection(grids[i]);
		}

		/// <summary>
		/// Gives the dashboard views the selected row's post, group, employee or statistic: the statistics of the
		/// post(s), group or statistic, the post(s) and the employee.
		/// </summary>
		private void ShowDashboardListSelection(GridEX grid)
		{
			if (mboolDashboardDontUpdate) return;
			// With no current row or a failed sign-in check, everything below runs with null and
			// the views get empty posts and statistics.
			object selected = grid.CurrentRow == null || !CheckUserSignIn() ? null : ((UIListBoxItem)grid.CurrentRow.DataRow).Object;
			User user = Program.SignInUser;
			Posts posts = new Posts();
			Statistics statistics = new Statistics { myDataProvider = user.myDataProvider };
			Employee employee = selected as Employee;
			Statistic stat = selected as Statistic;
			if (selected is Post) ((IList)posts).Add(selected);
			else if (employee != null) posts.GetByCompanyEmployee(user, DashboardCompany, employee);
			else if (selected is StatisticGroup) statistics = ((StatisticGroup)selected).GetStatistics(mDashboardStatistics);
			else if (stat != null)
			{
				statistics.Add(stat);
				if (stat.AssignedPost != null) ((IList)posts).Add(stat.AssignedPost);
			}
			// Posts and employees take their statistics from the loaded company set by matching
			// PostID. A group builds its own set, and a single statistic is used as is.
			if (selected is Post || employee != null)
				statistics.AddRange(mDashboardStatistics.FindAll(s => posts.Cast<Post>().Any(p => p.PostID == s.PostID)));
			// A post counts only when exactly one results; with none or several, Post is null and
			// the employee comes only from the selection itself.
			Post post = posts.Count == 1 ? (Post)((IList)posts)[0] : null;
			if (employee == null && post != null) employee = post.CurrentEmployee;
			graphsViewDashboard.Statistics = statistics;
			battlePlanViewDashboard.Company = conditionsviewDashboard.Company = DashboardCompany;
			battlePlanViewDashboard.Employee = employee;
			battlePlanViewDashboard.Post = documentsViewDashboard.Post = reportsViewDashboard.Post = changesLogViewDashboard.Post = post;
			conditionsviewDashboard.Posts = posts;
			conditionsviewDashboard.Statistics = statistics;
		}

		private static void FilterDashboardList(GridEX grid, string text, string column = "Text")
		{
			// An empty text clears the filter; otherwise only rows whose column contains the text
			// stay.
			grid.RootTable.ApplyFilter(text == "" ? null : new GridEXFilterCondition(grid.RootTable.Columns[column], ConditionOperator.Contains, text));
		}

		/// <summary>Opens the group dialog; a saved group reloads the lists.</summary>
		private void EditStatisticGroup(StatisticGroup group)
		{
			using (Dialogs.frmStatisticGroup form = new Dialogs.frmStatisticGroup(Program.SignInUser, group, mDashboardStatistics))
			{
				form.Office2007CustomColor = visualStyleManager1.ColorSchemes[visualStyleManager1.DefaultColorScheme].Office2007CustomColor;
				form.Office2007ColorScheme = visualStyleManager1.DefaultColorScheme;
				// Only OK reloads the lists; the using block disposes the dialog either way.
				if (form.ShowDialog(this) == DialogResult.OK) LoadDashboardLists();
			}
		}
	}
}
