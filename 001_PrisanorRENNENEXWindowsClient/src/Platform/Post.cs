/*
 * Maps posts to Post objects, loads a company's active posts into Posts, and records employee
 * postings in PostedEmployees. A Post carries its provider so its postings can load on first
 * access. The postings are read once, ordered by assignment date, and then answer whether staffing
 * changed within a date range.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Prisanor.RENNENEX.DataAccess;

namespace Prisanor.RENNENEX.Platform
{
	public partial class Post
	{
		/// <summary>
		/// Null until the first PostedEmployees access.
		/// </summary>
		private PostedEmployees mPostedEmployees;

		public long PostID { get; private set; }
		public long CompanyID { get; private set; }
		public string Title { get; private set; } = "";
		public DataProvider myDataProvider { get; set; }

		/// <summary>The employees posted here over time, loaded on first use.</summary>
		public PostedEmployees PostedEmployees
		{
			get
			{
				if (mPostedEmployees == null)
				{
					mPostedEmployees = new PostedEmployees();
					// A post without an id or provider keeps an empty, cached list.
					if (PostID > 0 && myDataProvider != null) mPostedEmployees.Load(myDataProvider, PostID);
				}
				return mPostedEmployees;
			}
		}

		/// <summary>The post of the id, or null.</summary>
		internal static Post Load(DataProvider provider, long postID)
		{
			DataTable table = provider.GetDataTable("SELECT * FROM posts WHERE post_id = @p0", postID);
			// Exactly one row yields a Post; no row yields null.
			return table.Rows.Count == 1 ? FromRow(table.Rows[0], provider) : null;
		}

		internal static Post FromRow(DataRow row, DataProvider provider)
		{
			Post post = new Post();
			post.PostID = Convert.ToInt64(row["post_id"]);
			post.CompanyID = Convert.ToInt64(row["company_id"]);
			post.Title = (string)row["title"];
			post.myDataProvider = provider;
			return post;
		}
	}

	public class Posts : CollectionBase
	{
		public DataProvider myDataProvider { get; set; }

		/// <summary>Loads the company's active posts; with an employee, only those the employee now holds.</summary>
		public void GetByCompanyEmployee(User user, Company company, Employee employee)
		{
			DataProvider provider = myDataProvider ?? user.myDataProvider;
			string sql = "SELECT * FROM posts p WHERE p.company_id = @p0 AND p.is_active";
			// An employee holds a post now when assigned at or before now() and removed after it.
			if (employee != null) sql += " AND EXISTS (SELECT 1 FROM posted_employees pe WHERE pe.post_id = p.post_id AND pe.employee_id = @p1 AND pe.date_assigned <= now() AND pe.date_removed > now())";
			// With no employee, @p1 is passed as 0 and the query does not reference it.
			DataTable table = provider.GetDataTable(sql + " ORDER BY p.title", company.CompanyID, employee == null ? 0 : employee.EmployeeID);
			Clear();
			foreach (DataRow row in table.Rows) List.Add(Post.FromRow(row, provider));
		}
	}

	/// <summary>One posting of an employee to a post; DateRemoved is SQL_SERVER_MAXIMUM_DATE while still posted.</summary>
	public class PostedEmployee
	{
		public DateTime DateAssigned { get; internal set; }
		public DateTime DateRemoved { get; internal set; }
		public Employee Employee { get; internal set; }
	}

	public class PostedEmployees : IEnumerable
	{
		private List<PostedEmployee> mList = new List<PostedEmployee>();

		public IEnumerator GetEnumerator()
		{
			return mList.GetEnumerator();
		}

		/// <summary>True when an employee was posted or removed within (start, end].</summary>
		public bool WasEmployeeChangedDuringDateRange(DateTime start, DateTime end)
		{
			foreach (PostedEmployee pe in mList)
				if ((pe.DateAssigned > start && pe.DateAssigned <= end) || (pe.DateRemoved > start && pe.DateRemoved <= end)) return true;
			return false;
		}

		internal void Load(DataProvider provider, long postID)
		{
			// Appends to the list; the getter calls this once, on a fresh instance.
			foreach (DataRow row in provider.GetDataTable("SELECT pe.date_assigned, pe.date_removed, e.*, c.name AS company_name FROM posted_employees pe JOIN employees e ON e.employee_id = pe.employee_id JOIN companies c ON c.company_id = e.company_id WHERE pe.post_id = @p0 ORDER BY pe.date_assigned", postID).Rows)
				mList.Add(new PostedEmployee { DateAssigned = (DateTime)row["date_assigned"], DateRemoved = (DateTime)row["date_removed"], Employee = Employee.FromRow(row) });
		}
	}
}
