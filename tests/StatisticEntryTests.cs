/*
 * Tests how a Statistic formats entry values and how saved entries are loaded and summed into a
 * longer period. The second test inserts its own company and weekly statistic with raw SQL. It
 * then saves entries through Entry.Save and reads them back monthly through LoadValues. At the end
 * it deletes the company row it inserted.
 */
using System;
using System.Collections.Generic;
using Prisanor.RENNENEX.DataAccess;
using Prisanor.RENNENEX.Platform;
using Xunit;
using static App;
using StatPeriodType = Prisanor.RENNENEX.Platform.Statistic.StatPeriodType;

public class StatisticEntryTests
{
	[Fact]
	public void FormatEntryValue()
	{
		Statistic stat = new Statistic { DecimalPlaces = 2 };
		// With DecimalPlaces 2, the false form pads to two places with group separators. The true
		// form drops trailing zeros, so 2.50 becomes 2.5.
		Assert.Equal((1234.5m).ToString("N2"), stat.FormatEntryValue(1234.5m, false));
		Assert.Equal((2.5m).ToString("#,##0.##"), stat.FormatEntryValue(2.50m, true));
		Assert.Equal("", stat.FormatEntryValue(null, false));
		stat.UnitType = Statistic.StatUnitType.INTERVAL;
		// For INTERVAL, 1.5 hours formats as hours:minutes, giving "1:30".
		Assert.Equal("1:30", stat.FormatEntryValue(1.5m, false));
	}

	[Fact]
	public void SavedEntriesLoadSummedByPeriod()
	{
		DataProvider dp = Provider;
		User user = User.SignIn(dp, "admin", "admin");
		long companyID = Convert.ToInt64(dp.ExecuteScalar("INSERT INTO companies (account_id, name) VALUES (@p0, @p1) RETURNING company_id", user.AccountID, "Entry test " + Guid.NewGuid()));
		dp.ExecuteNonQuery("INSERT INTO statistics (company_id, name, abbreviation, period) VALUES (@p0, 'Letters out', 'LO', @p1)", companyID, (int)StatPeriodType.Weekly);
		Statistics stats = new Statistics { myDataProvider = dp };
		stats.Load(companyID);
		// The statistic was stored with abbreviation "LO", so finding it by "lo" shows the lookup
		// ignores case.
		Statistic stat = stats.FindByAbbreviation("lo");
		Calendars cals = new Calendars { new Calendar() };
		foreach (DateTime d in new[] { new DateTime(2024, 3, 1), new DateTime(2024, 3, 8), new DateTime(2024, 4, 5) })
			new Entry(stat.StatisticID, 10m, d, stat.Period, "n" + d.Day, "").Save(user);
		// A second entry on the same date as the 8 March entry. The assertions below expect it to
		// replace that entry, not add to it.
		new Entry(stat.StatisticID, 7m, new DateTime(2024, 3, 8), stat.Period, "again", "").Save(user);

		List<Entry> values = stat.LoadValues(cals, StatPeriodType.Monthly, new DateTime(2024, 3, 1), new DateTime(2024, 4, 30));
		Assert.Equal(2, values.Count);
		// Monthly periods are dated at their last day. March collects 10 from 1 March and 7 from 8
		// March, which is 17. The notes are joined with CRLF, and the replaced note "n8" is gone.
		Assert.Equal(new DateTime(2024, 3, 31), values[0].Date);
		Assert.Equal(17m, values[0].Value);
		Assert.Equal("n1\r\nagain", values[0].Note);
		// April holds only the 5 April entry, 10.
		Assert.Equal(10m, values[1].Value);
		dp.ExecuteNonQuery("DELETE FROM companies WHERE company_id = @p0", companyID);
	}
}
