// Stand-in for the Janus Windows Forms control suite (Janus.Windows.CalendarCombo): a date combo on DateTimePicker
// whose drop-down is the stand-in's month view (Schedule.Calendar).
using System;
using System.Windows.Forms;

namespace Janus.Windows.CalendarCombo
{
	public enum Office2007ColorScheme { Blue, Custom }
	public enum VisualStyle { Office2007 }
	public enum DatePortion { Day, Month, Year }

	public class DropDownCalendar : Schedule.Calendar
	{
		public Office2007ColorScheme Office2007ColorScheme { get; set; }
		public VisualStyle VisualStyle { get; set; }
	}

	public class CalendarCombo : DateTimePicker
	{
		bool mIsNull;
		readonly ToolStripDropDown mDropDown = new ToolStripDropDown();

		public CalendarCombo()
		{
			DropDownCalendar = new DropDownCalendar();
			Format = DateTimePickerFormat.Short;
			mDropDown.Items.Add(new ToolStripControlHost(DropDownCalendar));
			DropDownCalendar.DateSelected += (s, e) => { mDropDown.Close(); Value = DropDownCalendar.Value; };
		}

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

		// The drop-down button opens the stand-in's own month view instead of Mono's MonthCalendar.
		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (e.X < Width - SystemInformation.VerticalScrollBarWidth - 2) { base.OnMouseDown(e); return; }
			DropDownCalendar.Value = base.Value;
			mDropDown.Show(this, 0, Height);
		}

		void ShowNull(bool isNull)
		{
			mIsNull = isNull;
			Format = isNull ? DateTimePickerFormat.Custom : DateTimePickerFormat.Short;
			CustomFormat = isNull ? " " : null;
		}
	}
}
