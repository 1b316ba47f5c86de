using System.Collections.Generic;
using System.Data;

namespace Prisanor.RENNENEX.Platform
{
	public partial class User
	{
		/// <summary>Stores the Employees list as this user's employee links within the requesting user's account.</summary>
		public void SaveEmployeeLinks(User requestingUser)
		{
			List<long> ids = new List<long>();
			foreach (Employee employee in Employees)
				if (employee != null) ids.Add(employee.EmployeeID);
			requestingUser.myDataProvider.ExecuteNonQuery("UPDATE employees SET user_id = CASE WHEN employee_id = ANY(@p1) THEN @p0 END WHERE (user_id = @p0 OR employee_id = ANY(@p1)) AND company_id IN (SELECT company_id FROM companies WHERE account_id = @p2)",
				UserID, ids.ToArray(), requestingUser.AccountID);
		}

		/// <summary>The event log entries of this user's account, newest first.</summary>
		public DataTable LoadEventLog()
		{
			return myDataProvider.GetDataTable("SELECT l.logged_at AS \"LoggedAt\", coalesce(u.user_name, '') AS \"UserName\", l.module AS \"Module\", l.method AS \"Method\", l.message AS \"Message\", l.details AS \"Details\" FROM event_log l LEFT JOIN users u ON u.user_id = l.user_id WHERE l.account_id = @p0 ORDER BY l.log_id DESC",
				AccountID);
		}
	}
}
