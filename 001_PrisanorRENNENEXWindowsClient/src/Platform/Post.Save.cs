using System;
using Prisanor.RENNENEX.DataAccess;

namespace Prisanor.RENNENEX.Platform
{
	public partial class Post
	{
		/// <summary>The employee posted here now, or null.</summary>
		public Employee CurrentEmployee
		{
			get
			{
				foreach (PostedEmployee pe in PostedEmployees)
					if (pe.DateAssigned <= DateTime.Now && pe.DateRemoved > DateTime.Now) return pe.Employee;
				return null;
			}
		}

		/// <summary>
		/// Stores the post under the title in the company (a new one, PostID 0, is inserted). When the employee is not
		/// the one posted now, the current posting ends now and the employee (if any) is posted from now on.
		/// </summary>
		public void Save(User user, long companyID, string title, Employee employee)
		{
			DataProvider provider = myDataProvider = myDataProvider ?? user.myDataProvider;
			CompanyID = companyID;
			Title = title;
			if (PostID == 0)
				PostID = Convert.ToInt64(provider.ExecuteScalar("INSERT INTO posts (company_id, title) VALUES (@p0, @p1) RETURNING post_id", companyID, title));
			else
				provider.ExecuteNonQuery("UPDATE posts SET title = @p0 WHERE post_id = @p1", title, PostID);
			Employee current = CurrentEmployee;
			if ((current == null ? 0 : current.EmployeeID) == (employee == null ? 0 : employee.EmployeeID)) return;
			DateTime now = DateTime.Now;
			provider.ExecuteNonQuery("UPDATE posted_employees SET date_removed = @p0 WHERE post_id = @p1 AND date_removed > @p0", now, PostID);
			if (employee != null)
				provider.ExecuteNonQuery("INSERT INTO posted_employees (post_id, employee_id, date_assigned) VALUES (@p0, @p1, @p2)", PostID, employee.EmployeeID, now);
			mPostedEmployees = null;
		}

		public void Delete(User user)
		{
			(myDataProvider ?? user.myDataProvider).ExecuteNonQuery("DELETE FROM posts WHERE post_id = @p0", PostID);
		}
	}
}
