/*
 * Loads, for one statistic and a day range, the notes attached to that statistic or to its post.
 * Each note also carries the names of the statistic, post and employee it refers to.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Prisanor.RENNENEX.DataAccess;

namespace Prisanor.RENNENEX.Platform
{
	/// <summary>Changes-log notes, loaded for a statistic (its own notes and those of its post).</summary>
	public class Notes : List<Note>
	{
		/// <summary>
		/// Must be set before Load; this class has no fallback provider.
		/// </summary>
		public DataProvider myDataProvider { get; set; }

		public void Load(Statistic statistic, DateTime startDate, DateTime endDate)
		{
			Clear();
			// The range starts at midnight of the start day and ends just before the midnight
			// after endDate. So a call with endDate at 15:30 still loads notes written at 23:59
			// that day.
			DataTable table = myDataProvider.GetDataTable("SELECT n.note_date, n.statistic_id, n.post_id, n.employee_id, s.name, p.title, e.employee_name, n.text FROM notes n "
				+ "LEFT JOIN statistics s ON s.statistic_id = n.statistic_id LEFT JOIN posts p ON p.post_id = n.post_id LEFT JOIN employees e ON e.employee_id = n.employee_id "
				+ "WHERE (n.statistic_id = @p0 OR n.post_id = @p1) AND n.note_date >= @p2 AND n.note_date < @p3 ORDER BY n.note_date",
				statistic.StatisticID, statistic.PostID, startDate.Date, endDate.Date.AddDays(1));
			foreach (DataRow row in table.Rows)
			{
				Note n = new Note();
				n.NoteDate = (DateTime)row["note_date"];
				// Because of the left joins and nullable ids, a missing link becomes 0 and a
				// missing name becomes an empty string.
				n.StatisticID = row["statistic_id"] == DBNull.Value ? 0 : Convert.ToInt64(row["statistic_id"]);
				n.PostID = row["post_id"] == DBNull.Value ? 0 : Convert.ToInt64(row["post_id"]);
				n.EmployeeID = row["employee_id"] == DBNull.Value ? 0 : Convert.ToInt64(row["employee_id"]);
				n.StatisticName = row["name"] as string ?? "";
				n.PostTitle = row["title"] as string ?? "";
				n.EmployeeName = row["employee_name"] as string ?? "";
				n.Text = row["text"] as string ?? "";
				Add(n);
			}
		}
	}
}
