/*
 * Stores condition write-ups of posts in condition_writeups and loads a post's write-ups for a
 * date range into ConditionWriteups. Each write-up keeps the provider it was loaded with and
 * otherwise uses the saving user's provider.
 */
using System;
using System.Collections;
using System.Data;
using Prisanor.RENNENEX.DataAccess;

namespace Prisanor.RENNENEX.Platform
{
	public class ConditionFormulas
	{
		/// <summary>
		/// Saved as its integer value in the formula column: None is 0, and the rest count up from
		/// Confusion as 1 to Power as 11. Reordering or inserting members therefore changes what
		/// stored rows mean.
		/// </summary>
		public enum Formulas
		{
			None = 0,
			Confusion,
			Treason,
			Enemy,
			Doubt,
			Liability,
			NonExistence,
			Danger,
			Emergency,
			Normal,
			Affluence,
			Power
		}
	}

	/// <summary>A written condition of a post: its formula and the steps as written.</summary>
	public class ConditionWriteup
	{
		public long ConditionWriteupID { get; internal set; }
		public string Name { get; set; } = "";
		public Post ParentPost { get; set; }
		public ConditionFormulas.Formulas Formula { get; set; }
		public DateTime WriteupDate { get; set; } = DateTime.Today;
		public string Steps { get; set; } = "";
		public DataProvider myDataProvider { get; set; }

		public void Save(User user)
		{
			DataProvider provider = myDataProvider ?? user.myDataProvider;
			// INSERT uses @p0 to @p4 and UPDATE adds @p5 as the key; ParentPost must be set.
			object[] values = { ParentPost.PostID, Name, (int)Formula, WriteupDate, Steps, ConditionWriteupID };
			// An ID of 0 marks an unsaved write-up; the returned id makes later saves update the
			// same row.
			if (ConditionWriteupID == 0)
				ConditionWriteupID = Convert.ToInt64(provider.ExecuteScalar("INSERT INTO condition_writeups (post_id, name, formula, writeup_date, steps) VALUES (@p0, @p1, @p2, @p3, @p4) RETURNING condition_writeup_id", values));
			else
				provider.ExecuteNonQuery("UPDATE condition_writeups SET post_id = @p0, name = @p1, formula = @p2, writeup_date = @p3, steps = @p4 WHERE condition_writeup_id = @p5", values);
		}
	}

	public class ConditionWriteups : CollectionBase
	{
		public DataProvider myDataProvider { get; set; }

		/// <summary>Loads the post's condition write-ups dated from start to end, newest first.</summary>
		public void Load(User user, Post post, DateTime start, DateTime end)
		{
			DataProvider provider = myDataProvider ?? user.myDataProvider;
			Clear();
			if (post == null) return;
			// BETWEEN includes both ends, so a write-up dated exactly on start or end is loaded.
			foreach (DataRow row in provider.GetDataTable("SELECT * FROM condition_writeups WHERE post_id = @p0 AND writeup_date BETWEEN @p1 AND @p2 ORDER BY writeup_date DESC", post.PostID, start, end).Rows)
				List.Add(new ConditionWriteup { ConditionWriteupID = Convert.ToInt64(row["condition_writeup_id"]), Name = (string)row["name"], ParentPost = post,
					Formula = (ConditionFormulas.Formulas)Convert.ToInt32(row["formula"]), WriteupDate = (DateTime)row["writeup_date"], Steps = (string)row["steps"], myDataProvider = provider });
		}
	}
}
