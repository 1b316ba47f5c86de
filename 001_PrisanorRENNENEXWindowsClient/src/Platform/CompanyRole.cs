/*
 * Represents a user's role per company and loads or saves those rows in company_roles.
 * CompanyRoles.GetAllRoles reads the target user's roles through the signed-in user's provider and
 * hands that provider to each role, which Save then uses.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Prisanor.RENNENEX.Common;
using Prisanor.RENNENEX.DataAccess;

namespace Prisanor.RENNENEX.Platform
{
	/// <summary>A user's role in one company.</summary>
	public class CompanyRole
	{
		public CompanyRole(long userID, long companyID, string companyName, ProjectConstants.Roles role, bool viewsPrivateStats)
		{
			UserID = userID;
			CompanyID = companyID;
			CompanyName = companyName;
			RoleID = role;
			ViewsPrivateStats = viewsPrivateStats;
		}

		public long UserID { get; private set; }
		public long CompanyID { get; private set; }
		public string CompanyName { get; private set; }
		public ProjectConstants.Roles RoleID { get; set; }
		public bool ViewsPrivateStats { get; set; }
		public DataProvider myDataProvider { get; set; }

		/// <summary>
		/// The upsert on (user_id, company_id) either adds a new role or overwrites role_id and
		/// views_private_stats of the existing one, so saving twice leaves one row.
		/// </summary>
		public void Save(User user)
		{
			(myDataProvider ?? user.myDataProvider).ExecuteNonQuery("INSERT INTO company_roles (user_id, company_id, role_id, views_private_stats) VALUES (@p0, @p1, @p2, @p3) ON CONFLICT (user_id, company_id) DO UPDATE SET role_id = EXCLUDED.role_id, views_private_stats = EXCLUDED.views_private_stats",
				UserID, CompanyID, (int)RoleID, ViewsPrivateStats);
		}
	}

	public class CompanyRoles : CollectionBase
	{
		/// <summary>Loads the user's roles in the given companies.</summary>
		public void GetAllRoles(User signedInUser, User user, Companies companies)
		{
			// The company ids go to ANY(@p1) as one array parameter; with no companies the array
			// is empty and no roles load.
			List<long> ids = new List<long>();
			foreach (Company company in companies) ids.Add(company.CompanyID);
			Clear();
			foreach (DataRow row in signedInUser.myDataProvider.GetDataTable("SELECT r.*, c.name FROM company_roles r JOIN companies c ON c.company_id = r.company_id WHERE r.user_id = @p0 AND r.company_id = ANY(@p1) ORDER BY c.name", user.UserID, ids.ToArray()).Rows)
			{
				CompanyRole role = new CompanyRole(user.UserID, Convert.ToInt64(row["company_id"]), (string)row["name"], (ProjectConstants.Roles)Convert.ToInt32(row["role_id"]), (bool)row["views_private_stats"]);
				role.myDataProvider = signedInUser.myDataProvider;
				List.Add(role);
			}
		}

		public CompanyRole Find(long userID, long companyID)
		{
			foreach (CompanyRole role in List)
				if (role.UserID == userID && role.CompanyID == companyID) return role;
			return null;
		}

		public void Add(CompanyRole role)
		{
			// Adds without checking for an existing role of the same user and company.
			List.Add(role);
		}

		/// <summary>Drops the roles held for a (deleted) company.</summary>
		public void RemoveRoleForCompany(long companyID)
		{
			// Walking backwards keeps the indexes of unvisited items valid while RemoveAt shifts
			// later ones down.
			for (int i = Count - 1; i >= 0; i--)
				if (((CompanyRole)List[i]).CompanyID == companyID) RemoveAt(i);
		}
	}
}
