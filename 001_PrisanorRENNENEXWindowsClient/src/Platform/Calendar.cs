using System;
using System.Collections.Generic;
using Prisanor.RENNENEX.Common;
using StatPeriodType = Prisanor.RENNENEX.Platform.Statistic.StatPeriodType;
using MonthOfYear = Prisanor.RENNENEX.Common.ProjectConstants.MonthOfYear;

namespace Prisanor.RENNENEX.Platform
{
	/// <summary>
	/// A company's calendar from CalendarStart to CalendarEnd: its open days and where each kind of period ends.
	/// </summary>
	public class Calendar
	{
		public long CalendarID { get; set; }
		public DateTime CalendarStart { get; set; } = ProjectConstants.SQL_SERVER_MINIMUM_DATE;
		public DateTime CalendarEnd { get; set; } = ProjectConstants.SQL_SERVER_MAXIMUM_DATE;
		// Bit 0 Monday ... bit 6 Sunday.
		public int DaysOpen { get; set; } = 0x1F;
		public DayOfWeek WeekEndingDay { get; set; } = DayOfWeek.Friday;
		// Any one bi-weekly ending date; the 3-day and 2-, 3-, 4-week periods count from it.
		public DateTime BiWeeklyDate { get; set; } = new DateTime(2000, 1, 7);
		public int SemiMonthlyDay1 { get; set; } = 15;
		public int SemiMonthlyDay2 { get; set; } = (int)MonthEndingDays.LastDay;
		public int MonthEndingDay { get; set; } = (int)MonthEndingDays.LastDay;
		public MonthOfYear Quarter1EndingMonth { get; set; } = MonthOfYear.March;
		public MonthOfYear Quarter2EndingMonth { get; set; } = MonthOfYear.June;
		public MonthOfYear Quarter3EndingMonth { get; set; } = MonthOfYear.September;
		public MonthOfYear Quarter4EndingMonth { get; set; } = MonthOfYear.December;
		public int Quarter1EndDay { get; set; } = (int)MonthEndingDays.LastDay;
		public int Quarter2EndDay { get; set; } = (int)MonthEndingDays.LastDay;
		public int Quarter3EndDay { get; set; } = (int)MonthEndingDays.LastDay;
		public int Quarter4EndDay { get; set; } = (int)MonthEndingDays.LastDay;
		public MonthOfYear YearEndingMonth { get; set; } = MonthOfYear.December;
		public int YearEndingDay { get; set; } = (int)MonthEndingDays.LastDay;

		public DateTime NextBiWeeklyEndingDate(DateTime date)
		{
			return NextEnding(date, StatPeriodType.BiWeekly);
		}

		public bool IsOpen(DateTime date)
		{
			return (DaysOpen & 0x7F) == 0 || (DaysOpen & (1 << (((int)date.DayOfWeek + 6) % 7))) != 0;
		}

		/// <summary>
		/// The ending in the month for a day code: 1-28 that day, 99 the last day, 101-104 the first to fourth week
		/// ending, 105 the last week ending, 109 the week ending nearest the last day (it may fall in the next month).
		/// </summary>
		public DateTime EndingDate(int year, int month, int code)
		{
			DateTime first = new DateTime(year, month, 1), last = first.AddMonths(1).AddDays(-1);
			if (code >= 1 && code <= 28)
				return first.AddDays(code - 1);
			DateTime firstWeekEnding = first.AddDays(((int)WeekEndingDay - (int)first.DayOfWeek + 7) % 7);
			DateTime lastWeekEnding = last.AddDays(-(((int)last.DayOfWeek - (int)WeekEndingDay + 7) % 7));
			if (code >= 101 && code <= 104)
				return firstWeekEnding.AddDays(7 * (code - 101));
			if (code == 105)
				return lastWeekEnding;
			if (code == 109)
				return (last - lastWeekEnding).Days <= 3 ? lastWeekEnding : lastWeekEnding.AddDays(7);
			return last;
		}

		/// <summary>The first period ending on or after the date.</summary>
		public DateTime NextEnding(DateTime date, StatPeriodType period)
		{
			date = date.Date;
			int days = CycleDays(period);
			if (days == 1)
			{
				for (int i = 0; i < 7 && !IsOpen(date); i++) date = date.AddDays(1);
				return date;
			}
			if (days > 1)
				return date.AddDays((((CycleAnchor(days) - date).Days % days) + days) % days);
			DateTime best = DateTime.MaxValue;
			foreach (DateTime e in Endings(date.Year, period))
				if (e >= date && e < best) best = e;
			return best;
		}

		/// <summary>The last period ending before the date.</summary>
		public DateTime PreviousEnding(DateTime date, StatPeriodType period)
		{
			date = date.Date;
			int days = CycleDays(period);
			if (days == 1)
			{
				date = date.AddDays(-1);
				for (int i = 0; i < 7 && !IsOpen(date); i++) date = date.AddDays(-1);
				return date;
			}
			if (days > 1)
				return NextEnding(date.AddDays(-days), period);
			DateTime best = DateTime.MinValue;
			foreach (DateTime e in Endings(date.Year, period))
				if (e < date && e > best) best = e;
			return best;
		}

		// Days in a fixed-length period, or 0 for the periods that end by day codes.
		private static int CycleDays(StatPeriodType period)
		{
			switch (period)
			{
				case StatPeriodType.ThreeDay: return 3;
				case StatPeriodType.Week: case StatPeriodType.Weekly: case StatPeriodType.PerWeek: case StatPeriodType.Last7Days: return 7;
				case StatPeriodType.TwoWeeks: case StatPeriodType.BiWeekly: return 14;
				case StatPeriodType.ThreeWeeks: return 21;
				case StatPeriodType.FourWeeks: return 28;
				case StatPeriodType.SemiMonthly: case StatPeriodType.Month: case StatPeriodType.Monthly: case StatPeriodType.PerMonth:
				case StatPeriodType.Rolling3Months: case StatPeriodType.Rolling6Months: case StatPeriodType.Quarter: case StatPeriodType.Quarterly:
				case StatPeriodType.PerQuarter: case StatPeriodType.Yearly: case StatPeriodType.PerYear: return 0;
			}
			return 1;
		}

		private DateTime CycleAnchor(int days)
		{
			return days == 7 ? new DateTime(2000, 1, 2).AddDays((int)WeekEndingDay) : BiWeeklyDate.Date;
		}

		// The endings of the year before, of and after the given year.
		private IEnumerable<DateTime> Endings(int year, StatPeriodType period)
		{
			for (int y = year - 1; y <= year + 1; y++)
			{
				switch (period)
				{
					case StatPeriodType.SemiMonthly:
						for (int m = 1; m <= 12; m++)
						{
							yield return EndingDate(y, m, SemiMonthlyDay1);
							yield return EndingDate(y, m, SemiMonthlyDay2);
						}
						break;
					case StatPeriodType.Quarter: case StatPeriodType.Quarterly: case StatPeriodType.PerQuarter:
						yield return EndingDate(y, (int)Quarter1EndingMonth, Quarter1EndDay);
						yield return EndingDate(y, (int)Quarter2EndingMonth, Quarter2EndDay);
						yield return EndingDate(y, (int)Quarter3EndingMonth, Quarter3EndDay);
						yield return EndingDate(y, (int)Quarter4EndingMonth, Quarter4EndDay);
						break;
					case StatPeriodType.Yearly: case StatPeriodType.PerYear:
						yield return EndingDate(y, (int)YearEndingMonth, YearEndingDay);
						break;
					default:
						for (int m = 1; m <= 12; m++) yield return EndingDate(y, m, MonthEndingDay);
						break;
				}
			}
		}
	}
}
