/*
 * Writes an employee to the employees table through the user's data provider: Save inserts a new
 * row or renames an existing one, and Delete removes the row by its ID.
 */
using System;

namespace Prisanor.RENNENEX.Platform
{
	public partial class Employee
	{
		/// <summary>Stores the employee under the name in the company; a new one (EmployeeID 0) is inserted.</summary>
		public void Save(User user, long companyID, string employeeName)
		{
			CompanyID = companyID;
			EmployeeName = employeeName;
			// An ID of 0 marks an unsaved employee; the insert returns the new ID, so a later Save
			// updates that row instead of inserting it again.
			if (EmployeeID == 0)
				EmployeeID = Convert.ToInt64(user.myDataProvider.ExecuteScalar("INSERT INTO employees (company_id, employee_name) VALUES (@p0, @p1) RETURNING employee_id", companyID, employeeName));
			else
				user.myDataProvider.ExecuteNonQuery("UPDATE employees SET employee_name = @p0 WHERE employee_id = @p1", employeeName, EmployeeID);
		}

		public void Delete(User user)
		{
			user.myDataProvider.ExecuteNonQuery("DELETE FROM employees WHERE employee_id = @p0", EmployeeID);
		}
	}
}
