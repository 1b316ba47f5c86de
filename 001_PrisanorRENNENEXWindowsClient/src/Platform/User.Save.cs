/*
 * Administers users of an account: creating, renaming, changing the passphrase, activating and
 * deleting. Passphrases are stored only as the output of HashPassphrase. Each method writes
 * straight to the database through the user's data provider.
 */
using System;
using System.Data;

namespace Prisanor.RENNENEX.Platform
{
	public partial class User
	{
		/// <summary>Adds a user with the name and passphrase to the administrator's account.</summary>
		public static User Create(User administrator, string userName, string passphrase)
		{
			User user = new User();
			user.myDataProvider = administrator.myDataProvider;
			// The new user shares the administrator's provider and account object.
			user.ParentAccount = administrator.ParentAccount;
			// RETURNING * brings back the stored row, including columns filled by the database.
			// Fill then sets UserID and the other fields from it. The name is trimmed and the
			// language is copied from the administrator.
			DataTable table = user.myDataProvider.GetDataTable("INSERT INTO users (account_id, user_name, passphrase_hash, language) VALUES (@p0, @p1, @p2, @p3) RETURNING *",
				administrator.AccountID, userName.Trim(), HashPassphrase(passphrase), administrator.Language);
			user.Fill(table.Rows[0]);
			return user;
		}

		/// <summary>Renames the user; a non-empty passphrase replaces the stored one.</summary>
		public void Save(string userName, string passphrase)
		{
			// The trimmed name is kept in memory as well as written.
			UserName = userName.Trim();
			myDataProvider.ExecuteNonQuery("UPDATE users SET user_name = @p0 WHERE user_id = @p1", UserName, UserID);
			// A null or empty passphrase leaves the stored hash unchanged.
			if (!string.IsNullOrEmpty(passphrase))
				myDataProvider.ExecuteNonQuery("UPDATE users SET passphrase_hash = @p0 WHERE user_id = @p1", HashPassphrase(passphrase), UserID);
		}

		public void SetActive(bool isActive)
		{
			myDataProvider.ExecuteNonQuery("UPDATE users SET is_active = @p0 WHERE user_id = @p1", isActive, UserID);
		}

		public void Delete()
		{
			myDataProvider.ExecuteNonQuery("DELETE FROM users WHERE user_id = @p0", UserID);
		}
	}
}
