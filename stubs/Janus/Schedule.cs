// Stand-in for the Janus Windows Forms control suite (Janus.Windows.Schedule): a month calendar.
using System;
using System.Windows.Forms;

namespace Janus.Windows.Schedule
{
	public class Calendar : MonthCalendar
	{
		public DateTime FirstMonth
		{
			get { DateTime d = GetDisplayRange(true).Start; return new DateTime(d.Year, d.Month, 1); }
			set { SetDate(new DateTime(value.Year, value.Month, 1)); }
		}
	}
}
