/*
 * Tests the company calendar rules through Calendars, a list of Calendar objects: each test sets
 * up one or two calendars, then checks the period end, start and count dates they give for fixed
 * 2024 dates.
 */
using System;
using Prisanor.RENNENEX.Platform;
using Xunit;
using StatPeriodType = Prisanor.RENNENEX.Platform.Statistic.StatPeriodType;

public class CalendarTests
{
	static DateTime D(int y, int m, int d) { return new DateTime(y, m, d); }

	[Fact]
	public void DayPeriodsEndOnlyOnOpenDays()
	{
		// Monday to Friday open: a weekend day belongs to the Monday after it.
		Calendars cals = new Calendars { new Calendar { DaysOpen = 0x1F } };
		// March 16 2024 is a Saturday, so its day period ends on Monday the 18th.
		Assert.Equal(D(2024, 3, 18), cals.ThisPeriodEndDate(D(2024, 3, 16), StatPeriodType.Day));
		// The day before Monday the 18th is a weekend day, so the previous end falls back to
		// Friday the 15th.
		Assert.Equal(D(2024, 3, 15), cals.PreviousPeriodEndDate(D(2024, 3, 18), StatPeriodType.Daily));
		Assert.False(cals.IsPeriodEnding(D(2024, 3, 17), StatPeriodType.Day));
		// The open days after Friday the 15th up to Friday the 22nd are the 18th through the 22nd,
		// which makes five periods.
		Assert.Equal(5, cals.NumberOfPeriodsBetween(D(2024, 3, 15), D(2024, 3, 22), StatPeriodType.Day));
	}

	[Fact]
	public void MonthEndingDayCodes()
	{
		// March 2024: Thursdays are 7, 14, 21, 28; the 31st is a Sunday.
		Calendar cal = new Calendar { WeekEndingDay = DayOfWeek.Thursday };
		Calendars cals = new Calendars { cal };
		// Each code pairs by index with the month end expected for a date in early March.
		int[] codes = { 15, 99, 101, 102, 103, 104, 105, 109 };
		DateTime[] ends = { D(2024, 3, 15), D(2024, 3, 31), D(2024, 3, 7), D(2024, 3, 14), D(2024, 3, 21), D(2024, 3, 28), D(2024, 3, 28), D(2024, 3, 28) };
		for (int i = 0; i < codes.Length; i++)
		{
			cal.MonthEndingDay = codes[i];
			Assert.Equal(ends[i], cals.ThisPeriodEndDate(D(2024, 3, 2), StatPeriodType.Monthly));
		}
		// 109 takes the week ending after the month end when that one is nearer: April 30 2024 is a Tuesday.
		cal.MonthEndingDay = 109;
		// April 25 is five days before April 30, while May 2 is two days after it, so the nearer
		// Thursday, May 2, is taken.
		Assert.Equal(D(2024, 5, 2), cals.ThisPeriodEndDate(D(2024, 4, 29), StatPeriodType.Month));
		// The period for April 29 starts the day after March's ending on the 28th.
		Assert.Equal(D(2024, 3, 29), cals.ThisPeriodStartDate(D(2024, 4, 29), StatPeriodType.Month));
	}

	[Fact]
	public void SemiMonthlyQuarterAndYearEndings()
	{
		Calendar cal = new Calendar { SemiMonthlyDay1 = 15, SemiMonthlyDay2 = 99, Quarter1EndDay = 99, Quarter2EndDay = 105, YearEndingDay = 99 };
		Calendars cals = new Calendars { cal };
		// February 16 falls after the first half ending on the 15th, so its half ends on the 29th,
		// as 2024 is a leap year.
		Assert.Equal(D(2024, 2, 29), cals.ThisPeriodEndDate(D(2024, 2, 16), StatPeriodType.SemiMonthly));
		Assert.Equal(D(2024, 2, 15), cals.PreviousPeriodEndDate(D(2024, 2, 29), StatPeriodType.SemiMonthly));
		// Q2 ends on June's last Friday, the 28th.
		Assert.Equal(D(2024, 6, 28), cals.NextPeriodEndDate(D(2024, 2, 1), StatPeriodType.Quarterly));
		Assert.Equal(D(2024, 12, 31), cals.ThisPeriodEndDate(D(2024, 7, 1), StatPeriodType.Yearly));
		Assert.Equal(D(2024, 1, 1), cals.ThisPeriodStartDate(D(2024, 7, 1), StatPeriodType.PerYear));
		Assert.Equal(D(2024, 1, 19), cal.NextBiWeeklyEndingDate(D(2024, 1, 6)));
	}

	[Fact]
	public void ChangedCalendarGovernsFromItsStart()
	{
		Calendar first = new Calendar { WeekEndingDay = DayOfWeek.Friday };
		Calendar second = new Calendar { WeekEndingDay = DayOfWeek.Wednesday };
		Calendars cals = new Calendars { first };
		Assert.Equal(D(2024, 3, 4), cals.ChangeCalendarStartDate(second, D(2024, 3, 4)));
		cals.Add(second);
		// Adding the second calendar closes the first the day before the second starts.
		Assert.Equal(D(2024, 3, 3), first.CalendarEnd);
		// February 28 still falls under the first calendar, so its week ends on Friday, March 1.
		Assert.Equal(D(2024, 3, 1), cals.ThisPeriodEndDate(D(2024, 2, 28), StatPeriodType.Weekly));
		Assert.Equal(D(2024, 3, 6), cals.ThisPeriodEndDate(D(2024, 3, 5), StatPeriodType.Weekly));
		// The first calendar keeps its start; a start shared with another moves a day later.
		Assert.Equal(first.CalendarStart, cals.ChangeCalendarStartDate(first, D(2020, 1, 1)));
		Assert.Equal(D(2024, 3, 5), cals.ChangeCalendarStartDate(new Calendar(), D(2024, 3, 4)));
	}
}
