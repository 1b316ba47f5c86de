/*
 * Runs the steps of a company setup wizard. A 1-based page number picks one of ten panels, and
 * Next, Back and Finish move between them. Company details and calendars are edited on a working
 * copy, which is stored before the employee, post, statistic and user list pages open. The
 * calendar pages fill the controls from the calendar being edited (EditCalendar) and read them
 * back (ReadCalendarPage), and every page change reads them back first. Each list page builds its
 * grid columns once and edits through a dialog. Errors are shown in an exception dialog, and the
 * list is then reloaded.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Prisanor.RENNENEX.Common;
using Prisanor.RENNENEX.Localization;
using Prisanor.RENNENEX.Platform;
using Prisanor.RENNENEX.WindowsClient.ViewDataHandlers;
using StatPeriodType = Prisanor.RENNENEX.Platform.Statistic.StatPeriodType;
using MonthOfYear = Prisanor.RENNENEX.Common.ProjectConstants.MonthOfYear;

namespace Prisanor.RENNENEX.WindowsClient.Dialogs
{
	public partial class frmCompanyWizard
	{
		/// <summary>
		/// Step keys, indexed by page number minus one; the key is appended to the instruction
		/// label's localization key, so the steps and their order must match the panel array in
		/// ShowPage.
		/// </summary>
		private static readonly string[] mSteps = { "1", "2", "2a", "2b", "2c", "2d", "3", "4", "5", "6" };
		/// <summary>
		/// Help topics in the same order as the steps; the four calendar steps share one topic.
		/// </summary>
		private static readonly string[] mHelpPages = { "CompanyWizardGatheringInformation.htm", "CompanyWizardBasic.htm", "CompanyWizardCalendarSettings.htm", "CompanyWizardCalendarSettings.htm",
			"CompanyWizardCalendarSettings.htm", "CompanyWizardCalendarSettings.htm", "CompanyWizardEmployeesPage.htm", "CompanyWizardPostsPage.htm", "CompanyWizardStatisticsPage.htm", "CompanyWizardUsersPage.htm" };
		/// <summary>
		/// Space-separated codes that fill the state combo when the country is US; CaProvinces does
		/// the same for CA.
		/// </summary>
		private const string UsStates = "AL AK AZ AR CA CO CT DE DC FL GA HI ID IL IN IA KS KY LA ME MD MA MI MN MS MO MT NE NV NH NJ NM NY NC ND OH OK OR PA RI SC SD TN TX UT VT VA WA WV WI WY";
		private const string CaProvinces = "AB BC MB NB NL NS NT NU ON PE QC SK YT";
		/// <summary>
		/// Page number of step "3", the first list page. Going forward onto it stores the company,
		/// and without a calendar the pages for steps 2b to 2d are skipped on the way to it.
		/// </summary>
		private const int FirstListPage = 7;

		#region Properties
		public User User
		{
			get { return mUser; }
			set { mUser = value; }
		}

		/// <summary>The company passed in; it holds the saved values (and the new CompanyID) once the wizard saved them.</summary>
		public Company Company
		{
			get { return mCompany; }
		}

		public string Office2007ColorScheme
		{
			get { return office2007ColorScheme; }
			set { office2007ColorScheme = value; }
		}

		public Color Office2007CustomColor
		{
			get { return office2007CustomColor; }
			// The custom colour is also handed to the form adorner, so the themed frame follows
			// it.
			set { office2007CustomColor = value; officeFormAdorner1.Office2007CustomColor = value; }
		}
		#endregion

		/// <summary>
		/// Looks up text in the "Company Wizard" section, used for grid captions and the user-count
		/// format.
		/// </summary>
		private string WizardText(string key)
		{
			return LocalizationFunctions.GetLocalizedText(langID, "Company Wizard", key);
		}

		/// <summary>
		/// Builds the working copy that the pages edit. The data provider is set before LoadAll
		/// needs it. An ID of 0 loads nothing and leaves an empty new company.
		/// </summary>
		private void LoadCompanyToTemp(long companyID)
		{
			mTempCompany = new Company();
			mTempCompany.CompanyID = companyID;
			mTempCompany.myDataProvider = mUser.myDataProvider;
			if (companyID != 0) mTempCompany.LoadAll(mUser, ProjectConstants.ShowFilterType.ShowAll);
		}

		#region Pages
		private void ShowPage()
		{
			// The order here must match mSteps and mHelpPages, since all three share one index.
			Janus.Windows.UI.Dock.UIPanel[] pages = { uiPanelStep1, uiPanelStep2, uiPanelStep2a, uiPanelStep2b, uiPanelStep2c, uiPanelStep2d, uiPanelStep3, uiPanelStep4, uiPanelStep5, uiPanelStep6 };
			mStep = mSteps[mPageNum - 1];
			// Only the panel of the current page is visible.
			for (int i = 0; i < pages.Length; i++) pages[i].Visible = i == mPageNum - 1;
			lblInstructions.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, lblInstructions.Name + mStep);
			uiBack.Enabled = mPageNum > 1;
			// Next is off on the last page, and on page 2 while the company name box is empty.
			uiNext.Enabled = mPageNum < pages.Length && (mPageNum != 2 || editBoxCompanyName.Text.Length > 0);
			// The start-date and days-of-operation groups only work while a calendar is being
			// edited.
			uiGroupStartingDate.Enabled = uiGroupDaysOfOperation.Enabled = mTempCalendar != null;
			// Entering step 2d recomputes the bolded review dates for the current settings.
			if (mStep == "2d") uiComboReviewPeriod_SelectedIndexChanged(this, EventArgs.Empty);
		}

		private void uiNext_Click(object sender, EventArgs e)
		{
			// Already on the last page; nothing follows.
			if (mPageNum >= mSteps.Length) return;
			// Commits the calendar controls before their page is hidden, so edits are not lost.
			ReadCalendarPage();
			// Without a calendar to set up, the calendar pages after the list are skipped.
			int next = mPageNum == 3 && mTempCalendar == null ? FirstListPage : mPageNum + 1;
			// The lists belong to the company, so it is stored before they are shown.
			if (next == FirstListPage && !TrySave()) return;
			// If the save failed, the wizard stays on the current page.
			mPageNum = next;
			ShowPage();
		}

		private void uiBack_Click(object sender, EventArgs e)
		{
			if (mPageNum <= 1) return;
			ReadCalendarPage();
			// Mirrors the skip in Next: from page 7 with no calendar, Back returns to page 3
			// rather than 6.
			mPageNum = mPageNum == FirstListPage && mTempCalendar == null ? 3 : mPageNum - 1;
			ShowPage();
		}

		private void uiFinish_Click(object sender, EventArgs e)
		{
			// A blank or whitespace-only name sends the user back to page 2 instead of saving.
			if (editBoxCompanyName.Text.Trim().Length == 0)
			{
				mPageNum = 2;
				ShowPage();
				return;
			}
			// The dialog closes with OK only when the save succeeds; otherwise it stays open with
			// the error shown.
			if (TrySave()) DialogResult = DialogResult.OK;
		}

		private void uiHelp_Click(object sender, EventArgs e)
		{
			// The help topic is chosen by the current page number.
			Program.HelpDisplay.ShowHelp(mHelpPages[mPageNum - 1]);
		}

		private void linkGettingStartedGuide_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Program.HelpDisplay.ShowHelp("GettingStarted.htm");
		}
		#endregion

		#region Company
		private bool TrySave()
		{
			try
			{
				SaveCompany();
				// A successful save clears any earlier error message.
				lblError.Text = "";
				return true;
			}
			catch (Exception ex)
			{
				// Returns false so callers stay where they are; the message stays in the label
				// after the dialog closes.
				lblError.Text = ex.Message;
				using (frmException frmEx = new frmException(mUser, ex)) frmEx.ShowDialog(this);
				return false;
			}
		}

		/// <summary>Stores the company and its calendars, and copies the stored values to the company passed in.</summary>
		private void SaveCompany()
		{
			// Runs first so the calendar still open on the pages is part of the calendars saved
			// below.
			ReadCalendarPage();
			mTempCompany.Name = editBoxCompanyName.Text.Trim();
			mTempCompany.Address1 = editBoxAddress1.Text;
			mTempCompany.Address2 = editBoxAddress2.Text;
			mTempCompany.Address3 = editBoxAddress3.Text;
			mTempCompany.City = editBoxCity.Text;
			// When the state combo has entries (US or CA), mtempstate is stored; otherwise the
			// free-text box is used.
			mTempCompany.StateProvince = uiComboState.Items.Count > 0 ? mtempstate : editState.Text;
			mTempCompany.PostalCode = editBoxPostalCode.Text;
			// No country chosen stores an empty string.
			mTempCompany.Country = uiComboCountry.SelectedValue as string ?? "";
			mTempCompany.Phone = editBoxPhone.Text;
			mTempCompany.Phone2 = editBoxPhone2.Text;
			mTempCompany.Fax = editBoxFax.Text;
			mTempCompany.Email = editBoxEmail.Text;
			mTempCompany.Contact = editBoxContact.Text;
			mTempCompany.IsActive = uiCheckBoxIsActive.Checked;
			// The company is saved before its calendars, because a new company only has its
			// CompanyID after this save and Calendars.Save needs it.
			mTempCompany.Save(mUser);
			mTempCompany.Calendars.Save(mTempCompany.CompanyID);
			// Copies the saved fields, CompanyID included, onto the company passed in. The
			// calendars stay with the working copy.
			mCompany.CompanyID = mTempCompany.CompanyID;
			mCompany.Name = mTempCompany.Name;
			mCompany.Address1 = mTempCompany.Address1;
			mCompany.Address2 = mTempCompany.Address2;
			mCompany.Address3 = mTempCompany.Address3;
			mCompany.City = mTempCompany.City;
			mCompany.StateProvince = mTempCompany.StateProvince;
			mCompany.PostalCode = mTempCompany.PostalCode;
			mCompany.Country = mTempCompany.Country;
			mCompany.Phone = mTempCompany.Phone;
			mCompany.Phone2 = mTempCompany.Phone2;
			mCompany.Fax = mTempCompany.Fax;
			mCompany.Email = mTempCompany.Email;
			mCompany.Contact = mTempCompany.Contact;
			mCompany.IsActive = mTempCompany.IsActive;
			// Rebinds the calendar list to the calendars just saved.
			DisplayCalendarData();
		}

		private void uiComboCountry_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Shows the state combo with the code list for US or CA, and the free-text box for any
			// other country.
			string country = uiComboCountry.SelectedValue as string;
			string states = country == "US" ? UsStates : country == "CA" ? CaProvinces : "";
			uiComboState.Items.Clear();
			foreach (string state in states.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)) uiComboState.Items.Add(state, state);
			uiComboState.Visible = states.Length > 0;
			editState.Visible = states.Length == 0;
			// Both controls are set to mtempstate, so a stored state carries over when it appears
			// in the new list.
			uiComboState.SelectedValue = mtempstate;
			editState.Text = mtempstate;
		}
		#endregion

		#region Calendar
		private CheckBox[] DayChecks
		{
			// Index i corresponds to bit i of DaysOpen: Monday is bit 0 and Sunday bit 6. A new
			// array is built on every get.
			get { return new CheckBox[] { uiCheckMonday, uiCheckTuesday, uiCheckWednesday, uiCheckThursday, uiCheckFriday, uiCheckSaturday, uiCheckSunday }; }
		}

		/// <summary>Lists the company's calendars; a company without one gets its first calendar to set up.</summary>
		private void DisplayCalendarData()
		{
			// A company with no calendars gets a blank one, opened for editing as new, so the
			// calendar pages always have one to set up.
			if (mTempCompany.Calendars.Count == 0)
			{
				mTempCompany.Calendars.Add(new Platform.Calendar());
				EditCalendar(mTempCompany.Calendars[0], true);
			}
			muiCalendars.Calendars = mTempCompany.Calendars;
			uiListBoxCalendars.DataSource = muiCalendars;
		}

		private void SetGridAsListBox(GridEX grid)
		{
			// A single column without headers makes the grid look like a plain list.
			SetColumns(grid, "CalendarPeriod");
			grid.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
		}

		/// <summary>Shows the calendar's settings on the calendar pages, where they are edited.</summary>
		private void EditCalendar(Platform.Calendar calendar, bool isNew)
		{
			// From here on, ReadCalendarPage writes the controls into this calendar.
			mTempCalendar = calendar;
			mboolNewCalendar = isNew;
			mboolEditCalendar = !isNew;
			// A start date at or before the SQL Server minimum counts as the first calendar. It
			// shows a label instead of the start-date picker.
			bool first = calendar.CalendarStart <= ProjectConstants.SQL_SERVER_MINIMUM_DATE;
			lblFirstCalendar.Visible = first;
			lblStartDate.Visible = calCalendarStartDate.Visible = !first;
			if (!first) calCalendarStartDate.Value = calendar.CalendarStart;
			// Example: DaysOpen 31 (bits 0 to 4) checks Monday to Friday and leaves the weekend
			// unchecked.
			for (int i = 0; i < 7; i++) DayChecks[i].Checked = (calendar.DaysOpen & (1 << i)) != 0;
			uiComboWeekEndingDay.SelectedValue = calendar.WeekEndingDay;
			// The stored day numbers are cast to MonthEndingDays so they match the combo's value
			// type.
			uiComboSemiMonth1.SelectedValue = (MonthEndingDays)calendar.SemiMonthlyDay1;
			uiComboMonthEndingDay.SelectedValue = (MonthEndingDays)calendar.MonthEndingDay;
			uiComboQ4Month.SelectedValue = calendar.Quarter4EndingMonth;
			uiComboQ4Day.SelectedValue = (MonthEndingDays)calendar.Quarter4EndDay;
			uiGroupStartingDate.Enabled = uiGroupDaysOfOperation.Enabled = true;
		}

		/// <summary>Writes the calendar pages into the calendar being set up. The other quarters end 3, 6 and 9 months before the fourth, on its day; the year ends with the fourth.</summary>
		private void ReadCalendarPage()
		{
			// With no calendar being edited there is nowhere to write, and the controls are
			// ignored.
			if (mTempCalendar == null) return;
			int days = 0;
			// Example: with Monday and Friday checked, days is 1 | 16 = 17.
			for (int i = 0; i < 7; i++) if (DayChecks[i].Checked) days |= 1 << i;
			mTempCalendar.DaysOpen = days;
			// A combo with nothing selected leaves that setting of the calendar as it was.
			if (uiComboWeekEndingDay.SelectedValue != null) mTempCalendar.WeekEndingDay = (DayOfWeek)uiComboWeekEndingDay.SelectedValue;
			if (uiComboByWeeklyDate.SelectedValue != null) mTempCalendar.BiWeeklyDate = (DateTime)uiComboByWeeklyDate.SelectedValue;
			if (uiComboSemiMonth1.SelectedValue != null) mTempCalendar.SemiMonthlyDay1 = Convert.ToInt32(uiComboSemiMonth1.SelectedValue);
			if (uiComboMonthEndingDay.SelectedValue != null) mTempCalendar.MonthEndingDay = Convert.ToInt32(uiComboMonthEndingDay.SelectedValue);
			// The quarter and year settings are only rewritten when both the fourth-quarter month
			// and day are chosen.
			if (uiComboQ4Month.SelectedValue == null || uiComboQ4Day.SelectedValue == null) return;
			int month = Convert.ToInt32(uiComboQ4Month.SelectedValue), day = Convert.ToInt32(uiComboQ4Day.SelectedValue);
			// Example with December (12): Q1 is (14 % 12) + 1 = 3, Q2 is (17 % 12) + 1 = 6, Q3 is
			// (20 % 12) + 1 = 9. With June (6), Q3 wraps to (14 % 12) + 1 = 3.
			mTempCalendar.Quarter1EndingMonth = (MonthOfYear)((month + 2) % 12 + 1);
			mTempCalendar.Quarter2EndingMonth = (MonthOfYear)((month + 5) % 12 + 1);
			mTempCalendar.Quarter3EndingMonth = (MonthOfYear)((month + 8) % 12 + 1);
			mTempCalendar.Quarter4EndingMonth = mTempCalendar.YearEndingMonth = (MonthOfYear)month;
			// Every quarter and the year end on the same day number as the fourth quarter.
			mTempCalendar.Quarter1EndDay = mTempCalendar.Quarter2EndDay = mTempCalendar.Quarter3EndDay = mTempCalendar.Quarter4EndDay = mTempCalendar.YearEndingDay = day;
		}

		private void uiChangeCalendar_Click(object sender, EventArgs e)
		{
			// Opens the calendar of the selected row as an existing one; nothing happens when the
			// row gives no item.
			if (muiCalendars[uiListBoxCalendars.Row] != null) EditCalendar(muiCalendars[uiListBoxCalendars.Row].Calendar, false);
		}

		/// <summary>Adds a calendar from today (tomorrow if one starts today) with the settings of the last one.</summary>
		private void uiChangeCalendarNew_Click(object sender, EventArgs e)
		{
			// Commits edits to the current calendar first, so a copy of the last calendar includes
			// them.
			ReadCalendarPage();
			Platform.Calendar calendar = new Platform.Calendar();
			// Copies every writable public property of the last calendar in the list onto the new
			// one.
			foreach (System.Reflection.PropertyInfo property in typeof(Platform.Calendar).GetProperties())
				if (property.CanWrite) property.SetValue(calendar, property.GetValue(mTempCompany.Calendars[mTempCompany.Calendars.Count - 1]));
			// Clearing the ID makes the copy a new calendar, so saving it does not overwrite the
			// source.
			calendar.CalendarID = 0;
			mTempCompany.Calendars.Add(calendar);
			mTempCompany.Calendars.ChangeCalendarStartDate(calendar, DateTime.Today);
			EditCalendar(calendar, true);
			DisplayCalendarData();
			// Selects the new calendar's row in the list.
			uiListBoxCalendars.Row = mTempCompany.Calendars.IndexOf(calendar);
		}

		/// <summary>The biweekly ending is one of the next two week endings.</summary>
		private void uiComboWeekEndingDay_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The list is cleared even when no week-ending day is chosen, so it never offers stale
			// dates.
			uiComboByWeeklyDate.Items.Clear();
			if (uiComboWeekEndingDay.SelectedValue == null) return;
			// Days until the chosen weekday, 0 if it is today. Example: today Wednesday (3),
			// Friday (5) chosen: (5 - 3 + 7) % 7 = 2; Monday (1) chosen: (1 - 3 + 7) % 7 = 5.
			DateTime date = DateTime.Today.AddDays(((int)(DayOfWeek)uiComboWeekEndingDay.SelectedValue - (int)DateTime.Today.DayOfWeek + 7) % 7);
			// Offers that date and the one a week later.
			for (int i = 0; i < 2; i++) uiComboByWeeklyDate.Items.Add(date.AddDays(7 * i).ToLongDateString(), date.AddDays(7 * i));
			// An edited calendar proposes its own next biweekly ending; if that is not in the
			// list, the first entry is taken.
			uiComboByWeeklyDate.SelectedValue = mTempCalendar == null ? date : mTempCalendar.NextBiWeeklyEndingDate(DateTime.Today);
			if (uiComboByWeeklyDate.SelectedIndex < 0) uiComboByWeeklyDate.SelectedIndex = 0;
		}

		/// <summary>Marks in bold the endings of the chosen period, from a year back to two years ahead.</summary>
		private void uiComboReviewPeriod_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (mTempCalendar == null || uiComboReviewPeriod.SelectedValue == null) return;
			// Reads the pages first so the endings follow the settings currently chosen.
			ReadCalendarPage();
			StatPeriodType period = (StatPeriodType)uiComboReviewPeriod.SelectedValue;
			List<DateTime> endings = new List<DateTime>();
			// Each search starts the day after the last ending found, so the loop moves forward.
			// It starts a year back and stops at two years ahead.
			for (DateTime date = mTempCalendar.NextEnding(DateTime.Today.AddYears(-1), period); date < DateTime.Today.AddYears(2); date = mTempCalendar.NextEnding(date.AddDays(1), period))
				endings.Add(date);
			calendarReview.BoldedDates = endings.ToArray();
		}
		#endregion

		#region Lists
		private void SetColumns(GridEX grid, params string[] members)
		{
			// Columns are built only on the first call for a grid; later calls keep the existing
			// table.
			if (grid.RootTable != null) return;
			GridEXTable table = new GridEXTable();
			foreach (string member in members)
				table.Columns.Add(new GridEXColumn(member, member == "IsActive" ? ColumnType.Bool : ColumnType.Text, EditType.NoEdit) { Caption = WizardText(member) });
			grid.RootTable = table;
			grid.ColumnAutoResize = true;
			grid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
		}

		private void PopulateEmployeeList(GridEX grid)
		{
			SetColumns(grid, "EmployeeName");
			// Employees are loaded for the company being set up.
			muiEmployees.Load(mUser, mTempCompany);
			grid.DataSource = muiEmployees;
		}

		private void PopulatePostList(GridEX grid)
		{
			SetColumns(grid, "Title", "CurrentEmployee");
			Posts posts = new Posts();
			posts.myDataProvider = mUser.myDataProvider;
			// A company not yet stored (ID 0) gets an empty list without a query.
			if (mTempCompany.CompanyID != 0) posts.GetByCompanyEmployee(mUser, mTempCompany, null);
			muiPosts.Posts = posts;
			grid.DataSource = muiPosts;
		}

		private void PopulateStatisticList(GridEX grid)
		{
			SetColumns(grid, "Name", "Abbreviation", "Period", "PostTitle");
			Statistics statistics = new Statistics();
			statistics.myDataProvider = mUser.myDataProvider;
			if (mTempCompany.CompanyID != 0) statistics.Load(mTempCompany.CompanyID);
			muiStatistics.Statistics = statistics;
			grid.DataSource = muiStatistics;
		}

		private void PopulateUserList(GridEX grid)
		{
			SetColumns(grid, "UserName", "IsActive");
			muiUsers.Load();
			grid.DataSource = muiUsers;
			// The localized format receives the number of active users.
			lblUserCount.Text = string.Format(WizardText("UserCount"), muiUsers.ActiveCount);
		}

		/// <summary>Each filter box keeps the rows of its grid (its Tag) whose first column holds the typed text.</summary>
		private void editBoxListFilter_TextChanged(object sender, EventArgs e)
		{
			EditBox box = (EditBox)sender;
			// Each filter box's Tag must hold its grid. An empty box removes the filter.
			GridEXTable table = ((GridEX)box.Tag).RootTable;
			table.ApplyFilter(box.Text.Length == 0 ? null : new GridEXFilterCondition(table.Columns[0], ConditionOperator.Contains, box.Text));
		}

		private static T Selected<T>(GridEX grid) where T : class
		{
			// Null when no row is current or the row is bound to another item type.
			return grid.CurrentRow == null ? null : grid.CurrentRow.DataRow as T;
		}

		/// <summary>The administration views' add/edit dialog with this wizard's labels; true on OK.</summary>
		private bool AskFields(string title, string[] labels, params Control[] inputs)
		{
			// Opens the administration views' add/edit dialog with this wizard's labels; the
			// result is true only on OK.
			using (frmAdminRecord form = new frmAdminRecord(langID, title, "Company Wizard", labels, inputs))
				return form.ShowDialog(this) == DialogResult.OK;
		}

		private bool AskDelete(string name)
		{
			// The confirmation defaults to No; the result is true only on Yes.
			using (frmMessageBox box = new frmMessageBox(mUser, "Company Wizard", "DeleteItem", false, true, true, false, false, false, name, "", "", frmMessageBox.DefaultButtonType.No))
				return box.ShowDialog(this) == DialogResult.Yes;
		}

		private void Try(Action action)
		{
			// The error is shown and swallowed, so callers go on to reload their lists either way.
			try { action(); }
			catch (Exception ex) { using (frmException frmEx = new frmException(mUser, ex)) frmEx.ShowDialog(this); }
		}

		private void EditEmployee(Employee employee)
		{
			TextBox name = new TextBox { Text = employee.EmployeeName };
			// Cancelling or leaving the name blank after trimming changes nothing.
			if (!AskFields(uiPanelStep3.Text, new[] { "lblEmployeeName" }, name) || name.Text.Trim().Length == 0) return;
			// The trimmed name is saved under the working company's ID.
			Try(() => employee.Save(mUser, mTempCompany.CompanyID, name.Text.Trim()));
			PopulateEmployeeList(gridEmployeeList);
		}

		private void uiAddEmployee_Click(object sender, EventArgs e) { EditEmployee(new Employee()); }

		private void uiEditEmployee_Click(object sender, EventArgs e)
		{
			UIEmployeeItem item = Selected<UIEmployeeItem>(gridEmployeeList);
			if (item != null) EditEmployee(item.Employee);
		}

		private void uiDeleteEmployee_Click(object sender, EventArgs e)
		{
			UIEmployeeItem item = Selected<UIEmployeeItem>(gridEmployeeList);
			if (item == null || !AskDelete(item.EmployeeName)) return;
			Try(() => item.Employee.Delete(mUser));
			PopulateEmployeeList(gridEmployeeList);
			// Posts are reloaded too, because their CurrentEmployee column shows employees.
			PopulatePostList(gridPostList);
		}

		/// <summary>Edits the post, or (copy) stores a new post with the source's values as edited, in the dialog of Administration > Posts.</summary>
		private void EditPost(Post source, bool copy)
		{
			// A hidden AdminPostsView, parented to the wizard, supplies its post dialog and is
			// disposed afterwards.
			using (Views.AdminPostsView view = new Views.AdminPostsView { User = mUser, Company = mTempCompany, Visible = false, Parent = this })
				view.EditPost(source, copy);
			PopulatePostList(gridPostList);
		}

		private void uiAddPost_Click(object sender, EventArgs e) { EditPost(new Post(), false); }

		private void uiEditPost_Click(object sender, EventArgs e)
		{
			UIPostItem item = Selected<UIPostItem>(gridPostList);
			if (item != null) EditPost(item.Post, false);
		}

		private void uiCopyPost_Click(object sender, EventArgs e)
		{
			UIPostItem item = Selected<UIPostItem>(gridPostList);
			if (item != null) EditPost(item.Post, true);
		}

		private void uiDeletePost_Click(object sender, EventArgs e)
		{
			UIPostItem item = Selected<UIPostItem>(gridPostList);
			if (item == null || !AskDelete(item.Title)) return;
			Try(() => item.Post.Delete(mUser));
			PopulatePostList(gridPostList);
			// Statistics are reloaded too, because their PostTitle column shows posts.
			PopulateStatisticList(gridStatisticList);
		}

		/// <summary>Edits the statistic, or (copy) stores a new statistic with the source's settings as edited, in the dialog of Administration > Statistics.</summary>
		private void EditStatistic(Statistic source, bool copy)
		{
			// A copy gets a new Statistic filled with the listed settings, so the source itself is
			// not changed.
			Statistic statistic = !copy ? source : new Statistic { Name = source.Name, Abbreviation = source.Abbreviation, Period = source.Period, PostID = source.PostID,
				NumberPrefix = source.NumberPrefix, DecimalPlaces = source.DecimalPlaces, UpsideDown = source.UpsideDown, UnitType = source.UnitType, GraphType = source.GraphType };
			using (Views.AdminStatisticsView view = new Views.AdminStatisticsView { User = mUser, Company = mTempCompany, Visible = false, Parent = this })
				view.EditStatistic(statistic);
			PopulateStatisticList(gridStatisticList);
		}

		private void uiAddStatistic_Click(object sender, EventArgs e) { EditStatistic(new Statistic(), false); }

		private void uiEditStatistic_Click(object sender, EventArgs e)
		{
			UIStatisticItem item = Selected<UIStatisticItem>(gridStatisticList);
			if (item != null) EditStatistic(item.Statistic, false);
		}

		private void uiCopyStatistic_Click(object sender, EventArgs e)
		{
			UIStatisticItem item = Selected<UIStatisticItem>(gridStatisticList);
			if (item != null) EditStatistic(item.Statistic, true);
		}

		private void uiDeleteStatistic_Click(object sender, EventArgs e)
		{
			UIStatisticItem item = Selected<UIStatisticItem>(gridStatisticList);
			if (item == null || !AskDelete(item.Name)) return;
			Try(() => item.Statistic.Delete(mUser));
			PopulateStatisticList(gridStatisticList);
		}

		/// <summary>Adds a user (who gets a producer role in this company) or renames one; a passphrase left empty on an edit is kept.</summary>
		private void EditUser(User user)
		{
			// The passphrase box masks its input.
			TextBox name = new TextBox { Text = user == null ? "" : user.UserName }, passphrase = new TextBox { UseSystemPasswordChar = true };
			if (!AskFields(uiPanelStep6.Text, new[] { "lblUserName", "lblPassphrase" }, name, passphrase) || name.Text.Trim().Length == 0) return;
			// A new user needs a passphrase; an edit may leave it blank.
			if (user == null && passphrase.Text.Length == 0) return;
			Try(() =>
			{
				// An existing user is saved with the new name and passphrase. A new user is
				// created, then given a Producer role in this company.
				if (user != null)
					user.Save(name.Text, passphrase.Text);
				else
					new CompanyRole(User.Create(mUser, name.Text, passphrase.Text).UserID, mTempCompany.CompanyID, mTempCompany.Name, ProjectConstants.Roles.Producer, false).Save(mUser);
			});
			PopulateUserList(gridUserList);
		}

		private void uiAddUser_Click(object sender, EventArgs e) { EditUser(null); }

		private void uiEditUser_Click(object sender, EventArgs e)
		{
			UIUserItem item = Selected<UIUserItem>(gridUserList);
			if (item != null) EditUser(item.User);
		}

		// The signed-in user can neither delete nor deactivate himself.
		private void uiDeleteUser_Click(object sender, EventArgs e)
		{
			UIUserItem item = Selected<UIUserItem>(gridUserList);
			// The signed-in user's own row is refused before the confirmation is asked.
			if (item == null || item.User.UserID == mUser.UserID || !AskDelete(item.UserName)) return;
			Try(() => item.User.Delete());
			PopulateUserList(gridUserList);
		}

		private void uiActivateUser_Click(object sender, EventArgs e)
		{
			UIUserItem item = Selected<UIUserItem>(gridUserList);
			if (item == null) return;
			Try(() => item.User.SetActive(true));
			PopulateUserList(gridUserList);
		}

		private void uiDeactivateUser_Click(object sender, EventArgs e)
		{
			UIUserItem item = Selected<UIUserItem>(gridUserList);
			// The signed-in user's own row is ignored, with no prompt.
			if (item == null || item.User.UserID == mUser.UserID) return;
			Try(() => item.User.SetActive(false));
			PopulateUserList(gridUserList);
		}
		#endregion
	}
}
