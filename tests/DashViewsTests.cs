/*
 * Tests the post reports, battle-plan list and statistic entry views on a fresh company and post.
 * Grid cells are read through the first child control of a GridEX, cast to DataGridView. Entry
 * values go in by typing into a cell or by pasting text from the clipboard, and saved entries are
 * checked in the entries table.
 */
using System;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Prisanor.RENNENEX.DataAccess;
using Prisanor.RENNENEX.Platform;
using Prisanor.RENNENEX.WindowsClient.Controls;
using Prisanor.RENNENEX.WindowsClient.Dialogs;
using Prisanor.RENNENEX.WindowsClient.Views;
using Xunit;
using static App;

public class DashViewsTests
{
	private static DataGridViewRow Row(GridEX grid, int row)
	{
		// Controls[0] must be a DataGridView, or the cast throws.
		return ((DataGridView)grid.Controls[0]).Rows[row];
	}

	[Fact]
	public void ReportShowsThePostsStatisticForThisPeriodAndTheOneBefore()
	{
		User user = User.SignIn(Provider, "admin", "admin");
		Company company;
		Post post = NewPost(user, out company);
		Statistic stat = new Statistic { CompanyID = company.CompanyID, PostID = post.PostID, Name = "Letters out", Abbreviation = "LO" };
		stat.Save(user);
		// The two entries fall in this period and in the one seven days earlier.
		DateTime end = new Calendars().ThisPeriodEndDate(DateTime.Today, stat.Period);
		new Entry(stat.StatisticID, 5m, end.AddDays(-7), stat.Period, "", "").Save(user);
		new Entry(stat.StatisticID, 8m, end, stat.Period, "", "").Save(user);
		using (ReportsView view = new ReportsView { User = user })
		{
			view.Post = post;
			GridEX grid = Get<GridEX>(view, "gridReport");
			Assert.Equal(1, grid.RowCount);
			object[] cells = new object[6];
			for (int i = 0; i < 6; i++) cells[i] = Row(grid, 0).Cells[i].Value;
			// The six cells are name, period, period end, this value, the previous value, and the
			// trend, which is Up because 8 exceeds 5.
			Assert.Equal(new object[] { "Letters out", "Weekly", end.ToShortDateString(), "8", "5", "Up" }, cells);
		}
	}

	[Fact]
	public void BattlePlanViewListsThePostsPlans()
	{
		User user = User.SignIn(Provider, "admin", "admin");
		Company company;
		Post post = NewPost(user, out company);
		new BattlePlan { Name = "Clear the backlog", ParentPost = post, EndingDate = new DateTime(2024, 3, 7) }.Save(user);
		using (BattlePlanView view = new BattlePlanView { User = user, Company = company })
		{
			view.Post = post;
			GridEX grid = Get<GridEX>(view, "gridBattlePlans");
			Assert.Equal(1, grid.RowCount);
			Assert.Equal("Clear the backlog", Row(grid, 0).Cells[0].Value);
			// The ending date is shown as a short date string, not as a DateTime.
			Assert.Equal(new DateTime(2024, 3, 7).ToShortDateString(), Row(grid, 0).Cells[1].Value);
		}
	}

	[Fact]
	public void EntryViewSavesATypedValueForTheChosenPeriod()
	{
		User user = User.SignIn(Provider, "admin", "admin");
		Company company;
		NewPost(user, out company);
		// The statistic has no post, yet it still appears as the first row of the entries grid.
		Statistic stat = new Statistic { CompanyID = company.CompanyID, Name = "Letters out", Abbreviation = "LO" };
		stat.Save(user);
		DateTime end;
		using (StatisticEntryView view = new StatisticEntryView { User = user, Company = company })
		{
			GridEX grid = Get<GridEX>(view, "gridEntries");
			Assert.Equal("Letters out", Row(grid, 0).Cells[0].Value);
			// The value is typed as text. Save stores it as the decimal 42.
			Row(grid, 0).Cells[1].Value = "42";
			Get<Button>(view, "btnSave").PerformClick();
			end = Get<MyCalendarDropDown>(view, "calEntryDate").Value;
		}
		// Without a chosen date, the entry date is the end of the current period.
		Assert.Equal(new Calendars().ThisPeriodEndDate(DateTime.Today, stat.Period), end);
		Assert.Equal(42m, Provider.ExecuteScalar("SELECT value FROM entries WHERE statistic_id = @p0 AND entry_date = @p1", stat.StatisticID, end));
	}

	/// <summary>Pastes the text with the view's paste command; true when the paste failed with an error dialog.</summary>
	private static bool Paste(StatisticEntryView view, string text)
	{
		// Whatever the clipboard held before is replaced.
		Clipboard.SetText(text);
		return ShowsError(() => Get<Button>(view, "btnPaste").PerformClick());
	}

	[Fact]
	public void PastedValuesAreSavedAsChangedEntries()
	{
		User user = User.SignIn(Provider, "admin", "admin");
		Company company;
		NewPost(user, out company);
		Statistic stat = new Statistic { CompanyID = company.CompanyID, Name = "Calls made", Abbreviation = "CM" };
		stat.Save(user);
		// The second statistic uses interval units, so its pasted value must be read as an
		// interval.
		new Statistic { CompanyID = company.CompanyID, Name = "Hours worked", Abbreviation = "HW", UnitType = Statistic.StatUnitType.INTERVAL }.Save(user);
		DateTime end;
		using (StatisticEntryView view = new StatisticEntryView { User = user, Company = company })
		{
			// Each pasted line holds an abbreviation, a value and a note, separated by tabs. The
			// lowercase cm matches the statistic abbreviated CM.
			Clipboard.SetText("cm\t9\tpasted\r\n");
			Get<Button>(view, "btnPaste").PerformClick();
			Assert.Equal("9", Row(Get<GridEX>(view, "gridEntries"), 0).Cells[1].Value);
			Get<Button>(view, "btnSave").PerformClick();
			end = Get<MyCalendarDropDown>(view, "calEntryDate").Value;

			// Realtime: an interval value that cannot be read is reported and its row skipped.
			Get<TabControl>(view, "tabEntries").SelectedTab = Get<TabPage>(view, "tabRealtime");
			bool told = false;
			// The unreadable interval line is reported in a message box, not as an error dialog,
			// so Paste returns false. The cm line after it is still taken.
			Answer<frmMessageBox>(box => { told = true; box.DialogResult = DialogResult.OK; }, () => Assert.False(Paste(view, "hw\tlater\tnote\r\ncm\t5")));
			Assert.True(told);
			GridEX realtime = Get<GridEX>(view, "gridRealtime");
			Assert.Equal(1, realtime.RowCount);
			// In the realtime grid, cell 1 holds the statistic's name and cell 2 its value.
			Assert.Equal(new object[] { "Calls made", "5" }, new[] { Row(realtime, 0).Cells[1].Value, Row(realtime, 0).Cells[2].Value });
		}
		// The pasted note is saved together with the value 9.
		Assert.Equal("pasted", Provider.ExecuteScalar("SELECT note FROM entries WHERE statistic_id = @p0 AND entry_date = @p1 AND value = 9", stat.StatisticID, end));
	}
}
