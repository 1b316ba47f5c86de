using System;
using Prisanor.RENNENEX.Platform;

namespace Prisanor.RENNENEX.Common
{
	public static class EventLog
	{
		/// <summary>Writes the exception as a row of the event log through the user's data provider; never throws.</summary>
		public static void SaveExceptionEntry(Exception ex, string module, string method, User user)
		{
			if (ex == null || user == null || user.myDataProvider == null) return;
			try
			{
				user.myDataProvider.ExecuteNonQuery("INSERT INTO event_log (account_id, user_id, module, method, message, details) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)",
					user.AccountID > 0 ? (object)user.AccountID : null, user.UserID > 0 ? (object)user.UserID : null, module, method, ex.Message, ex.ToString());
			}
			catch (Exception)
			{
			}
		}
	}
}
