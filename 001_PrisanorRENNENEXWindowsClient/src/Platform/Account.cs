namespace Prisanor.RENNENEX.Platform
{
	/// <summary>The account a user belongs to, with its users and companies as last loaded.</summary>
	public class Account
	{
		public Account(long accountID)
		{
			AccountID = accountID;
		}

		public long AccountID { get; private set; }
		public Users Users { get; } = new Users();
		public Companies Companies { get; } = new Companies();
	}
}
