/*
 * Runs the main window. It builds a ViewController over the ribbon and every dashboard, help and
 * admin view, then decides which docked panels show from three inputs: the outlook bar section,
 * the dashboard options and the admin options. Loading happens in stages: Load localizes text and
 * hides panels, then a one-shot startup timer fills the company selector and opens panels before
 * the clock and connection timers start. Sign-in state lives in Program.SignInUser and
 * Program.AdminCompany; SignInAs replaces them and every command checks them through
 * CheckUserSignIn. Saves reported by the controller's DataChanged flow back into the lists, and
 * closing asks the controller before the colour scheme is stored.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using Janus.Windows.UI.Dock;
using Prisanor.RENNENEX.Common;
using Prisanor.RENNENEX.Localization;
using Prisanor.RENNENEX.Platform;
using Prisanor.RENNENEX.WindowsClient.ViewDataHandlers;
using Prisanor.RENNENEX.WindowsClient.Views;

namespace Prisanor.RENNENEX.WindowsClient
{
	public partial class frmMain : Form
	{
		/// <summary>
		/// Data source of the admin company grid, bound in BuildColumnsGridListControls; SignInAs
		/// empties it whenever the user changes.
		/// </summary>
		private UICompanyList mUICompanyListAdminArea;
		/// <summary>
		/// Data source of the help contents grid; the Column2Text of each item is a page name,
		/// which the two help handlers match against the help view's page.
		/// </summary>
		private UIListBoxList muiContentsList;
		/// <summary>
		/// Language for every localized text; it starts at 1, comes from the settings when they
		/// exist, and changes to the user's language on sign-in.
		/// </summary>
		private long langID = 1;
		private bool mboolAdminDontUpdate;
		/// <summary>
		/// Holds the name of the last admin company; DisplayAdminSelection sets it only when
		/// Program.AdminCompany is not null.
		/// </summary>
		private string selectedAdminCompanyName;
		/// <summary>
		/// Passes activation, printing, the user, the colour scheme and the ribbon rows on to the
		/// registered views, and raises DataChanged when one of them saves.
		/// </summary>
		private ViewController mViewController;

		public frmMain()
		{
			// Settings may be null here, so the language stays 1 and the colour scheme keeps the
			// designer's value.
			if (Program.Settings != null) langID = Program.Settings.LanguageID;
			mUICompanyListAdminArea = new UICompanyList();
			muiContentsList = new UIListBoxList();
			InitializeComponent();
			// Startup fires 100 ms after Load enables it, the clock refreshes every second, and
			// the server version is checked every 30 seconds.
			timerStartup.Interval = 100;
			timerDateTime.Interval = 1000;
			timerConnection.Interval = 30000;
			mViewController = new ViewController(ribbon1);
			// Every view in the panels is registered, so user, colour, print and ribbon-row
			// changes reach all of them through the controller.
			foreach (ViewControl view in new ViewControl[] { graphsViewDashboard, graphComparisonView1, reportsViewDashboard, battlePlanViewDashboard,
				conditionsviewDashboard, documentsViewDashboard, changesLogViewDashboard, statisticEntryView1, helpAndSupportView1, helpSearchView1,
				helpGlossaryView1, adminUsersView1, adminCompaniesView1, adminEmployeesView1, adminPostsView1, adminStatisticsView1, adminGroupsView1, adminLogsView1 })
				mViewController.Add(view);
			mViewController.DataChanged += mViewController_DataChanged;
			mViewController.User = Program.SignInUser;
			if (Program.Settings != null) visualStyleManager1.DefaultColorScheme = Program.Settings.ColorScheme;
		}

		#region Start and close

		/// <summary>
		/// Load does no data access; it leaves that to the startup timer, so the window can appear
		/// first.
		/// </summary>
		private void frmMain_Load(object sender, EventArgs e)
		{
			try
			{
				GetLocalizedText();
				HideAllPanelsAtStartup();
				// Calling the option handler directly shows the My Posts list and its panels, but
				// only if My Posts is checked, because the handler ignores an unchecked sender.
				uiDashboardOption_CheckChanged(uiradioDashboardMyPosts, EventArgs.Empty);
				// Enabled last, so an exception in the steps above is logged and shown, and the
				// startup load then never runs.
				timerStartup.Enabled = true;
			}
			catch (Exception ex)
			{
				EventLog.SaveExceptionEntry(ex, "Main Window", "frmMain_Load", Program.SignInUser);
				ExceptionDialog(ex);
			}
		}

		/// <summary>
		/// Runs once after the window shows: the first data load, then the status-bar timers.
		/// </summary>
		private void timerStartup_Tick(object sender, EventArgs e)
		{
			// Disabled first so the tick runs only once.
			timerStartup.Enabled = false;
			try
			{
				LoadUserCompanies();
				SetPanelTabVisibility();
			}
			catch (Exception ex)
			{
				EventLog.SaveExceptionEntry(ex, "Main Window", "timerStartup_Tick", Program.SignInUser);
				ExceptionDialog(ex);
			}
			// Even when loading failed, the status bar is filled at once and then kept current by
			// the two timers.
			timerDateTime_Tick(this, EventArgs.Empty);
			timerConnection_Tick(this, EventArgs.Empty);
			timerDateTime.Enabled = true;
			timerConnection.Enabled = true;
		}

		private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			// When the controller returns false, the close is cancelled and the timers and
			// settings are left untouched.
			if (!mViewController.AppIsClosing())
			{
				e.Cancel = true;
				return;
			}
			timerDateTime.Enabled = false;
			timerConnection.Enabled = false;
			// The scheme in use is saved so the next start opens with it.
			Program.Settings.ColorScheme = visualStyleManager1.DefaultColorScheme;
			Program.Settings.Save();
		}

		#endregion

		#region Status bar

		private void timerDateTime_Tick(object sender, EventArgs e)
		{
			// Date and time in the current culture's long date and short time forms, two spaces
			// apart.
			lblStatusDate.Text = DateTime.Now.ToLongDateString() + "  " + DateTime.Now.ToShortTimeString();
		}

		/// <summary>
		/// Shows the database server's version, or that there is no connection.
		/// </summary>
		private void timerConnection_Tick(object sender, EventArgs e)
		{
			try
			{
				// Any exception, whether from the server call or from a missing user or provider,
				// ends in the catch, which shows the localized no-connection text and keeps the
				// timer running.
				lblConnectionVersion.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, "lblConnectionVersion") + " " + Program.SignInUser.myDataProvider.GetServerVersion();
			}
			catch (Exception)
			{
				lblConnectionVersion.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, "lblConnectionVersion.None");
			}
		}

		private void UpdateLoadingProgressBar(int percent)
		{
			// Refresh repaints the bar at once, so the progress shows even while the UI thread
			// stays busy.
			uiProgressBarRefresh.Value = percent;
			uiProgressBarRefresh.Refresh();
		}

		#endregion

		#region Helpers

		private void ExceptionDialog(Exception ex)
		{
			// The error dialog takes the window's current colour scheme, is shown modally, and is
			// disposed once it closes.
			Dialogs.frmException frmEx = new Dialogs.frmException(Program.SignInUser, ex);
			frmEx.Office2007CustomColor = this.visualStyleManager1.ColorSchemes[this.visualStyleManager1.DefaultColorScheme].Office2007CustomColor;
			frmEx.Office2007ColorScheme = this.visualStyleManager1.DefaultColorScheme;
			frmEx.ShowDialog(this);
			frmEx.Dispose();
		}

		private bool CheckUserSignIn()
		{
			// SignInAs uses a user with UserID 0 for the signed-out state, so both null and 0
			// count as not signed in.
			return Program.SignInUser != null && Program.SignInUser.UserID > 0;
		}

		/// <summary>
		/// Fills the dashboard's company selector with the signed-in user's companies; empty when
		/// nobody is signed in.
		/// </summary>
		private void LoadUserCompanies()
		{
			// The current company is noted before the list is cleared, so a reload selects it
			// again by CompanyID. If it is gone, FindIndex returns -1 and Math.Max turns that into
			// 0. For example, if company 7 is no longer in the list, the first company is
			// selected.
			long chosen = DashboardCompany == null ? 0 : DashboardCompany.CompanyID;
			uicomboDashboardCompanies.Items.Clear();
			// When nobody is signed in, the selector stays empty.
			if (!CheckUserSignIn()) return;
			Program.SignInUser.Companies.LoadForUser(Program.SignInUser);
			foreach (Company company in Program.SignInUser.Companies)
				uicomboDashboardCompanies.Items.Add(company.Name, company);
			if (uicomboDashboardCompanies.Items.Count > 0) uicomboDashboardCompanies.SelectedIndex = Math.Max(0, uicomboDashboardCompanies.Items.ToList().FindIndex(i => ((Company)i.Value).CompanyID == chosen));
		}

		/// <summary>
		/// Opens the centre and side panels of the outlook bar's section and the chosen options, and
		/// closes the rest.
		/// </summary>
		private void SetPanelTabVisibility()
		{
			// Sections are compared by panel name, so renaming a section panel in the designer
			// changes which panels open.
			string section = uiPanelOutlookBar.SelectedPanel.Name;
			bool dashboard = section == "uiDashboard", comparison = uiradioDashboardStatisticComparison.Checked;
			bool help = section == "uipHelpAndSupport", admin = section == "uipAdministration" && CheckUserSignIn();
			// The statistics and report panels and the comparison panel exclude each other through
			// the comparison option, while battle plans, conditions, documents and the changes log
			// follow the dashboard section alone.
			OpenPanels(dashboard && !comparison, uipanelDashboardStatistics, uipanelDashboardReports, uiPanelEntryPanel2);
			OpenPanels(dashboard && comparison, uiPanelStatisticComparison);
			OpenPanels(dashboard, uiPanelMyBattleplans, uiPanelMyConditions, uiPanelDocuments, uiPanelChangesLog);
			uiPanelGroupRightDocked.Closed = !dashboard;
			OpenPanels(help, uiPanelHelpAndSupport, uipanelHelpSearchView, uipanelHelpGlossary);
			// An admin panel opens only in the Administration section, with a signed-in user, and
			// only when its option is checked.
			OpenPanels(admin && uiRadioAdminUsers.Checked, uipanelAdminUsers);
			OpenPanels(admin && uiRadioAdminCompanies.Checked, uipanelAdminCompanies);
			OpenPanels(admin && uiRadioAdminEmployees.Checked, uipanelAdminEmployees);
			OpenPanels(admin && uiRadioAdminPosts.Checked, uipanelAdminPosts);
			OpenPanels(admin && uiRadioAdminStatistics.Checked, uipanelAdminStatistics);
			OpenPanels(admin && uiRadioAdminGroups.Checked, uipanelAdminStatisticGroups);
			OpenPanels(admin && uiRadioAdminViewLogs.Checked, uipanelAdminLogs);
			// Only the dashboard and help sections choose a centre panel here; in Administration
			// no panel is selected.
			UIPanel selected = dashboard ? (comparison ? uiPanelStatisticComparison : uipanelDashboardStatistics) : help ? uiPanelHelpAndSupport : null;
			if (selected != null) SelectCentrePanel(selected);
			PerformLayout();
		}

		private static void OpenPanels(bool open, params UIPanel[] panels)
		{
			foreach (UIPanel panel in panels)
			{
				// Visible and Closed are always set together, so a panel is either shown and open
				// or hidden and closed.
				panel.Visible = open;
				panel.Closed = !open;
			}
		}

		/// <summary>
		/// Gives the admin views the admin company and shows the view of the chosen admin option.
		/// </summary>
		private void DisplayAdminSelection()
		{
			// The views get the company even when it is null, so they follow a cleared admin
			// company, while the stored name changes only for a company that is not null.
			adminEmployeesView1.Company = Program.AdminCompany;
			adminPostsView1.Company = Program.AdminCompany;
			adminStatisticsView1.Company = Program.AdminCompany;
			adminGroupsView1.Company = Program.AdminCompany;
			if (Program.AdminCompany != null) selectedAdminCompanyName = Program.AdminCompany.Name;
			// Outside the Administration section the views get the company but no panel is
			// selected.
			if (uiPanelOutlookBar.SelectedPanel != uipAdministration) return;
			// If none of the other admin options is checked, the companies panel is chosen.
			SelectCentrePanel(uiRadioAdminUsers.Checked ? uipanelAdminUsers : uiRadioAdminEmployees.Checked ? uipanelAdminEmployees
				: uiRadioAdminPosts.Checked ? uipanelAdminPosts : uiRadioAdminStatistics.Checked ? uipanelAdminStatistics
				: uiRadioAdminGroups.Checked ? uipanelAdminStatisticGroups : uiRadioAdminViewLogs.Checked ? uipanelAdminLogs : uipanelAdminCompanies);
		}

		private void SelectCentrePanel(UIPanel panel)
		{
			// The panel is selected before its view is activated by the same name.
			uiPanelGroupMain.SelectedPanel = panel;
			mViewController.ActivateViewByPanel(panel.Name);
		}

		/// <summary>
		/// One text column for each dashboard list grid (rows are UIListBoxItems) and the company
		/// name column of the admin company list, bound to its list.
		/// </summary>
		private void BuildColumnsGridListControls()
		{
			// All six dashboard grids show the Text of their UIListBoxItem rows in one read-only
			// column.
			foreach (GridEX grid in new GridEX[] { gridMyPostsList, gridMyJuniorsPostList, gridAllPostList, gridGroupsList, gridAllEmployeesList, gridAllStatisticsList })
				BuildListColumn(grid, "Text");
			BuildListColumn(gridAdminCompanyList, "CompanyName");
			// Bound after the column is built, so the grid shows CompanyName from the admin
			// company list.
			gridAdminCompanyList.DataSource = mUICompanyListAdminArea;
		}

		private void BuildContentsColumns()
		{
			BuildListColumn(gridHelpContents, "Text");
			gridHelpContents.DataSource = muiContentsList;
		}

		private static void BuildListColumn(GridEX grid, string dataMember)
		{
			// Each call replaces the grid's root table, so any earlier columns are dropped.
			GridEXTable table = new GridEXTable();
			table.Columns.Add(new GridEXColumn(dataMember, ColumnType.Text, EditType.NoEdit));
			grid.ColumnAutoResize = true;
			grid.RootTable = table;
		}

		#endregion

		#region Navigation

		private void uiPanelOutlookBar_SelectedPanelChanged(object sender, PanelActionEventArgs e)
		{
			// Admin data is loaded only for a signed-in user, and before panel visibility is
			// worked out.
			if (uiPanelOutlookBar.SelectedPanel.Name == "uipAdministration" && CheckUserSignIn()) PopulateAdminData();
			SetPanelTabVisibility();
		}

		/// <summary>An outlook bar section activates the view of the centre panel that shows.</summary>
		private void uiPanelManager1_PanelActivated(object sender, PanelActionEventArgs e)
		{
			// A panel of the outlook bar activates the view of the selected centre panel; any
			// other panel activates the view named after it.
			mViewController.ActivateViewByPanel(uiPanelOutlookBar.Panels.Contains(e.Panel) && uiPanelGroupMain.SelectedPanel != null ? uiPanelGroupMain.SelectedPanel.Name : e.Panel.Name);
		}

		private void uiPanelManager1_GroupSelectedPanelChanging(object sender, GroupSelectedPanelChangingEventArgs e)
		{
		}

		private void uiPanelGroupMain_Click(object sender, EventArgs e)
		{
			if (uiPanelGroupMain.SelectedPanel != null) mViewController.ActivateViewByPanel(uiPanelGroupMain.SelectedPanel.Name);
		}

		private void uiPanelOutlookBar_Resize(object sender, EventArgs e)
		{
		}

		private void uiPanelGroupRightDocked_DockChanged(object sender, EventArgs e)
		{
		}

		private void uiPanelMyBattleplansContainer_VisibleChanged(object sender, EventArgs e)
		{
		}

		private void uiPanelDocuments_DockChanged(object sender, EventArgs e)
		{
		}

		#endregion

		#region Dashboard

		/// <summary>
		/// Shows the list grid and filter box of the chosen dashboard option, or the comparison
		/// controls, and the centre panels that go with it.
		/// </summary>
		private void uiDashboardOption_CheckChanged(object sender, EventArgs e)
		{
			// Only the newly checked option runs the update, so radios that are unchecked at the
			// same moment do no work.
			if (!((UIRadioButton)sender).Checked) return;
			// Every list control is set on each run, so the one that matches the checked option
			// shows and the rest hide.
			ShowListControls(uiradioDashboardMyPosts.Checked, gridMyPostsList);
			ShowListControls(uiradioDashboardMyJuniors.Checked, gridMyJuniorsPostList, panelDashboardMyJuniorsControls);
			ShowListControls(uiradioDashboardAllPosts.Checked, gridAllPostList, panelDashboardPostControls);
			ShowListControls(uiradioDashboardAllGroups.Checked, gridGroupsList, panelDashboardGroupControls);
			ShowListControls(uiradioDashboardAllEmployees.Checked, gridAllEmployeesList, panelDashboardEmployeeControls);
			ShowListControls(uiradioDashboardAllStatistics.Checked, gridAllStatisticsList, panelDashboardStatisticControls);
			ShowListControls(uiradioDashboardStatisticComparison.Checked, graphComparisonControls1);
			SetPanelTabVisibility();
			ShowCheckedDashboardList();
		}

		private static void ShowListControls(bool visible, params Control[] controls)
		{
			foreach (Control control in controls)
			{
				control.Visible = visible;
				// Grids are also docked to fill, so the visible one takes the whole list area.
				if (control is GridEX) control.Dock = DockStyle.Fill;
			}
		}

		private void uicomboDashboardCompanies_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// A failure while loading is logged and shown, and the selector keeps its new
				// index.
				LoadDashboardLists();
			}
			catch (Exception ex)
			{
				EventLog.SaveExceptionEntry(ex, "Main Window", "uicomboDashboardCompanies_SelectedIndexChanged", Program.SignInUser);
				ExceptionDialog(ex);
			}
		}

		private void gridMyPostsList_SelectionChanged(object sender, EventArgs e)
		{
			ShowDashboardListSelection(gridMyPostsList);
		}

		private void gridMyJuniorsPostList_SelectionChanged(object sender, EventArgs e)
		{
			ShowDashboardListSelection(gridMyJuniorsPostList);
		}

		private void gridAllPostList_SelectionChanged(object sender, EventArgs e)
		{
			ShowDashboardListSelection(gridAllPostList);
		}

		private void gridGroupsList_SelectionChanged(object sender, EventArgs e)
		{
			ShowDashboardListSelection(gridGroupsList);
		}

		private void gridAllEmployeesList_SelectionChanged(object sender, EventArgs e)
		{
			ShowDashboardListSelection(gridAllEmployeesList);
		}

		private void gridAllStatisticsList_SelectionChanged(object sender, EventArgs e)
		{
			ShowDashboardListSelection(gridAllStatisticsList);
		}

		/// <summary>
		/// Each filter box filters its grid again on every change. The box's button empties the
		/// text, which raises TextChanged and so removes the filter.
		/// </summary>
		private void editBoxMyJuniorsListFilter_TextChanged(object sender, EventArgs e)
		{
			FilterDashboardList(gridMyJuniorsPostList, editBoxMyJuniorsListFilter.Text);
		}

		private void editBoxMyJuniorsListFilter_ButtonClick(object sender, EventArgs e)
		{
			editBoxMyJuniorsListFilter.Text = "";
		}

		private void editBoxPostListFilter_TextChanged(object sender, EventArgs e)
		{
			FilterDashboardList(gridAllPostList, editBoxPostListFilter.Text);
		}

		private void editBoxPostListFilter_ButtonClick(object sender, EventArgs e)
		{
			editBoxPostListFilter.Text = "";
		}

		private void editBoxGroupListFilter_TextChanged(object sender, EventArgs e)
		{
			FilterDashboardList(gridGroupsList, editBoxGroupListFilter.Text);
		}

		private void editBoxGroupListFilter_ButtonClick(object sender, EventArgs e)
		{
			editBoxGroupListFilter.Text = "";
		}

		private void editBoxEmployeeListFilter_TextChanged(object sender, EventArgs e)
		{
			FilterDashboardList(gridAllEmployeesList, editBoxEmployeeListFilter.Text);
		}

		private void editBoxEmployeeListFilter_ButtonClick(object sender, EventArgs e)
		{
			editBoxEmployeeListFilter.Text = "";
		}

		private void editBoxStatisticListFilter_TextChanged(object sender, EventArgs e)
		{
			FilterDashboardList(gridAllStatisticsList, editBoxStatisticListFilter.Text);
		}

		private void editBoxStatisticListFilter_ButtonClick(object sender, EventArgs e)
		{
			editBoxStatisticListFilter.Text = "";
		}

		private void uiDashboardNewGroup_Click(object sender, EventArgs e)
		{
			// A new group gets only the dashboard company's ID; without a company or a signed-in
			// user nothing opens.
			if (DashboardCompany != null && CheckUserSignIn()) EditStatisticGroup(new StatisticGroup { CompanyID = DashboardCompany.CompanyID });
		}

		private void uiDashboardEditGroup_Click(object sender, EventArgs e)
		{
			// A row's data is a UIListBoxItem whose Object holds the StatisticGroup.
			if (gridGroupsList.CurrentRow != null) EditStatisticGroup((StatisticGroup)((UIListBoxItem)gridGroupsList.CurrentRow.DataRow).Object);
		}

		private void uiDashboardDeleteGroup_Click(object sender, EventArgs e)
		{
			if (gridGroupsList.CurrentRow == null) return;
			StatisticGroup group = (StatisticGroup)((UIListBoxItem)gridGroupsList.CurrentRow.DataRow).Object;
			// The question defaults to No, and any answer but Yes leaves the group in place.
			using (Dialogs.frmMessageBox ask = new Dialogs.frmMessageBox(Program.SignInUser, "Deleting", "StatisticGroup", false, true, true, false, false, false, group.Name, "", "", Dialogs.frmMessageBox.DefaultButtonType.No))
			{
				if (ask.ShowDialog(this) != DialogResult.Yes) return;
			}
			// The group is deleted first and the lists are then reloaded, so the grid no longer
			// shows it.
			group.Delete(Program.SignInUser);
			LoadDashboardLists();
		}

		private void graphComparisonView1_PeriodChanged(Platform.Statistic.StatPeriodType period)
		{
			graphComparisonControls1.Period = period;
		}

		#endregion

		#region Help and administration lists

		private void gridHelpContents_SelectionChanged(object sender, EventArgs e)
		{
			// The Column2Text of a contents row is the page that the help view opens.
			if (gridHelpContents.CurrentRow != null)
				helpAndSupportView1.Page = ((UIListBoxItem)gridHelpContents.CurrentRow.DataRow).Column2Text;
		}

		private void helpAndSupportView1_onPageChangeEvent(string page)
		{
			// The contents are searched in order and the first row whose page matches is selected;
			// when none matches, the selected row stays as it was.
			for (int i = 0; i < muiContentsList.Count; i++)
				if (muiContentsList[i].Column2Text == page)
				{
					gridHelpContents.Row = i;
					break;
				}
		}

		private void helpSearchView1_onPageSelectEvent(string page)
		{
			helpAndSupportView1.Page = page;
			// A search hit opens its page and then brings the help panel to the front.
			SelectCentrePanel(uiPanelHelpAndSupport);
		}

		private void editBoxAdminCompanyFilter_TextChanged(object sender, EventArgs e)
		{
			// The admin company grid is filtered on its CompanyName column rather than Text.
			FilterDashboardList(gridAdminCompanyList, editBoxAdminCompanyFilter.Text, "CompanyName");
		}

		private void editBoxAdminCompanyFilter_ButtonClick(object sender, EventArgs e)
		{
			editBoxAdminCompanyFilter.Text = "";
		}

		#endregion

		#region Ribbon

		private void ribbon1_CommandClick(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
		{
			// Only the colour gallery is handled; picking an item sets the scheme on the style
			// manager.
			if (e.Command == galleryColor && galleryColor.SelectedItem != null)
				visualStyleManager1.DefaultColorScheme = galleryColor.SelectedItem.Key;
		}

		private void cmdRefresh_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
		{
			// Signed out, Refresh does nothing. Otherwise it reloads the admin data when
			// Administration is visible, or the dashboard companies when it is not, then sets the
			// user on the views again.
			if (!CheckUserSignIn()) return;
			if (uipAdministration.Visible) PopulateAdminData();
			else LoadUserCompanies();
			mViewController.User = Program.SignInUser;
		}

		/// <summary>
		/// A view's saved data reaches the lists it touches: companies and users reload everything as Refresh does,
		/// entries redraw the dashboard's graphs and report, other records reload the dashboard lists.
		/// </summary>
		private void mViewController_DataChanged(MBSDataType dataType)
		{
			// The null event args are safe to pass because cmdRefresh_Click never reads them.
			if (dataType == MBSDataType.Company || dataType == MBSDataType.User) cmdRefresh_Click(this, null);
			else if (dataType == MBSDataType.StatisticEntry) ShowCheckedDashboardList();
			else LoadDashboardLists();
		}

		private void cmdPrint_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
		{
			try
			{
				// Prints whatever the controller's active view prints; errors are logged and
				// shown.
				mViewController.Print();
			}
			catch (Exception ex)
			{
				EventLog.SaveExceptionEntry(ex, "Main Window", "cmdPrint_Click", Program.SignInUser);
				ExceptionDialog(ex);
			}
		}

		/// <summary>
		/// Opens the web access address from the settings; failures are shown but not logged.
		/// </summary>
		private void cmdWebAccess_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
		{
			try
			{
				// Mono's shell-execute never hands an address to xdg-open, so under Mono it goes to xdg-open itself.
				if (Type.GetType("Mono.Runtime") != null) System.Diagnostics.Process.Start("xdg-open", Program.Settings.WebAccessAddress);
				else System.Diagnostics.Process.Start(Program.Settings.WebAccessAddress);
			}
			catch (Exception ex)
			{
				ExceptionDialog(ex);
			}
		}

		private void btncmdSignIn_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
		{
			// The dialog uses the current user's data provider, so sign-in happens on the
			// connection already open; Cancel keeps the present user.
			using (Dialogs.frmSignIn signIn = new Dialogs.frmSignIn(Program.SignInUser.myDataProvider, langID))
			{
				if (signIn.ShowDialog(this) != DialogResult.OK) return;
				SignInAs(signIn.User);
			}
		}

		private void btncmdSignOut_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
		{
			// Signing out keeps the connection by giving a new, signed-out User the old data
			// provider.
			User nobody = new User();
			nobody.myDataProvider = Program.SignInUser.myDataProvider;
			SignInAs(nobody);
		}

		private void cmdExit_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
		{
			this.Close();
		}

		private void btncmdWriteACondition_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
		{
			if (!CheckUserSignIn()) return;
			// After the dialog closes, the dashboard views are reloaded whether or not anything
			// was written.
			Company company = DashboardCompany;
			using (Dialogs.frmWriteACondition write = new Dialogs.frmWriteACondition(Program.SignInUser, company, documentsViewDashboard.Post, null))
				write.ShowDialog(this);
			ShowCheckedDashboardList();
		}

		private void btncmdWriteABattlePlan_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
		{
			Company company = DashboardCompany;
			// A battle plan needs both a signed-in user and a dashboard company.
			if (!CheckUserSignIn() || company == null) return;
			using (Dialogs.frmBattleplanWizard wizard = new Dialogs.frmBattleplanWizard(Program.SignInUser, company, null))
			{
				// The wizard takes the window's colour scheme.
				wizard.Office2007CustomColor = visualStyleManager1.ColorSchemes[visualStyleManager1.DefaultColorScheme].Office2007CustomColor;
				wizard.Office2007ColorScheme = visualStyleManager1.DefaultColorScheme;
				wizard.ShowDialog(this);
			}
			ShowCheckedDashboardList();
		}

		/// <summary>
		/// Opens the document editor on a new document of the dashboard's selected post; each save reloads the dashboard views.
		/// </summary>
		private void btncmdWriteADocument_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
		{
			// The editor opens without blocking the window, so the dashboard is reloaded on every
			// Saved event rather than when the editor closes.
			if (!CheckUserSignIn() || documentsViewDashboard.Post == null) return;
			Dialogs.frmDocumentEditor editor = new Dialogs.frmDocumentEditor(Program.SignInUser, documentsViewDashboard.Post, null);
			editor.Saved += (s, args) => ShowCheckedDashboardList();
			editor.Show(this);
		}

		private void btncmdChangePassphrase_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
		{
			if (!CheckUserSignIn()) return;
			using (Dialogs.frmChangePassphrase change = new Dialogs.frmChangePassphrase(Program.SignInUser))
				change.ShowDialog(this);
		}

		private void btncmdDatabaseConnectionSetup_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
		{
			using (Dialogs.frmDatabaseConnection connection = new Dialogs.frmDatabaseConnection(Program.Settings))
			{
				// Only OK goes on: a new data provider is built from the settings' connection
				// string and the user is signed out onto it.
				if (connection.ShowDialog(this) != DialogResult.OK) return;
			}
			User nobody = new User();
			nobody.myDataProvider = new DataAccess.DataProvider(Program.Settings.ConnectionString);
			SignInAs(nobody);
			// The status bar is checked at once instead of waiting up to 30 seconds for the timer.
			timerConnection_Tick(this, EventArgs.Empty);
		}

		private void checkBox3RibbonRows_CheckedChanged(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
		{
			// Three rows when checked and two otherwise; the controller is then told the new
			// count.
			ribbon1.ItemRows = checkBox3RibbonRows.Checked ? 3 : 2;
			mViewController.RibbonRowChange(ribbon1.ItemRows);
		}

		private void visualStyleManager1_ColorSchemeChanged(object sender, Janus.Windows.Common.ColorSchemeChangedEventArgs e)
		{
			// The scheme's name is parsed into the ribbon's own enum, so the two enums must share
			// member names or Enum.Parse throws.
			string scheme = e.ColorScheme.Office2007ColorScheme.ToString();
			Color color = e.ColorScheme.Office2007CustomColor;
			ribbon1.Office2007ColorScheme = officeFormAdornerMain.Office2007ColorScheme = ribbonStatusBar1.Office2007ColorScheme =
				(Janus.Windows.Ribbon.Office2007ColorScheme)Enum.Parse(typeof(Janus.Windows.Ribbon.Office2007ColorScheme), scheme);
			ribbon1.Office2007CustomColor = officeFormAdornerMain.Office2007CustomColor = ribbonStatusBar1.Office2007CustomColor = color;
			mViewController.Office2007ColorScheme = scheme;
			mViewController.Office2007CustomColor = color;
			Program.HelpDisplay.Office2007ColorScheme = scheme;
			Program.HelpDisplay.Office2007CustomColor = color;
			// Storing the scheme name here keeps the settings current even before the window
			// closes.
			Program.Settings.ColorScheme = e.ColorScheme.Name;
		}

		/// <summary>
		/// Makes the user the signed-in one (UserID 0 signs out): the views, captions and lists follow,
		/// and the Administration section shows only for an administrator.
		/// </summary>
		private void SignInAs(User user)
		{
			// AdminCompany is cleared so the admin views do not keep a company chosen by the
			// previous user.
			Program.SignInUser = user;
			Program.AdminCompany = null;
			// A signed-in user's language is used; when signed out, the language from the settings
			// is used.
			langID = user.UserID > 0 ? user.Language : Program.Settings.LanguageID;
			mViewController.User = user;
			if (user.UserID == 0) mViewController.DeactivateAllViews();
			GetLocalizedText();
			mUICompanyListAdminArea.ClearCompanyList();
			// A user counts as admin when they are an account admin or admin of at least one of
			// their companies. For example, admin of one company out of three is enough to see
			// Administration.
			bool admin = user.UserID > 0 && (user.IsAccountAdmin() || user.Companies.Cast<Company>().Any(c => user.IsCompanyAdmin(c)));
			uipAdministration.Visible = uipAdministration.Enabled = admin;
			// If the section being hidden is the selected one, the dashboard is selected instead.
			if (!admin && uiPanelOutlookBar.SelectedPanel == uipAdministration) uiPanelOutlookBar.SelectedPanel = uiDashboard;
			if (admin)
			{
				PopulateAdminData();
				// The admin views read the account's companies that PopulateAdminData loaded.
				mViewController.User = user;
			}
			else LoadUserCompanies();
			// Runs last, so the panels match the new user, section and lists.
			SetPanelTabVisibility();
		}

		#endregion
	}
}
