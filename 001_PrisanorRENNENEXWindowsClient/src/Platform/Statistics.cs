/*
 * Loads all statistics of a company, ordered by name, and looks them up by name or abbreviation.
 * Load runs in two passes. The first builds every Statistic from its row. The second wires up the
 * four combination-graph members, which refer to other statistics in the same list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Prisanor.RENNENEX.DataAccess;

namespace Prisanor.RENNENEX.Platform
{
	/// <summary>A list of statistics, found by name or abbreviation.</summary>
	public class Statistics : List<Statistic>
	{
		/// <summary>
		/// Required before Load, and handed to every loaded statistic.
		/// </summary>
		public DataProvider myDataProvider { get; set; }

		/// <summary>Loads the company's statistics; combination members are taken from among them.</summary>
		public void Load(long companyID)
		{
			Clear();
			DataTable table = myDataProvider.GetDataTable("SELECT * FROM statistics WHERE company_id = @p0 ORDER BY name", companyID);
			foreach (DataRow row in table.Rows)
			{
				Statistic s = new Statistic();
				s.myDataProvider = myDataProvider;
				s.StatisticID = Convert.ToInt64(row["statistic_id"]);
				s.CompanyID = companyID;
				s.PostID = row["post_id"] == DBNull.Value ? 0 : Convert.ToInt64(row["post_id"]);
				s.Name = (string)row["name"];
				s.Abbreviation = (string)row["abbreviation"];
				s.NumberPrefix = (string)row["number_prefix"];
				s.DecimalPlaces = (int)row["decimal_places"];
				s.UpsideDown = (bool)row["upside_down"];
				s.Period = (Statistic.StatPeriodType)(int)row["period"];
				s.UnitType = (Statistic.StatUnitType)(int)row["unit_type"];
				s.GraphType = (Statistic.StatGraphType)(int)row["graph_type"];
				s.CombinationGraphSettings.MatchScales = (bool)row["match_scales"];
				Add(s);
			}
			// The second pass is needed because a combination member may refer to a statistic
			// whose row comes later. table.Rows[i] matches this[i] because the list was cleared
			// and filled in row order.
			for (int i = 0; i < Count; i++)
			{
				Statistic.CombinationGraphSetting c = this[i].CombinationGraphSettings;
				Statistic.CombinationGraphMember[] members = { c.CombinationGraphMember1, c.CombinationGraphMember2, c.CombinationGraphMember3, c.CombinationGraphMember4 };
				for (int m = 0; m < 4; m++)
				{
					// For m = 0 this reads "combo1_statistic_id"; for m = 3 it reads
					// "combo4_statistic_id".
					object id = table.Rows[i]["combo" + (m + 1) + "_statistic_id"];
					// A NULL column, or an ID that is not among this company's statistics, leaves
					// the member's Statistic null.
					members[m].Statistic = id == DBNull.Value ? null : Find(s => s.StatisticID == Convert.ToInt64(id));
					members[m].ShiftLeftDays = (int)table.Rows[i]["combo" + (m + 1) + "_shift_left_days"];
				}
			}
		}

		public Statistic FindByName(string name)
		{
			// Returns the first match in name order, or null. Case is ignored using the current
			// culture.
			return Find(s => string.Equals(s.Name, name, StringComparison.CurrentCultureIgnoreCase));
		}

		public Statistic FindByAbbreviation(string abbreviation)
		{
			return Find(s => string.Equals(s.Abbreviation, abbreviation, StringComparison.CurrentCultureIgnoreCase));
		}
	}
}
