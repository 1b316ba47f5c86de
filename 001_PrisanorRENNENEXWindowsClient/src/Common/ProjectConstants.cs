using System;

namespace Prisanor.RENNENEX.Common
{
	public class ProjectConstants
	{
		/// <summary>Which rows a load keeps by their active flag. Active and Inactive are the short names of the ...Only values.</summary>
		public enum ShowFilterType
		{
			ShowAll = 0,
			ShowActiveOnly = 1,
			ShowInactiveOnly = 2,
			Active = ShowActiveOnly,
			Inactive = ShowInactiveOnly
		}

		public enum Roles
		{
			Guest = 0,
			Producer = 1,
			Administrator = 2
		}

		public enum MonthOfYear
		{
			January = 1, February, March, April, May, June, July, August, September, October, November, December
		}

		public static readonly DateTime SQL_SERVER_MINIMUM_DATE = new DateTime(1753, 1, 1);
		public static readonly DateTime SQL_SERVER_MAXIMUM_DATE = new DateTime(9999, 12, 31);

		/// <summary>The SQL condition that keeps the rows of the filter by the given active column.</summary>
		internal static string FilterSql(ShowFilterType filter, string column)
		{
			if (filter == ShowFilterType.ShowActiveOnly) return " AND " + column;
			if (filter == ShowFilterType.ShowInactiveOnly) return " AND NOT " + column;
			return "";
		}
	}

	/// <summary>Day choices of a calendar's period ends: a day of the month, the last day, or a half-month rule.</summary>
	public enum MonthEndingDays
	{
		Day1 = 1, Day2, Day3, Day4, Day5, Day6, Day7, Day8, Day9, Day10, Day11, Day12, Day13, Day14,
		Day15, Day16, Day17, Day18, Day19, Day20, Day21, Day22, Day23, Day24, Day25, Day26, Day27, Day28,
		LastDay = 99,
		FirstHalf = 101,
		SecondHalf = 102,
		FirstSecondHalf = 103,
		SecondFirstHalf = 104,
		FirstHalfByLastDay = 105,
		SecondHalfByLastDay = 109
	}

	public static class Constants
	{
		/// <summary>Country codes in the order of the language file's keys Country1, Country2, ...</summary>
		public static readonly string[] Countries = { "US", "CA", "GB", "IE", "AU", "NZ", "ZA", "DE", "FR", "NL", "IT", "ES", "MX" };
	}
}
