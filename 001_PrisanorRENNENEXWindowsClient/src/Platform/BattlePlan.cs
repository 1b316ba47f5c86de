/*
 * Saves battle plans to the battle_plans table and loads them back as BattlePlan objects held in
 * BattlePlans. Each object keeps the DataProvider it was loaded with; when that is null, the
 * caller's user provider is used. The loaders join employee and company columns because
 * BattlePlan.FromRow hands the same row to Employee.FromRow and, for junior plans, to
 * Post.FromRow.
 */
using System;
using System.Collections;
using System.Data;
using Prisanor.RENNENEX.DataAccess;

namespace Prisanor.RENNENEX.Platform
{
	/// <summary>A battle plan of a post for the period ending on EndingDate; Targets holds the targets XML.</summary>
	public class BattlePlan
	{
		public long BattlePlanID { get; private set; }
		public string Name { get; set; } = "";
		public Statistic.StatPeriodType Period { get; set; } = Statistic.StatPeriodType.Weekly;
		public Post ParentPost { get; set; }
		public Employee ParentEmployee { get; set; }
		public DateTime EndingDate { get; set; } = DateTime.Today;
		public string Targets { get; set; } = "";
		/// <summary>
		/// Set by the loaders; when null, Save uses the provider of the user passed in.
		/// </summary>
		public DataProvider myDataProvider { get; set; }

		public void Save(User user)
		{
			DataProvider provider = myDataProvider ?? user.myDataProvider;
			// One parameter array serves both statements: INSERT names @p0 to @p5, and UPDATE also
			// uses @p6 as the key. A null ParentEmployee stores a null employee_id, while
			// ParentPost must be set.
			object[] values = { ParentPost.PostID, ParentEmployee == null ? null : (object)ParentEmployee.EmployeeID, Name, (int)Period, EndingDate, Targets ?? "", BattlePlanID };
			// An ID of 0 marks an unsaved plan. The INSERT returns the new id, so a second Save
			// updates the same row.
			if (BattlePlanID == 0)
				BattlePlanID = Convert.ToInt64(provider.ExecuteScalar("INSERT INTO battle_plans (post_id, employee_id, name, period, ending_date, targets) VALUES (@p0, @p1, @p2, @p3, @p4, @p5) RETURNING battle_plan_id", values));
			else
				provider.ExecuteNonQuery("UPDATE battle_plans SET post_id = @p0, employee_id = @p1, name = @p2, period = @p3, ending_date = @p4, targets = @p5 WHERE battle_plan_id = @p6", values);
		}

		internal static BattlePlan FromRow(DataRow row, Post post, DataProvider provider)
		{
			BattlePlan plan = new BattlePlan { Name = (string)row["name"], Period = (Statistic.StatPeriodType)Convert.ToInt32(row["period"]), ParentPost = post,
				EndingDate = (DateTime)row["ending_date"], Targets = (string)row["targets"], myDataProvider = provider };
			plan.BattlePlanID = Convert.ToInt64(row["battle_plan_id"]);
			// The employee is built from the same joined row, so that row needs employee_name,
			// company_id and company_name, which SelectSql supplies.
			if (!row.IsNull("employee_id")) plan.ParentEmployee = Employee.FromRow(row);
			return plan;
		}
	}

	public class BattlePlans : CollectionBase
	{
		private const string SelectSql = "SELECT b.*, e.employee_name, p.company_id, c.name AS company_name FROM battle_plans b JOIN posts p ON p.post_id = b.post_id JOIN companies c ON c.company_id = p.company_id LEFT JOIN employees e ON e.employee_id = b.employee_id WHERE ";

		public DataProvider myDataProvider { get; set; }

		/// <summary>Loads the post's battle plans ending from start to end, newest first.</summary>
		public void Load(User user, Post post, DateTime start, DateTime end)
		{
			DataProvider provider = myDataProvider ?? user.myDataProvider;
			Clear();
			// A null post leaves the list empty without querying.
			if (post == null) return;
			foreach (DataRow row in provider.GetDataTable(SelectSql + "b.post_id = @p0 AND b.ending_date BETWEEN @p1 AND @p2 ORDER BY b.ending_date DESC", post.PostID, start, end).Rows)
				List.Add(BattlePlan.FromRow(row, post, provider));
		}

		/// <summary>Loads the most recent battle plan of each junior post (a post of the company whose senior is the post).</summary>
		public void LoadMostRecentJuniorBPs(User user, Company company, Post post)
		{
			DataProvider provider = myDataProvider ?? user.myDataProvider;
			Clear();
			if (company == null || post == null) return;
			// DISTINCT ON (b.post_id) keeps the first row of each post under ORDER BY b.post_id,
			// b.ending_date DESC, which is the plan with the latest ending date. The outer query
			// then sorts those rows by post title. For example, a junior post with plans ending on
			// two different days yields only the later one.
			foreach (DataRow row in provider.GetDataTable("SELECT * FROM (SELECT DISTINCT ON (b.post_id) b.*, e.employee_name, p.company_id, p.title, c.name AS company_name FROM battle_plans b JOIN posts p ON p.post_id = b.post_id JOIN companies c ON c.company_id = p.company_id LEFT JOIN employees e ON e.employee_id = b.employee_id"
				+ " WHERE p.company_id = @p0 AND p.parent_post_id = @p1 AND p.is_active ORDER BY b.post_id, b.ending_date DESC) x ORDER BY title", company.CompanyID, post.PostID).Rows)
				List.Add(BattlePlan.FromRow(row, Post.FromRow(row, provider), provider));
		}
	}
}
