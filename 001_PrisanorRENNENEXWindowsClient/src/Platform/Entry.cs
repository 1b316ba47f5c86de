using System;
using Prisanor.RENNENEX.DataAccess;
using StatPeriodType = Prisanor.RENNENEX.Platform.Statistic.StatPeriodType;

namespace Prisanor.RENNENEX.Platform
{
	/// <summary>One value of a statistic for a date (a period end, or a time for realtime entries), with its note.</summary>
	public class Entry
	{
		public DataProvider myDataProvider { get; set; }
		public long StatisticID { get; set; }
		// Null when no value was entered.
		public object StatisticValue { get; set; }
		public DateTime Date { get; set; }
		public StatPeriodType Period { get; set; }
		public string Note { get; set; }
		public string EnteredBy { get; set; }

		public Entry(long statisticID, object value, DateTime date, StatPeriodType period, string note, string enteredBy)
		{
			StatisticID = statisticID;
			StatisticValue = value;
			Date = date;
			Period = period;
			Note = note ?? "";
			EnteredBy = enteredBy ?? "";
		}

		public decimal Value
		{
			get { return StatisticValue == null || StatisticValue == DBNull.Value ? 0m : Convert.ToDecimal(StatisticValue); }
		}

		/// <summary>Stores the entry, replacing the statistic's entry of the same date.</summary>
		public void Save(User user)
		{
			(myDataProvider ?? user.myDataProvider).ExecuteNonQuery("INSERT INTO entries (statistic_id, entry_date, period, value, note, entered_by) VALUES (@p0, @p1, @p2, @p3, @p4, @p5) "
				+ "ON CONFLICT (statistic_id, entry_date) DO UPDATE SET period = @p2, value = @p3, note = @p4, entered_by = @p5",
				StatisticID, Date, (int)Period, StatisticValue == null || StatisticValue == DBNull.Value ? null : (object)Value, Note, EnteredBy);
		}
	}
}
