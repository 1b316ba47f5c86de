/*
 * Maps the companies table to Company objects and the Companies collection, and keeps the user's
 * cached company lists in step with inserts and deletes. Every query uses the object's own
 * DataProvider or, when that is null, the provider of the User passed in. Queries are limited to
 * the user's account_id. Companies.Fill builds each Company from a row and gives it the provider,
 * which the lazy Calendars getter and employee loading then use.
 */
using System;
using System.Collections;
using System.Data;
using Prisanor.RENNENEX.Common;
using Prisanor.RENNENEX.DataAccess;

namespace Prisanor.RENNENEX.Platform
{
	public class Company
	{
		/// <summary>
		/// Cached calendars; null means not yet loaded, or reset by LoadAll.
		/// </summary>
		private Calendars mCalendars;

		public long CompanyID { get; set; }
		public string Name { get; set; } = "";
		public string Address1 { get; set; } = "";
		public string Address2 { get; set; } = "";
		public string Address3 { get; set; } = "";
		public string City { get; set; } = "";
		public string StateProvince { get; set; } = "";
		public string PostalCode { get; set; } = "";
		public string Country { get; set; } = "";
		public string Phone { get; set; } = "";
		public string Phone2 { get; set; } = "";
		public string Fax { get; set; } = "";
		public string Email { get; set; } = "";
		public string Contact { get; set; } = "";
		public bool IsActive { get; set; } = true;
		public Employees Employees { get; } = new Employees();
		public DataProvider myDataProvider { get; set; }

		/// <summary>The company's calendars, loaded on first use.</summary>
		public Calendars Calendars
		{
			get
			{
				if (mCalendars == null)
				{
					mCalendars = new Calendars();
					mCalendars.myDataProvider = myDataProvider;
					// An unsaved company (ID 0) or one without a provider gets an empty, unloaded
					// Calendars, and that empty object stays cached.
					if (CompanyID > 0 && myDataProvider != null) mCalendars.Load(CompanyID);
				}
				return mCalendars;
			}
		}

		/// <summary>Reloads the company's row, its employees with the filter, and its calendars.</summary>
		public void LoadAll(User user, ProjectConstants.ShowFilterType filter)
		{
			DataTable table = Provider(user).GetDataTable("SELECT * FROM companies WHERE company_id = @p0", CompanyID);
			// The row is copied only when exactly one matches. Otherwise the fields keep their
			// values, while employees and calendars still reload.
			if (table.Rows.Count == 1) Fill(table.Rows[0]);
			Employees.GetByCompany(user, this, filter);
			// Dropping the cache makes the next Calendars access query again.
			mCalendars = null;
		}

		/// <summary>Inserts a new company into the user's account, or updates this one.</summary>
		public void Save(User user)
		{
			// Positions fix the parameter names: @p10 is the company id and @p11 the account id,
			// so the UPDATE and INSERT texts must follow this order.
			object[] values = { Name, Address1, Address2, Address3, City, StateProvince, PostalCode, Country, Phone, IsActive, CompanyID, user.AccountID, Phone2, Fax, Email, Contact };
			if (CompanyID != 0)
			{
				// Because of the account_id condition, a company of another account matches no
				// row, and a count other than 1 raises the exception.
				if (Provider(user).ExecuteNonQuery("UPDATE companies SET name = @p0, address1 = @p1, address2 = @p2, address3 = @p3, city = @p4, state_province = @p5, postal_code = @p6, country = @p7, phone = @p8, is_active = @p9, phone2 = @p12, fax = @p13, email = @p14, contact = @p15 WHERE company_id = @p10 AND account_id = @p11", values) != 1)
					throw new InvalidOperationException("Company " + CompanyID + " was not found.");
				return;
			}
			CompanyID = Convert.ToInt64(Provider(user).ExecuteScalar("INSERT INTO companies (name, address1, address2, address3, city, state_province, postal_code, country, phone, is_active, account_id, phone2, fax, email, contact) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p11, @p12, @p13, @p14, @p15) RETURNING company_id", values));
			// The new company joins the parent account's list. It also joins the user's own list
			// when it is active and the user is an account administrator. Add skips an id already
			// present.
			if (user.ParentAccount != null) user.ParentAccount.Companies.Add(this);
			if (user.IsAccountAdmin() && IsActive) user.Companies.Add(this);
		}

		public void Delete(User user)
		{
			Provider(user).ExecuteNonQuery("DELETE FROM companies WHERE company_id = @p0 AND account_id = @p1", CompanyID, user.AccountID);
			// Removal from the cached lists goes by id, so a different instance of the same
			// company is removed too.
			if (user.ParentAccount != null) user.ParentAccount.Companies.Remove(this);
			user.Companies.Remove(this);
		}

		/// <summary>True when employees, posts or statistics still belong to the company.</summary>
		public bool CompanyHasRelationships(User user)
		{
			// Any one of the three EXISTS checks makes the result true.
			return (bool)Provider(user).ExecuteScalar("SELECT EXISTS (SELECT 1 FROM employees WHERE company_id = @p0) OR EXISTS (SELECT 1 FROM posts WHERE company_id = @p0) OR EXISTS (SELECT 1 FROM statistics WHERE company_id = @p0)", CompanyID);
		}

		private DataProvider Provider(User user)
		{
			return myDataProvider ?? user.myDataProvider;
		}

		/// <summary>
		/// The direct casts expect every text column and is_active to be non-null.
		/// </summary>
		internal void Fill(DataRow row)
		{
			CompanyID = Convert.ToInt64(row["company_id"]);
			Name = (string)row["name"];
			Address1 = (string)row["address1"];
			Address2 = (string)row["address2"];
			Address3 = (string)row["address3"];
			City = (string)row["city"];
			StateProvince = (string)row["state_province"];
			PostalCode = (string)row["postal_code"];
			Country = (string)row["country"];
			Phone = (string)row["phone"];
			Phone2 = (string)row["phone2"];
			Fax = (string)row["fax"];
			Email = (string)row["email"];
			Contact = (string)row["contact"];
			IsActive = (bool)row["is_active"];
		}
	}

	public class Companies : CollectionBase
	{
		public DataProvider myDataProvider { get; set; }

		/// <summary>Loads the companies of the user's account that the filter keeps.</summary>
		public void Load(User user, ProjectConstants.ShowFilterType filter)
		{
			Fill(user, "SELECT * FROM companies WHERE account_id = @p0" + ProjectConstants.FilterSql(filter, "is_active"));
		}

		/// <summary>Loads the companies the user administers: every company of the account for an account administrator.</summary>
		public void LoadAdministrator(User user, ProjectConstants.ShowFilterType filter)
		{
			// Non-administrators see only companies where company_roles gives them the
			// Administrator role, whose number Fill passes as @p2.
			Fill(user, "SELECT * FROM companies WHERE account_id = @p0" + ProjectConstants.FilterSql(filter, "is_active")
				+ (user.IsAccountAdmin() ? "" : " AND company_id IN (SELECT company_id FROM company_roles WHERE user_id = @p1 AND role_id = @p2)"));
		}

		/// <summary>The active companies the user works in: all of the account's for an account administrator, else those the user has a role in.</summary>
		internal void LoadForUser(User user)
		{
			// Here @p1 is the user id, and a role of any kind counts.
			Fill(user, "SELECT * FROM companies WHERE account_id = @p0 AND is_active"
				+ (user.IsAccountAdmin() ? "" : " AND company_id IN (SELECT company_id FROM company_roles WHERE user_id = @p1)"));
		}

		public Company Find(long companyID)
		{
			foreach (Company company in List)
				if (company.CompanyID == companyID) return company;
			return null;
		}

		internal void Add(Company company)
		{
			// Ignores a company whose id is already in the list, so repeated adds keep one entry.
			if (Find(company.CompanyID) == null) List.Add(company);
		}

		internal void Remove(Company company)
		{
			Company found = Find(company.CompanyID);
			if (found != null) List.Remove(found);
		}

		private void Fill(User user, string sql)
		{
			DataProvider provider = myDataProvider ?? user.myDataProvider;
			// Fill always passes account id, user id and the Administrator role number as @p0 to
			// @p2, and each query uses only the ones it names. The list is cleared after the query
			// returns, so a failing query leaves the previous contents.
			DataTable table = provider.GetDataTable(sql + " ORDER BY name", user.AccountID, user.UserID, (int)ProjectConstants.Roles.Administrator);
			Clear();
			foreach (DataRow row in table.Rows)
			{
				Company company = new Company();
				company.Fill(row);
				company.myDataProvider = provider;
				List.Add(company);
			}
		}
	}
}
