/*
 * Keeps the named statistic groups of a company and which statistics belong to each.
 * StatisticGroups.Load reads all groups of a company first and then attaches the member IDs to
 * them. StatisticGroup.Save stores the group and then rewrites its whole member set. GetStatistics
 * turns the stored IDs into Statistic objects taken from a list already loaded by the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Prisanor.RENNENEX.DataAccess;

namespace Prisanor.RENNENEX.Platform
{
	/// <summary>A named set of a company's statistics.</summary>
	public class StatisticGroup
	{
		public long StatisticGroupID { get; internal set; }
		public long CompanyID { get; set; }
		public string Name { get; set; } = "";
		/// <summary>
		/// Holds statistic IDs only. Save writes them and GetStatistics resolves them against a
		/// loaded Statistics list.
		/// </summary>
		public List<long> StatisticIDs { get; } = new List<long>();

		/// <summary>Stores the name and members; a new group (StatisticGroupID 0) is inserted.</summary>
		public void Save(User user)
		{
			DataProvider provider = user.myDataProvider;
			// A StatisticGroupID of 0 marks a new group. The key returned by the INSERT is kept,
			// so a second Save updates instead of inserting again.
			if (StatisticGroupID == 0)
				StatisticGroupID = Convert.ToInt64(provider.ExecuteScalar("INSERT INTO statistic_groups (company_id, name) VALUES (@p0, @p1) RETURNING statistic_group_id", CompanyID, Name));
			else
				provider.ExecuteNonQuery("UPDATE statistic_groups SET name = @p0 WHERE statistic_group_id = @p1", Name, StatisticGroupID);
			// Members are replaced, not merged. All rows of the group are deleted, then one row is
			// inserted per entry in StatisticIDs. An empty list leaves the group with no members.
			provider.ExecuteNonQuery("DELETE FROM statistic_group_members WHERE statistic_group_id = @p0", StatisticGroupID);
			foreach (long id in StatisticIDs)
				provider.ExecuteNonQuery("INSERT INTO statistic_group_members (statistic_group_id, statistic_id) VALUES (@p0, @p1)", StatisticGroupID, id);
		}

		public void Delete(User user)
		{
			user.myDataProvider.ExecuteNonQuery("DELETE FROM statistic_groups WHERE statistic_group_id = @p0", StatisticGroupID);
		}

		/// <summary>The members found among the statistics.</summary>
		public Statistics GetStatistics(Statistics statistics)
		{
			// The result follows the order of the given list, not the order of StatisticIDs. IDs
			// with no matching statistic are silently left out.
			Statistics members = new Statistics { myDataProvider = statistics.myDataProvider };
			members.AddRange(statistics.FindAll(s => StatisticIDs.Contains(s.StatisticID)));
			return members;
		}
	}

	public class StatisticGroups : List<StatisticGroup>
	{
		/// <summary>Loads the company's groups with their members, by name.</summary>
		public void Load(DataProvider provider, long companyID)
		{
			// Clearing first makes repeated loads replace the groups instead of appending to them.
			Clear();
			foreach (DataRow row in provider.GetDataTable("SELECT * FROM statistic_groups WHERE company_id = @p0 ORDER BY name", companyID).Rows)
				Add(new StatisticGroup { StatisticGroupID = Convert.ToInt64(row["statistic_group_id"]), CompanyID = companyID, Name = (string)row["name"] });
			// The join keeps only member rows of this company's groups. Each row's group was
			// therefore added by the first query, and Find returns it.
			foreach (DataRow row in provider.GetDataTable("SELECT m.* FROM statistic_group_members m JOIN statistic_groups g ON g.statistic_group_id = m.statistic_group_id WHERE g.company_id = @p0", companyID).Rows)
				Find(g => g.StatisticGroupID == Convert.ToInt64(row["statistic_group_id"])).StatisticIDs.Add(Convert.ToInt64(row["statistic_id"]));
		}
	}
}
