using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.UI.Dock;

namespace Prisanor.RENNENEX.WindowsClient.Dialogs
{
	partial class frmCompanyWizard
	{
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}

		private static T Put<T>(Control parent, T control, string name, int x, int y, int width, int height) where T : Control
		{
			control.Name = name;
			control.SetBounds(x, y, width, height);
			parent.Controls.Add(control);
			return control;
		}

		// One wizard page: a panel of the page group, shown by ShowPage.
		private UIPanel Page(string name, out UIPanelInnerContainer container)
		{
			UIPanel panel = new UIPanel { Name = name, Visible = false };
			panel.InnerContainer = container = new UIPanelInnerContainer { Name = name + "Container" };
			uiPanelGroup1.Panels.Add(panel);
			return panel;
		}

		private Label StepLabel(Control parent, string name)
		{
			Label label = Put(parent, new Label(), name, 12, 8, 600, 20);
			label.Font = new Font(Font, FontStyle.Bold);
			return label;
		}

		// A list page: filter box, grid and a column of buttons.
		private GridEX ListPage(Control parent, string grid, out EditBox filter, string filterName, params UIButton[] buttons)
		{
			GridEX g = Put(parent, new GridEX(), grid, 12, 60, 490, 300);
			filter = Put(parent, new EditBox(), filterName, 12, 32, 300, 22);
			filter.Tag = g;
			filter.TextChanged += editBoxListFilter_TextChanged;
			for (int i = 0; i < buttons.Length; i++) buttons[i].SetBounds(512, 60 + 30 * i, 110, 24);
			parent.Controls.AddRange(buttons);
			return g;
		}

		private UIButton NewButton(string name, System.EventHandler click)
		{
			UIButton button = new UIButton { Name = name };
			button.Click += click;
			return button;
		}

		private void InitializeComponent()
		{
			UIPanelInnerContainer c;
			components = new System.ComponentModel.Container();
			toolTip1 = new ToolTip(components);
			janusSuperTip1 = new Janus.Windows.Common.JanusSuperTip(components);
			visualStyleManager1 = new Janus.Windows.Common.VisualStyleManager(components);
			officeFormAdorner1 = new Janus.Windows.Ribbon.OfficeFormAdorner { Form = this };
			uiPanelManager1 = new UIPanelManager(components) { ContainerControl = this };
			Name = "frmCompanyWizard";
			ClientSize = new Size(640, 480);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Load += frmCompanyWizard_Load;
			Activated += frmCompanyWizard_Activated;
			FormClosing += frmCompanyWizard_FormClosing;

			uiPanelGroup1 = new UIPanelGroup { Name = "uiPanelGroup1", Dock = DockStyle.Fill, CaptionVisible = Janus.Windows.UI.InheritableBoolean.False };
			Controls.Add(uiPanelGroup1);
			uiPanelInstructions = new UIPanel { Name = "uiPanelInstructions", Dock = DockStyle.Top, Height = 56, CaptionVisible = Janus.Windows.UI.InheritableBoolean.False };
			uiPanelInstructions.InnerContainer = uiPanelInstructionsContainer = new UIPanelInnerContainer();
			panel1 = new Panel { Dock = DockStyle.Fill, BackColor = Color.White };
			uiPanelInstructionsContainer.Controls.Add(panel1);
			lblInstructions = Put(panel1, new Label(), "lblInstructions", 12, 8, 610, 42);
			Controls.Add(uiPanelInstructions);
			uiPanelBaseButtons = new UIPanel { Name = "uiPanelBaseButtons", Dock = DockStyle.Bottom, Height = 44, CaptionVisible = Janus.Windows.UI.InheritableBoolean.False };
			uiPanelBaseButtons.InnerContainer = uiPanelBaseButtonContainer = new UIPanelInnerContainer();
			Controls.Add(uiPanelBaseButtons);
			uiHelp = Put(uiPanelBaseButtonContainer, NewButton("uiHelp", uiHelp_Click), "uiHelp", 12, 10, 80, 24);
			uiBack = Put(uiPanelBaseButtonContainer, NewButton("uiBack", uiBack_Click), "uiBack", 290, 10, 80, 24);
			uiNext = Put(uiPanelBaseButtonContainer, NewButton("uiNext", uiNext_Click), "uiNext", 374, 10, 80, 24);
			uiFinish = Put(uiPanelBaseButtonContainer, NewButton("uiFinish", uiFinish_Click), "uiFinish", 458, 10, 80, 24);
			uiCancel = Put(uiPanelBaseButtonContainer, new UIButton { DialogResult = DialogResult.Cancel }, "uiCancel", 548, 10, 80, 24);
			CancelButton = uiCancel;

			// Step 1: welcome
			uiPanelStep1 = Page("uiPanelStep1", out uiPanelStep1Container);
			lblCloseToImport = Put(uiPanelStep1Container, new Label(), "lblCloseToImport", 20, 24, 590, 40);
			linkGettingStartedGuide = Put(uiPanelStep1Container, new LinkLabel(), "linkGettingStartedGuide", 20, 72, 300, 20);
			linkGettingStartedGuide.LinkClicked += linkGettingStartedGuide_LinkClicked;

			// Step 2: company information
			uiPanelStep2 = Page("uiPanelStep2", out c);
			uiPanelStep2Container = c;
			lblStep2 = StepLabel(c, "lblStep2");
			lblCompanyName = Put(c, new Label(), "lblCompanyName", 12, 38, 110, 20);
			editBoxCompanyName = Put(c, new EditBox(), "editBoxCompanyName", 125, 36, 270, 22);
			editBoxCompanyName.TextChanged += editBoxCompanyName_TextChanged;
			lblAddress1 = Put(c, new Label(), "lblAddress1", 12, 66, 110, 20);
			editBoxAddress1 = Put(c, new EditBox(), "editBoxAddress1", 125, 64, 270, 22);
			lblAddress2 = Put(c, new Label(), "lblAddress2", 12, 94, 110, 20);
			editBoxAddress2 = Put(c, new EditBox(), "editBoxAddress2", 125, 92, 270, 22);
			lblAddress3 = Put(c, new Label(), "lblAddress3", 12, 122, 110, 20);
			editBoxAddress3 = Put(c, new EditBox(), "editBoxAddress3", 125, 120, 270, 22);
			lblCity = Put(c, new Label(), "lblCity", 12, 150, 110, 20);
			editBoxCity = Put(c, new EditBox(), "editBoxCity", 125, 148, 130, 22);
			uiComboState = Put(c, new UIComboBox { ComboStyle = ComboStyle.DropDownList }, "uiComboState", 260, 148, 60, 22);
			uiComboState.SelectedIndexChanged += uiComboState_SelectedIndexChanged;
			editState = Put(c, new EditBox(), "editState", 260, 148, 60, 22);
			editBoxPostalCode = Put(c, new EditBox(), "editBoxPostalCode", 325, 148, 70, 22);
			lblCountry = Put(c, new Label(), "lblCountry", 12, 178, 110, 20);
			uiComboCountry = Put(c, new UIComboBox { ComboStyle = ComboStyle.DropDownList }, "uiComboCountry", 125, 176, 270, 22);
			uiComboCountry.SelectedIndexChanged += uiComboCountry_SelectedIndexChanged;
			uiCheckBoxIsActive = Put(c, new UICheckBox(), "uiCheckBoxIsActive", 125, 206, 200, 22);
			lblPhone = Put(c, new Label(), "lblPhone", 410, 38, 75, 20);
			editBoxPhone = Put(c, new EditBox(), "editBoxPhone", 488, 36, 140, 22);
			lblPhone2 = Put(c, new Label(), "lblPhone2", 410, 66, 75, 20);
			editBoxPhone2 = Put(c, new EditBox(), "editBoxPhone2", 488, 64, 140, 22);
			lblFax = Put(c, new Label(), "lblFax", 410, 94, 75, 20);
			editBoxFax = Put(c, new EditBox(), "editBoxFax", 488, 92, 140, 22);
			lblEmail = Put(c, new Label(), "lblEmail", 410, 122, 75, 20);
			editBoxEmail = Put(c, new EditBox(), "editBoxEmail", 488, 120, 140, 22);
			lblContact = Put(c, new Label(), "lblContact", 410, 150, 75, 20);
			editBoxContact = Put(c, new EditBox(), "editBoxContact", 488, 148, 140, 22);
			lblError = Put(c, new Label { ForeColor = Color.Red }, "lblError", 12, 240, 610, 40);

			// Step 2a: the calendars and the days of operation
			uiPanelStep2a = Page("uiPanelStep2a", out uiPanelStep2aContainer);
			c = uiPanelStep2aContainer;
			lblStep2a = StepLabel(c, "lblStep2a");
			uiListBoxCalendars = Put(c, new GridEX(), "uiListBoxCalendars", 12, 34, 250, 112);
			uiListBoxCalendars.SelectionChanged += uiListBoxCalendars_SelectionChanged;
			editBoxCalendarInfo = new EditBox();
			editBoxCalendarInfo.TextBox.Multiline = editBoxCalendarInfo.TextBox.ReadOnly = true;
			editBoxCalendarInfo.TextBox.ScrollBars = ScrollBars.Vertical;
			Put(c, editBoxCalendarInfo, "editBoxCalendarInfo", 270, 34, 358, 142);
			editBoxCalendarInfo.TextBox.Height = 142;
			uiChangeCalendar = Put(c, NewButton("uiChangeCalendar", uiChangeCalendar_Click), "uiChangeCalendar", 12, 152, 122, 24);
			uiChangeCalendarNew = Put(c, NewButton("uiChangeCalendarNew", uiChangeCalendarNew_Click), "uiChangeCalendarNew", 140, 152, 122, 24);
			uiGroupStartingDate = Put(c, new UIGroupBox(), "uiGroupStartingDate", 12, 184, 250, 84);
			lblFirstCalendar = Put(uiGroupStartingDate, new Label(), "lblFirstCalendar", 10, 22, 230, 20);
			lblStartDate = Put(uiGroupStartingDate, new Label(), "lblStartDate", 10, 50, 80, 20);
			calCalendarStartDate = Put(uiGroupStartingDate, new Janus.Windows.CalendarCombo.CalendarCombo(), "calCalendarStartDate", 95, 48, 140, 22);
			calCalendarStartDate.ValueChanged += calCalendarStartDate_ValueChanged;
			calCalendarStartDate.ValueChanged += (s, e) => uiListBoxCalendars.Refetch();
			uiGroupDaysOfOperation = Put(c, new UIGroupBox(), "uiGroupDaysOfOperation", 270, 184, 358, 84);
			uiCheckMonday = Put(uiGroupDaysOfOperation, new UICheckBox(), "uiCheckMonday", 10, 22, 85, 22);
			uiCheckTuesday = Put(uiGroupDaysOfOperation, new UICheckBox(), "uiCheckTuesday", 95, 22, 85, 22);
			uiCheckWednesday = Put(uiGroupDaysOfOperation, new UICheckBox(), "uiCheckWednesday", 180, 22, 90, 22);
			uiCheckThursday = Put(uiGroupDaysOfOperation, new UICheckBox(), "uiCheckThursday", 270, 22, 85, 22);
			uiCheckFriday = Put(uiGroupDaysOfOperation, new UICheckBox(), "uiCheckFriday", 10, 50, 85, 22);
			uiCheckSaturday = Put(uiGroupDaysOfOperation, new UICheckBox(), "uiCheckSaturday", 95, 50, 85, 22);
			uiCheckSunday = Put(uiGroupDaysOfOperation, new UICheckBox(), "uiCheckSunday", 180, 50, 90, 22);

			// Step 2b: week ending and biweekly date
			uiPanelStep2b = Page("uiPanelStep2b", out uiPanelStep2bContainer);
			c = uiPanelStep2bContainer;
			lblStep2b = StepLabel(c, "lblStep2b");
			uiGroupWeekEndingDay = Put(c, new UIGroupBox(), "uiGroupWeekEndingDay", 12, 36, 320, 60);
			uiComboWeekEndingDay = Put(uiGroupWeekEndingDay, new UIComboBox { ComboStyle = ComboStyle.DropDownList }, "uiComboWeekEndingDay", 10, 24, 220, 22);
			uiComboWeekEndingDay.SelectedIndexChanged += uiComboWeekEndingDay_SelectedIndexChanged;
			uiGroupBiWeeklyDate = Put(c, new UIGroupBox(), "uiGroupBiWeeklyDate", 12, 104, 320, 60);
			uiComboByWeeklyDate = Put(uiGroupBiWeeklyDate, new UIComboBox { ComboStyle = ComboStyle.DropDownList }, "uiComboByWeeklyDate", 10, 24, 220, 22);

			// Step 2c: semimonthly and month ending
			uiPanelStep2c = Page("uiPanelStep2c", out uiPanelStep2cContainer);
			c = uiPanelStep2cContainer;
			lblStep2c = StepLabel(c, "lblStep2c");
			uiGroupSemiMonthly = Put(c, new UIGroupBox(), "uiGroupSemiMonthly", 12, 36, 320, 60);
			uiComboSemiMonth1 = Put(uiGroupSemiMonthly, new UIComboBox { ComboStyle = ComboStyle.DropDownList }, "uiComboSemiMonth1", 10, 24, 290, 22);
			uiGroupMonthEndingDay = Put(c, new UIGroupBox(), "uiGroupMonthEndingDay", 12, 104, 320, 60);
			uiComboMonthEndingDay = Put(uiGroupMonthEndingDay, new UIComboBox { ComboStyle = ComboStyle.DropDownList }, "uiComboMonthEndingDay", 10, 24, 290, 22);

			// Step 2d: quarters and year ending, and the review of the period endings
			uiPanelStep2d = Page("uiPanelStep2d", out uiPanelStep2dContainer);
			c = uiPanelStep2dContainer;
			lblStep2d = StepLabel(c, "lblStep2d");
			lblQuartersEnding = Put(c, new Label(), "lblQuartersEnding", 12, 38, 290, 20);
			uiComboQ4Month = Put(c, new UIComboBox { ComboStyle = ComboStyle.DropDownList }, "uiComboQ4Month", 12, 62, 120, 22);
			uiComboQ4Day = Put(c, new UIComboBox { ComboStyle = ComboStyle.DropDownList }, "uiComboQ4Day", 138, 62, 170, 22);
			label1 = Put(c, new Label(), "label1", 12, 94, 290, 60);
			uiGroupBox1 = Put(c, new UIGroupBox(), "uiGroupBox1", 320, 30, 308, 240);
			uiComboReviewPeriod = Put(uiGroupBox1, new UIComboBox { ComboStyle = ComboStyle.DropDownList }, "uiComboReviewPeriod", 10, 22, 180, 22);
			uiComboReviewPeriod.SelectedIndexChanged += uiComboReviewPeriod_SelectedIndexChanged;
			uiCalendarPrevious = Put(uiGroupBox1, NewButton("uiCalendarPrevious", uiCalendarPrevious_Click), "uiCalendarPrevious", 200, 21, 40, 24);
			uiCalendarNext = Put(uiGroupBox1, NewButton("uiCalendarNext", uiCalendarNext_Click), "uiCalendarNext", 246, 21, 40, 24);
			uiCalendarPrevious.Text = "<";
			uiCalendarNext.Text = ">";
			calendarReview = new Janus.Windows.Schedule.Calendar { MaxSelectionCount = 1 };
			Put(uiGroupBox1, calendarReview, "calendarReview", 10, 54, calendarReview.Width, calendarReview.Height);

			// Steps 3-6: employees, posts, statistics, users
			uiPanelStep3 = Page("uiPanelStep3", out uiPanelStep3Container);
			lblStep3 = StepLabel(uiPanelStep3Container, "lblStep3");
			gridEmployeeList = ListPage(uiPanelStep3Container, "gridEmployeeList", out editBoxEmployeeListFilter, "editBoxEmployeeListFilter",
				uiAddEmployee = NewButton("uiAddEmployee", uiAddEmployee_Click), uiEditEmployee = NewButton("uiEditEmployee", uiEditEmployee_Click),
				uiDeleteEmployee = NewButton("uiDeleteEmployee", uiDeleteEmployee_Click));
			gridEmployeeList.RowDoubleClick += (s, e) => uiEditEmployee_Click(s, e);
			uiPanelStep4 = Page("uiPanelStep4", out uiPanelStep4Container);
			lblStep4 = StepLabel(uiPanelStep4Container, "lblStep4");
			gridPostList = ListPage(uiPanelStep4Container, "gridPostList", out editBoxPostListFilter, "editBoxPostListFilter",
				uiAddPost = NewButton("uiAddPost", uiAddPost_Click), uiEditPost = NewButton("uiEditPost", uiEditPost_Click),
				uiCopyPost = NewButton("uiCopyPost", uiCopyPost_Click), uiDeletePost = NewButton("uiDeletePost", uiDeletePost_Click));
			gridPostList.RowDoubleClick += (s, e) => uiEditPost_Click(s, e);
			uiPanelStep5 = Page("uiPanelStep5", out uiPanelStep5Container);
			lblStep5 = StepLabel(uiPanelStep5Container, "lblStep5");
			gridStatisticList = ListPage(uiPanelStep5Container, "gridStatisticList", out editBoxStatisticListFilter, "editBoxStatisticListFilter",
				uiAddStatistic = NewButton("uiAddStatistic", uiAddStatistic_Click), uiEditStatistic = NewButton("uiEditStatistic", uiEditStatistic_Click),
				uiCopyStatistic = NewButton("uiCopyStatistic", uiCopyStatistic_Click), uiDeleteStatistic = NewButton("uiDeleteStatistic", uiDeleteStatistic_Click));
			gridStatisticList.RowDoubleClick += (s, e) => uiEditStatistic_Click(s, e);
			uiPanelStep6 = Page("uiPanelStep6", out uiPanelStep6Container);
			lblStep6 = StepLabel(uiPanelStep6Container, "lblStep6");
			gridUserList = ListPage(uiPanelStep6Container, "gridUserList", out editBoxUserListFilter, "editBoxUserListFilter",
				uiAddUser = NewButton("uiAddUser", uiAddUser_Click), uiEditUser = NewButton("uiEditUser", uiEditUser_Click), uiDeleteUser = NewButton("uiDeleteUser", uiDeleteUser_Click),
				uiActivateUser = NewButton("uiActivateUser", uiActivateUser_Click), uiDeactivateUser = NewButton("uiDeactivateUser", uiDeactivateUser_Click));
			gridUserList.RowDoubleClick += (s, e) => uiEditUser_Click(s, e);
			lblUserCount = Put(uiPanelStep6Container, new Label(), "lblUserCount", 512, 214, 116, 40);

			GetLocalizedText();
			foreach (Control control in new Control[] { lblCountry, lblQuartersEnding, label1, uiGroupSemiMonthly, uiGroupMonthEndingDay, uiGroupBox1 })
				control.Text = WizardText(control.Name);
		}
	}
}
