/*
 * Represents a user and its sign-in. SignIn finds an active user of an active account by name,
 * case-insensitively, and checks the passphrase against a stored PBKDF2 string. On success it
 * fills the user and loads its account, companies, roles and employees in that order. Passphrases
 * are saved as "iterations:salt:hash" and verified by re-deriving with the stored salt and
 * iteration count. Users lists an account's users, each sharing the requesting user's provider and
 * account.
 */
using System;
using System.Collections;
using System.Data;
using System.Security.Cryptography;
using Prisanor.RENNENEX.Common;
using Prisanor.RENNENEX.DataAccess;

namespace Prisanor.RENNENEX.Platform
{
	/// <summary>A user of an account. A user whose UserID is 0 is nobody (not signed in).</summary>
	public partial class User
	{
		/// <summary>
		/// Used only for new hashes. Verification reads the count stored in each hash string.
		/// </summary>
		private const int HashIterations = 10000;

		/// <summary>
		/// The collections exist from the start, so a user that is not signed in never has null
		/// lists.
		/// </summary>
		public User()
		{
			Companies = new Companies();
			CompanyRoles = new CompanyRoles();
			Employees = new Employees();
			UserViewSettings = new UserViewSettings(this);
		}

		public long UserID { get; private set; }
		public long AccountID { get; private set; }
		public string UserName { get; private set; } = "";
		public long Language { get; set; } = 1;
		public Account ParentAccount { get; internal set; }
		public Companies Companies { get; private set; }
		public CompanyRoles CompanyRoles { get; private set; }
		public Employees Employees { get; private set; }
		public UserViewSettings UserViewSettings { get; private set; }
		public DataProvider myDataProvider { get; set; }
		/// <summary>
		/// Set only by Fill, from is_account_admin.
		/// </summary>
		private bool mIsAccountAdmin;

		public bool IsAccountAdmin()
		{
			return mIsAccountAdmin;
		}

		public bool IsCompanyAdmin(Company company)
		{
			// Returns false for a null company or when no role of that company is Administrator.
			foreach (CompanyRole role in CompanyRoles)
				if (company != null && role.CompanyID == company.CompanyID && role.RoleID == ProjectConstants.Roles.Administrator) return true;
			return false;
		}

		/// <summary>
		/// Checks the user name and passphrase against the database. Returns the signed-in user with its
		/// account, companies, company roles and employees loaded, or a user whose UserID is 0 when refused.
		/// </summary>
		public static User SignIn(DataProvider dataProvider, string userName, string passphrase)
		{
			User user = new User();
			user.myDataProvider = dataProvider;
			// The name match ignores case, and a null name becomes "". Both the user and the
			// account must be active.
			DataTable table = dataProvider.GetDataTable("SELECT u.* FROM users u JOIN accounts a ON a.account_id = u.account_id WHERE lower(u.user_name) = lower(@p0) AND u.is_active AND a.is_active", (userName ?? "").Trim());
			// Exactly one row is required. No match, or several names differing only in case,
			// refuse the sign-in. A refused user keeps the provider but has UserID 0.
			if (table.Rows.Count != 1 || !VerifyPassphrase(passphrase, (string)table.Rows[0]["passphrase_hash"])) return user;
			user.Fill(table.Rows[0]);
			// Companies are loaded before roles, because GetAllRoles is given them.
			user.ParentAccount = new Account(user.AccountID);
			user.Companies.myDataProvider = dataProvider;
			user.Companies.LoadForUser(user);
			user.CompanyRoles.GetAllRoles(user, user, user.Companies);
			user.Employees.LoadByUser(user, user);
			return user;
		}

		/// <summary>Stores the new passphrase (hashed) when the old one matches; false when it does not.</summary>
		public bool ChangePassphrase(string oldPassphrase, string newPassphrase)
		{
			// Refuses a user that is not signed in, and an empty new passphrase.
			if (UserID == 0 || string.IsNullOrEmpty(newPassphrase)) return false;
			// Null when no row is found or the column is NULL, and the method then returns false.
			string hash = myDataProvider.ExecuteScalar("SELECT passphrase_hash FROM users WHERE user_id = @p0", UserID) as string;
			if (hash == null || !VerifyPassphrase(oldPassphrase, hash)) return false;
			// True only when exactly one row was updated.
			return myDataProvider.ExecuteNonQuery("UPDATE users SET passphrase_hash = @p0 WHERE user_id = @p1", HashPassphrase(newPassphrase), UserID) == 1;
		}

		/// <summary>PBKDF2 (SHA-256) of the passphrase with a new random salt, as "iterations:salt:hash" in Base64.</summary>
		internal static string HashPassphrase(string passphrase)
		{
			byte[] salt = new byte[16];
			using (RandomNumberGenerator rng = RandomNumberGenerator.Create()) rng.GetBytes(salt);
			// Produces three parts. The 16-byte salt gives 24 Base64 characters and the 32-byte
			// key gives 44, for example "10000:<24 chars>:<44 chars>".
			return HashIterations + ":" + Convert.ToBase64String(salt) + ":" + Convert.ToBase64String(Derive(passphrase, salt, HashIterations));
		}

		private static bool VerifyPassphrase(string passphrase, string stored)
		{
			string[] parts = stored.Split(':');
			// A stored value that does not have exactly three parts, or a null passphrase,
			// refuses. Invalid Base64 or a non-numeric count throws a FormatException instead.
			if (parts.Length != 3 || passphrase == null) return false;
			byte[] expected = Convert.FromBase64String(parts[2]);
			byte[] actual = Derive(passphrase, Convert.FromBase64String(parts[1]), int.Parse(parts[0]));
			// A length difference is folded into diff. The loop has no early exit, so it runs over
			// every byte whatever the position of the first mismatch.
			int diff = expected.Length ^ actual.Length;
			for (int i = 0; i < expected.Length && i < actual.Length; i++) diff |= expected[i] ^ actual[i];
			return diff == 0;
		}

		private static byte[] Derive(string passphrase, byte[] salt, int iterations)
		{
			// SHA-256 PBKDF2, taking 32 bytes.
			using (Rfc2898DeriveBytes kdf = new Rfc2898DeriveBytes(passphrase, salt, iterations, HashAlgorithmName.SHA256)) return kdf.GetBytes(32);
		}

		/// <summary>
		/// Sets only the row's columns. The provider and ParentAccount are left to the caller.
		/// </summary>
		internal void Fill(DataRow row)
		{
			UserID = Convert.ToInt64(row["user_id"]);
			AccountID = Convert.ToInt64(row["account_id"]);
			UserName = (string)row["user_name"];
			Language = Convert.ToInt64(row["language"]);
			mIsAccountAdmin = (bool)row["is_account_admin"];
		}
	}

	/// <summary>The users of an account.</summary>
	public class Users : CollectionBase
	{
		public void GetByAccountID(User requestingUser, long accountID, ProjectConstants.ShowFilterType filter)
		{
			Clear();
			// FilterSql appends a condition on is_active for the chosen filter. Each listed user
			// shares the requesting user's provider and account.
			foreach (DataRow row in requestingUser.myDataProvider.GetDataTable("SELECT * FROM users WHERE account_id = @p0" + ProjectConstants.FilterSql(filter, "is_active") + " ORDER BY user_name", accountID).Rows)
			{
				User user = new User();
				user.Fill(row);
				user.myDataProvider = requestingUser.myDataProvider;
				user.ParentAccount = requestingUser.ParentAccount;
				List.Add(user);
			}
		}
	}
}
