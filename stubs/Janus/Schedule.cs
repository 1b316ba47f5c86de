// Stand-in for the Janus Windows Forms control suite (Janus.Windows.Schedule): a month calendar.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Janus.Windows.Schedule
{
	/// <summary>A month of days drawn by the control itself (Mono's MonthCalendar draws no day numbers here): the
	/// title's arrows page the month, bolded dates show in bold, a click on a day sets Value and raises DateSelected.</summary>
	public class Calendar : Control
	{
		DateTime mFirstMonth, mValue = DateTime.Today;
		DateTime[] mBolded = new DateTime[0];

		public Calendar() { Size = new Size(224, 160); BackColor = SystemColors.Window; FirstMonth = mValue; }
		public int MaxSelectionCount { get; set; }
		public DateTime[] BoldedDates { get { return mBolded; } set { mBolded = value ?? new DateTime[0]; Invalidate(); } }
		public DateTime Value { get { return mValue; } set { mValue = value.Date; FirstMonth = value; } }
		public event EventHandler DateSelected;

		public DateTime FirstMonth
		{
			get { return mFirstMonth; }
			set { mFirstMonth = new DateTime(value.Year, value.Month, 1); Invalidate(); }
		}

		// Row 0 is the title, row 1 the day names, rows 2-7 the six weeks from the Sunday on or before the 1st.
		DateTime Day(int row, int col) { return mFirstMonth.AddDays((row - 2) * 7 + col - (int)mFirstMonth.DayOfWeek); }
		Rectangle Cell(int row, int col) { return new Rectangle(col * Width / 7, row * Height / 8, Width / 7, Height / 8); }

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			e.Graphics.FillRectangle(SystemBrushes.ActiveCaption, 0, 0, Width, Height / 8);
			TextRenderer.DrawText(e.Graphics, mFirstMonth.ToString("MMMM yyyy"), Font, new Rectangle(0, 0, Width, Height / 8), SystemColors.ActiveCaptionText);
			TextRenderer.DrawText(e.Graphics, "<", Font, Cell(0, 0), SystemColors.ActiveCaptionText);
			TextRenderer.DrawText(e.Graphics, ">", Font, Cell(0, 6), SystemColors.ActiveCaptionText);
			using (Font bold = new Font(Font, FontStyle.Bold))
				for (int row = 1; row < 8; row++)
					for (int col = 0; col < 7; col++)
					{
						DateTime day = Day(row, col);
						bool selected = row > 1 && day == mValue;
						if (selected) e.Graphics.FillRectangle(SystemBrushes.Highlight, Cell(row, col));
						TextRenderer.DrawText(e.Graphics, row == 1 ? day.ToString("ddd") : day.Day.ToString(), row > 1 && mBolded.Any(d => d.Date == day) ? bold : Font, Cell(row, col),
							selected ? SystemColors.HighlightText : row > 1 && day.Month == mFirstMonth.Month ? ForeColor : SystemColors.GrayText);
					}
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			int row = e.Y * 8 / Height, col = e.X * 7 / Width;
			if (row == 0 && (col == 0 || col == 6)) FirstMonth = mFirstMonth.AddMonths(col == 0 ? -1 : 1);
			if (row < 2) return;
			Value = Day(row, col);
			DateSelected?.Invoke(this, EventArgs.Empty);
		}
	}
}
