/*
 * Builds Employee objects from joined employee rows and loads them into Employees, either by
 * company or by linked user. Every load goes through Fill with SelectSql, which ends in WHERE so
 * the caller can append its condition. SelectSql also adds the company name that Employee.FromRow
 * reads.
 */
using System;
using System.Collections;
using System.Data;
using Prisanor.RENNENEX.Common;
using Prisanor.RENNENEX.DataAccess;

namespace Prisanor.RENNENEX.Platform
{
	public partial class Employee
	{
		public long EmployeeID { get; private set; }
		public long CompanyID { get; private set; }
		public string EmployeeName { get; private set; } = "";
		internal string CompanyName { get; private set; } = "";

		/// <summary>
		/// The row must have employee_id, company_id, employee_name and company_name, which the
		/// battle-plan and posting queries also supply.
		/// </summary>
		internal static Employee FromRow(DataRow row)
		{
			Employee employee = new Employee();
			employee.EmployeeID = Convert.ToInt64(row["employee_id"]);
			employee.CompanyID = Convert.ToInt64(row["company_id"]);
			employee.EmployeeName = (string)row["employee_name"];
			employee.CompanyName = (string)row["company_name"];
			return employee;
		}
	}

	public class Employees : CollectionBase
	{
		private const string SelectSql = "SELECT e.*, c.name AS company_name FROM employees e JOIN companies c ON c.company_id = e.company_id WHERE ";

		public Employee this[int index]
		{
			get { return (Employee)List[index]; }
		}

		public void Add(Employee employee)
		{
			List.Add(employee);
		}

		/// <summary>Loads the company's employees that the filter keeps.</summary>
		public void GetByCompany(User user, Company company, ProjectConstants.ShowFilterType filter)
		{
			// The company's provider is preferred, falling back to the user's.
			Fill(company.myDataProvider ?? user.myDataProvider, SelectSql + "e.company_id = @p0" + ProjectConstants.FilterSql(filter, "e.is_active"), company.CompanyID);
		}

		/// <summary>Loads the active employees linked to the target user.</summary>
		public void LoadByUser(User requestingUser, User targetUser)
		{
			// The c.account_id condition restricts the result to employees of the requesting
			// user's account.
			Fill(requestingUser.myDataProvider, SelectSql + "e.user_id = @p0 AND e.is_active AND c.account_id = @p1", targetUser.UserID, requestingUser.AccountID);
		}

		public Employee Find(string employeeName)
		{
			// Names are not unique here; the first match in employee_name order wins.
			foreach (Employee employee in List)
				if (employee.EmployeeName == employeeName) return employee;
			return null;
		}

		public Employee FindByCompanyName(string companyName)
		{
			foreach (Employee employee in List)
				if (employee.CompanyName == companyName) return employee;
			return null;
		}

		private void Fill(DataProvider provider, string sql, params object[] values)
		{
			DataTable table = provider.GetDataTable(sql + " ORDER BY e.employee_name", values);
			// Clearing after the query keeps the old list if the query fails.
			Clear();
			foreach (DataRow row in table.Rows) List.Add(Employee.FromRow(row));
		}
	}
}
