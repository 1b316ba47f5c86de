/*
 * Writes one statistic's settings to the statistics table and removes its row. Save inserts when
 * StatisticID is 0 and takes the new key from RETURNING; otherwise it updates the existing row.
 * Both methods prefer the statistic's own data provider and fall back to the user's.
 */
using System;
using Prisanor.RENNENEX.DataAccess;

namespace Prisanor.RENNENEX.Platform
{
	public partial class Statistic
	{
		/// <summary>Stores the statistic's settings; a new one (StatisticID 0) is inserted.</summary>
		public void Save(User user)
		{
			// The provider is also stored on the statistic, so later calls use it even if another
			// user is passed.
			DataProvider provider = myDataProvider = myDataProvider ?? user.myDataProvider;
			// One array serves both statements. INSERT binds @p0..@p9. UPDATE binds @p1..@p10, so
			// company_id is never changed on update. A PostID of 0 or less is stored as NULL.
			object[] values = { CompanyID, PostID > 0 ? (object)PostID : null, Name, Abbreviation, NumberPrefix, DecimalPlaces, UpsideDown, (int)Period, (int)UnitType, (int)GraphType, StatisticID };
			if (StatisticID == 0)
				StatisticID = Convert.ToInt64(provider.ExecuteScalar("INSERT INTO statistics (company_id, post_id, name, abbreviation, number_prefix, decimal_places, upside_down, period, unit_type, graph_type) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9) RETURNING statistic_id", values));
			else
				provider.ExecuteNonQuery("UPDATE statistics SET post_id = @p1, name = @p2, abbreviation = @p3, number_prefix = @p4, decimal_places = @p5, upside_down = @p6, period = @p7, unit_type = @p8, graph_type = @p9 WHERE statistic_id = @p10", values);
			// The cached assigned post is cleared after every save, whether it inserted or
			// updated.
			mAssignedPost = null;
		}

		public void Delete(User user)
		{
			(myDataProvider ?? user.myDataProvider).ExecuteNonQuery("DELETE FROM statistics WHERE statistic_id = @p0", StatisticID);
		}
	}
}
