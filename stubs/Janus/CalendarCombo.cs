// Stand-in for the Janus Windows Forms control suite (Janus.Windows.CalendarCombo): a date combo on DateTimePicker.
using System;
using System.Windows.Forms;

namespace Janus.Windows.CalendarCombo
{
	public enum Office2007ColorScheme { Blue, Custom }
	public enum VisualStyle { Office2007 }
	public enum DatePortion { Day, Month, Year }

	public class DropDownCalendar
	{
		public string Name { get; set; }
		public DateTime[] BoldedDates { get; set; }
		public Office2007ColorScheme Office2007ColorScheme { get; set; }
		public VisualStyle VisualStyle { get; set; }
	}

	public class CalendarCombo : DateTimePicker
	{
		bool mIsNull;
		public CalendarCombo() { DropDownCalendar = new DropDownCalendar(); Format = DateTimePickerFormat.Short; }
		public DropDownCalendar DropDownCalendar { get; private set; }
		public string TodayButtonText { get; set; }
		public DatePortion ActiveDatePortion { get; set; }
		public Office2007ColorScheme Office2007ColorScheme { get; set; }
		public VisualStyle VisualStyle { get; set; }
		public Common.VisualStyleManager VisualStyleManager { get; set; }
		public object NullValue { get; set; }

		// A Value equal to NullValue shows an empty box and may lie outside MinDate/MaxDate.
		public new DateTime Value
		{
			get { return mIsNull ? (DateTime)NullValue : base.Value; }
			set
			{
				bool wasNull = mIsNull;
				if (Equals(value, NullValue)) { ShowNull(true); if (!wasNull) base.OnValueChanged(EventArgs.Empty); }
				else { ShowNull(false); base.Value = value; }
			}
		}

		protected override void OnValueChanged(EventArgs e) { ShowNull(false); base.OnValueChanged(e); }

		void ShowNull(bool isNull)
		{
			mIsNull = isNull;
			Format = isNull ? DateTimePickerFormat.Custom : DateTimePickerFormat.Short;
			CustomFormat = isNull ? " " : null;
		}
	}
}
