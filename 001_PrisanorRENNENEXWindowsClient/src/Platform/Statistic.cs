using System;
using System.Collections.Generic;
using System.Data;
using Prisanor.RENNENEX.DataAccess;

namespace Prisanor.RENNENEX.Platform
{
	/// <summary>
	/// A statistic of a post: its settings, the formatting of its values and the loading of its entries by period.
	/// </summary>
	public partial class Statistic
	{
		// Every period name the client uses; the values are distinct because callers switch on them.
		public enum StatPeriodType { Day, Daily, PerDay, CustomDay, ThreeDay, OneHour, PerHour, Week, Weekly, PerWeek, Last7Days, TwoWeeks, BiWeekly, ThreeWeeks, FourWeeks, SemiMonthly, Month, Monthly, PerMonth, Rolling3Months, Rolling6Months, Quarter, Quarterly, PerQuarter, Yearly, PerYear }
		public enum Stat7RPeriodType { MonthByMonth, QuarterByQuarter, YearByYear, Last7Days, QuarterByDay, YearByDay, YearByMonth, QuarterOnQuarter, YearByQuarter, MonthOnMonth, YearByMonth1, YearByMonth2, YearOnYear }
		public enum StatUnitType { NUMBER, INTERVAL }
		public enum StatGraphType { Single, Combination }
		public enum GraphOrientation { Horizontal }
		public enum GraphGridStyle { Solid, Full }
		// The line graph is the normal graph.
		public enum GraphDisplayType { Normal, Line = Normal }

		public class GraphScaleSetting
		{
			public class PeriodScaleSetting
			{
				public StatPeriodType Period;
				public decimal Top, Bottom;
				public int Multiplier, DecimalPlaces, VerticalDivisions;

				public PeriodScaleSetting(StatPeriodType period, int top, int bottom, int multiplier, int decimalPlaces, int verticalDivisions)
				{
					Period = period;
					Top = top;
					Bottom = bottom;
					Multiplier = multiplier;
					DecimalPlaces = decimalPlaces;
					VerticalDivisions = verticalDivisions;
				}
			}
		}

		public class CombinationGraphMember
		{
			public Statistic Statistic;
			public int ShiftLeftDays;
		}

		public class CombinationGraphSetting
		{
			public bool MatchScales;
			public CombinationGraphMember CombinationGraphMember1 = new CombinationGraphMember(), CombinationGraphMember2 = new CombinationGraphMember(),
				CombinationGraphMember3 = new CombinationGraphMember(), CombinationGraphMember4 = new CombinationGraphMember();
		}

		public DataProvider myDataProvider { get; set; }
		public long StatisticID { get; set; }
		public long CompanyID { get; set; }
		public long PostID { get; set; }
		public string Name { get; set; } = "";
		public string Abbreviation { get; set; } = "";
		public string NumberPrefix { get; set; } = "";
		public int DecimalPlaces { get; set; }
		public bool UpsideDown { get; set; }
		public StatPeriodType Period { get; set; } = StatPeriodType.Weekly;
		public StatUnitType UnitType { get; set; } = StatUnitType.NUMBER;
		public StatGraphType GraphType { get; set; } = StatGraphType.Single;
		public CombinationGraphSetting CombinationGraphSettings { get; set; } = new CombinationGraphSetting();
		private Post mAssignedPost;

		/// <summary>The post the statistic belongs to, loaded on first use.</summary>
		public Post AssignedPost
		{
			get
			{
				if (mAssignedPost == null && PostID > 0 && myDataProvider != null) mAssignedPost = Post.Load(myDataProvider, PostID);
				return mAssignedPost;
			}
			set { mAssignedPost = value; }
		}

		/// <summary>
		/// The value as text: hours and minutes for intervals, else a number with the statistic's decimal places
		/// (forScale: without trailing zeros, as scale labels show). Null or non-numeric gives "".
		/// </summary>
		public string FormatEntryValue(object value, bool forScale)
		{
			if (value == null || value == DBNull.Value)
				return "";
			decimal d;
			try { d = Convert.ToDecimal(value); }
			catch (FormatException) { return ""; }
			if (UnitType == StatUnitType.INTERVAL)
			{
				long minutes = (long)Math.Round(Math.Abs(d) * 60m);
				return (d < 0 ? "-" : "") + (minutes / 60).ToString() + ":" + (minutes % 60).ToString("00");
			}
			if (forScale)
				return d.ToString("#,##0.##########");
			return d.ToString("N" + DecimalPlaces.ToString());
		}

		/// <summary>
		/// This statistic's entries from startDate to endDate summed by the periods of the calendars (by day without
		/// calendars): one entry per period that has values, dated at its period end, with the period's notes joined.
		/// </summary>
		public List<Entry> LoadValues(Calendars calendars, StatPeriodType period, DateTime startDate, DateTime endDate)
		{
			List<Entry> result = new List<Entry>();
			DataTable table = myDataProvider.GetDataTable("SELECT entry_date, value, note FROM entries WHERE statistic_id = @p0 AND entry_date >= @p1 AND entry_date < @p2 ORDER BY entry_date",
				StatisticID, startDate.Date, endDate.Date.AddDays(1));
			foreach (DataRow row in table.Rows)
			{
				DateTime date = (DateTime)row["entry_date"];
				date = calendars == null ? date.Date : calendars.ThisPeriodEndDate(date, period);
				Entry last = result.Count > 0 ? result[result.Count - 1] : null;
				if (last == null || last.Date != date)
				{
					last = new Entry(StatisticID, null, date, period, "", "");
					result.Add(last);
				}
				if (row["value"] != DBNull.Value)
					last.StatisticValue = last.Value + (decimal)row["value"];
				string note = row["note"] as string;
				if (!string.IsNullOrEmpty(note))
					last.Note += (last.Note.Length > 0 ? "\r\n" : "") + note;
			}
			return result;
		}
	}
}
