/*
 * Tests the battle-plan wizard, copying a condition into a plan, and the period calendar
 * drop-down. They reach private fields and event handlers through reflection. Handlers are called
 * with a null sender and empty arguments. Each wizard test signs in admin and makes a fresh
 * company with one post through NewPost.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Prisanor.RENNENEX.DataAccess;
using Prisanor.RENNENEX.Platform;
using Prisanor.RENNENEX.WindowsClient;
using Prisanor.RENNENEX.WindowsClient.Controls;
using Prisanor.RENNENEX.WindowsClient.Dialogs;
using Xunit;
using static App;
using StatPeriodType = Prisanor.RENNENEX.Platform.Statistic.StatPeriodType;

public class BattleplanTests
{
	/// <summary>
	/// An unknown field name gives a NullReferenceException, because GetField returns null.
	/// </summary>
	static object Field(object o, string name) { return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o); }

	/// <summary>
	/// Any exception the handler throws reaches the test wrapped in a TargetInvocationException.
	/// </summary>
	static void Click(object o, string handler) { o.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, EventArgs.Empty }); }

	/// <summary>A new company with one post, the post returned.</summary>
	static Post NewPost(User user, out Company company)
	{
		// Program.Settings is replaced with a new instance before any wizard in these tests is
		// built.
		Program.Settings = new Prisanor.RENNENEX.WindowsClient.Helpers.Settings();
		return App.NewPost(user, out company);
	}

	[Fact]
	public void WizardFinishSavesThePlanOfTheChosenPost()
	{
		User user = User.SignIn(Provider, "admin", "admin");
		Post post = NewPost(user, out Company company);
		using (frmBattleplanWizard wizard = new frmBattleplanWizard(user, company, null))
		{
			Click(wizard, "uiNext_Click");
			((Control)Field(wizard, "editUsersNameForBattleplan")).Text = "Week 50";
			// The plan's target list already holds one row when the page opens. The test gives
			// that row its text.
			IList targets = (IList)Field(wizard, "muiNewBattleplan");
			object target = targets[0];
			target.GetType().GetProperty("Target").SetValue(target, "Hire a clerk");
			// A row added with no section yet is passed over by a rename; deleting a section no target is in removes none.
			((IBindingList)targets).AddNew();
			((Control)Field(wizard, "editBoxSectionName")).Text = "Hiring";
			// Leaving the section box renames the section of the rows, and it must do so without
			// an error dialog.
			Assert.False(ShowsError(() => Click(wizard, "editBoxSectionName_Leave")));
			targets.GetType().GetMethod("DeleteSection").Invoke(targets, new object[] { "Stale" });
			// The list holds the starting row plus the added one, and neither is removed by the
			// delete.
			Assert.Equal(2, targets.Count);
			Click(wizard, "uiFinish_Click");
			Assert.Equal(DialogResult.OK, wizard.DialogResult);
		}
		BattlePlans plans = new BattlePlans();
		// The search covers today to seven days ahead, which includes the plan just finished.
		plans.Load(user, post, DateTime.Today, DateTime.Today.AddDays(7));
		BattlePlan plan = (BattlePlan)((IList)plans)[0];
		Assert.Equal("Week 50", plan.Name);
		// The plan is saved as Weekly even though no period was chosen.
		Assert.Equal(StatPeriodType.Weekly, plan.Period);
		// Targets are kept as one string holding Text and Section attributes for each target.
		Assert.Contains("Text=\"Hire a clerk\"", plan.Targets);
		Assert.Contains("Section=\"Hiring\"", plan.Targets);
	}

	[Fact]
	public void CopyConditionMakesOneTargetOfEachStepTheConditionWizardWrote()
	{
		User user = User.SignIn(Provider, "admin", "admin");
		Post post = NewPost(user, out Company company);
		using (frmConditionWizard condition = new frmConditionWizard(user, new ConditionWriteup { ParentPost = post, Formula = ConditionFormulas.Formulas.Danger, Name = "Danger" }))
		{
			condition.Show();
			// The first three steps of the Danger formula each get an action text.
			for (int i = 0; i < 3; i++)
			{
				((ListBox)Field(condition, "listSteps")).SelectedIndex = i;
				((Control)Field(condition, "txtAction")).Text = "Action " + i;
			}
			Click(condition, "uiFinish_Click");
		}
		using (frmBattleplanWizard wizard = new frmBattleplanWizard(user, company, null))
		{
			Click(wizard, "uiNext_Click");
			((Janus.Windows.GridEX.GridEX)Field(wizard, "gridPastConditionsList")).Row = 0;
			Click(wizard, "uiCopyCondition_Click");
			IList targets = (IList)Field(wizard, "muiNewBattleplan");
			// The copied condition adds one target per step, after the wizard's starting row,
			// which keeps its empty text.
			Assert.Equal(new object[] { "", "Action 0", "Action 1", "Action 2" }, targets.Cast<object>().Select(t => t.GetType().GetProperty("Target").GetValue(t)));
		}
	}

	[Fact]
	public void CalendarDropDownSnapsToThePeriodEndAndStepsByPeriods()
	{
		using (MyCalendarDropDown picker = new MyCalendarDropDown())
		{
			DateTime changed = DateTime.MinValue;
			// The handler records the date that ValueChanged passes, so the test can check what
			// was raised as well as Value.
			picker.ValueChanged += (s, date) => changed = date;
			// Period and Calendar are set before Value, so the first assignment is snapped using a
			// Thursday week end.
			picker.Period = StatPeriodType.Weekly;
			picker.Calendar = new Calendars { new Calendar { WeekEndingDay = DayOfWeek.Thursday } };
			picker.Value = new DateTime(2024, 3, 16);
			// The Saturday value is moved forward five days to the next Thursday, the end of its
			// week, and ValueChanged reports that snapped date.
			Assert.Equal(new DateTime(2024, 3, 21), picker.Value);
			Assert.Equal(new DateTime(2024, 3, 21), changed);
			((NumericUpDown)Field(picker, "integerUpDown1")).Value = 50001;
			// Setting the up-down raises ValueChanged with the following week end, seven days
			// later.
			Assert.Equal(new DateTime(2024, 3, 28), changed);
			// The day after the first week end is among the drop-down calendar's bolded dates.
			Assert.Contains(new DateTime(2024, 3, 22), ((Janus.Windows.CalendarCombo.CalendarCombo)Field(picker, "calendarCombo1")).DropDownCalendar.BoldedDates);
		}
	}
}
