using System;
using System.Collections.Generic;
using System.Data;
using Prisanor.RENNENEX.Common;
using Prisanor.RENNENEX.DataAccess;
using StatPeriodType = Prisanor.RENNENEX.Platform.Statistic.StatPeriodType;
using MonthOfYear = Prisanor.RENNENEX.Common.ProjectConstants.MonthOfYear;

namespace Prisanor.RENNENEX.Platform
{
	/// <summary>
	/// A company's calendars, one after another in time, and the period arithmetic on them: each date is handled by
	/// the calendar in force on it.
	/// </summary>
	public class Calendars : List<Calendar>
	{
		public DataProvider myDataProvider { get; set; }

		public void Load(long companyID)
		{
			Clear();
			foreach (DataRow row in myDataProvider.GetDataTable("SELECT * FROM calendars WHERE company_id = @p0 ORDER BY calendar_start", companyID).Rows)
			{
				Calendar c = new Calendar();
				c.CalendarID = Convert.ToInt64(row["calendar_id"]);
				c.CalendarStart = (DateTime)row["calendar_start"];
				c.CalendarEnd = (DateTime)row["calendar_end"];
				c.DaysOpen = (int)row["days_open"];
				c.WeekEndingDay = (DayOfWeek)(int)row["week_ending_day"];
				c.BiWeeklyDate = (DateTime)row["biweekly_date"];
				c.SemiMonthlyDay1 = (int)row["semi_monthly_day1"];
				c.SemiMonthlyDay2 = (int)row["semi_monthly_day2"];
				c.MonthEndingDay = (int)row["month_ending_day"];
				c.Quarter1EndingMonth = (MonthOfYear)(int)row["quarter1_ending_month"];
				c.Quarter2EndingMonth = (MonthOfYear)(int)row["quarter2_ending_month"];
				c.Quarter3EndingMonth = (MonthOfYear)(int)row["quarter3_ending_month"];
				c.Quarter4EndingMonth = (MonthOfYear)(int)row["quarter4_ending_month"];
				c.Quarter1EndDay = (int)row["quarter1_end_day"];
				c.Quarter2EndDay = (int)row["quarter2_end_day"];
				c.Quarter3EndDay = (int)row["quarter3_end_day"];
				c.Quarter4EndDay = (int)row["quarter4_end_day"];
				c.YearEndingMonth = (MonthOfYear)(int)row["year_ending_month"];
				c.YearEndingDay = (int)row["year_ending_day"];
				Add(c);
			}
		}

		/// <summary>Replaces the company's stored calendars with these.</summary>
		public void Save(long companyID)
		{
			myDataProvider.ExecuteNonQuery("DELETE FROM calendars WHERE company_id = @p0", companyID);
			foreach (Calendar c in this)
				c.CalendarID = Convert.ToInt64(myDataProvider.ExecuteScalar("INSERT INTO calendars (company_id, calendar_start, calendar_end, days_open, week_ending_day, biweekly_date, "
					+ "semi_monthly_day1, semi_monthly_day2, month_ending_day, quarter1_ending_month, quarter2_ending_month, quarter3_ending_month, quarter4_ending_month, "
					+ "quarter1_end_day, quarter2_end_day, quarter3_end_day, quarter4_end_day, year_ending_month, year_ending_day) VALUES "
					+ "(@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16, @p17, @p18) RETURNING calendar_id",
					companyID, c.CalendarStart, c.CalendarEnd, c.DaysOpen, (int)c.WeekEndingDay, c.BiWeeklyDate, c.SemiMonthlyDay1, c.SemiMonthlyDay2, c.MonthEndingDay,
					(int)c.Quarter1EndingMonth, (int)c.Quarter2EndingMonth, (int)c.Quarter3EndingMonth, (int)c.Quarter4EndingMonth,
					c.Quarter1EndDay, c.Quarter2EndDay, c.Quarter3EndDay, c.Quarter4EndDay, (int)c.YearEndingMonth, c.YearEndingDay));
		}

		// The calendar in force on the date: the last one starting on or before it (the first one before all starts).
		private Calendar For(DateTime date)
		{
			Calendar found = null, first = null;
			foreach (Calendar c in this)
			{
				if (first == null || c.CalendarStart < first.CalendarStart) first = c;
				if (c.CalendarStart <= date && (found == null || c.CalendarStart > found.CalendarStart)) found = c;
			}
			return found ?? first ?? new Calendar();
		}

		public DateTime ThisPeriodEndDate(DateTime date, StatPeriodType period)
		{
			return For(date).NextEnding(date, period);
		}

		public DateTime PreviousPeriodEndDate(DateTime date, StatPeriodType period)
		{
			return For(date.AddDays(-1)).PreviousEnding(date, period);
		}

		public DateTime NextPeriodEndDate(DateTime date, StatPeriodType period)
		{
			return ThisPeriodEndDate(ThisPeriodEndDate(date, period).AddDays(1), period);
		}

		public DateTime ThisPeriodStartDate(DateTime date, StatPeriodType period)
		{
			return PreviousPeriodEndDate(ThisPeriodEndDate(date, period), period).AddDays(1);
		}

		/// <summary>The first day of the numberOfPeriods periods that end with the period of the date.</summary>
		public DateTime GetStartDate(DateTime date, StatPeriodType period, int numberOfPeriods)
		{
			DateTime end = ThisPeriodEndDate(date, period);
			for (int i = 1; i < numberOfPeriods; i++)
				end = PreviousPeriodEndDate(end, period);
			return ThisPeriodStartDate(end, period);
		}

		/// <summary>How many period endings lie after the period of startDate up to the end of the period of endDate.</summary>
		public int NumberOfPeriodsBetween(DateTime startDate, DateTime endDate, StatPeriodType period)
		{
			if (startDate > endDate)
				return -NumberOfPeriodsBetween(endDate, startDate, period);
			int count = 0;
			DateTime last = ThisPeriodEndDate(endDate, period);
			for (DateTime e = ThisPeriodEndDate(startDate, period); e < last; e = NextPeriodEndDate(e, period))
				count++;
			return count;
		}

		public bool IsPeriodEnding(DateTime date, StatPeriodType period)
		{
			return ThisPeriodEndDate(date, period) == date.Date;
		}

		/// <summary>
		/// Moves the calendar's start to the date, or to the day after a start it would share; the calendar before it
		/// then ends the day before and this one runs to the next start. The first calendar keeps its start.
		/// Returns the start taken.
		/// </summary>
		public DateTime ChangeCalendarStartDate(Calendar calendar, DateTime startDate)
		{
			DateTime start = startDate.Date;
			Calendar previous = null, next = null;
			foreach (Calendar c in this)
			{
				if (c == calendar) continue;
				if (c.CalendarStart <= start && (previous == null || c.CalendarStart > previous.CalendarStart)) previous = c;
				else if (c.CalendarStart > start && (next == null || c.CalendarStart < next.CalendarStart)) next = c;
			}
			if (previous == null)
				return calendar.CalendarStart;
			if (previous.CalendarStart == start)
				start = start.AddDays(1);
			previous.CalendarEnd = start.AddDays(-1);
			calendar.CalendarStart = start;
			calendar.CalendarEnd = next == null ? ProjectConstants.SQL_SERVER_MAXIMUM_DATE : next.CalendarStart.AddDays(-1);
			return start;
		}
	}
}
