using System;

namespace Prisanor.RENNENEX.Platform
{
	/// <summary>An entry of a statistic's changes log: what changed on a date, with the statistic, post and employee it concerns.</summary>
	public class Note
	{
		public DateTime NoteDate { get; set; }
		public long StatisticID { get; set; }
		public long PostID { get; set; }
		public long EmployeeID { get; set; }
		public string StatisticName { get; set; } = "";
		public string PostTitle { get; set; } = "";
		public string EmployeeName { get; set; } = "";
		public string Text { get; set; } = "";
	}
}
