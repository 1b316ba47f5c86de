/*
 * Loads the data behind one graph tile and carries out the commands of its context menu.
 * LoadGraphData works out the period ends, fills the four per-member sets of values, points,
 * dates, notes and scales that drawing reads, and loads the changes log. Scale commands store
 * per-user scales keyed by statistic and period, and later loads pick these up. Render draws onto
 * a bitmap; for print it swaps in the print header options, and for the 7R view it swaps in the 7R
 * period fields, restoring both in finally blocks. Copy, JPEG, print and PDF output all go through
 * Render.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Prisanor.RENNENEX.Common;
using Prisanor.RENNENEX.DataAccess;
using Prisanor.RENNENEX.Localization;
using Prisanor.RENNENEX.Platform;
using PeriodScaleSetting = Prisanor.RENNENEX.Platform.Statistic.GraphScaleSetting.PeriodScaleSetting;

namespace Prisanor.RENNENEX.WindowsClient
{
	/// <summary>The employee-change marks of one posting: its x positions, name and label area.</summary>
	public struct PostedEmployeeStruct
	{
		public float floatAssignedX, floatRemovedX;
		public string strEmployee;
		public RectangleF rectText;
	}

	public partial class Graph
	{
		Helpers.Settings settings;
		Notes mChangesLog;
		Calendars mCalendars;
		long langID = 1;
		bool bDontRedrawNow, showBasePeriodIn7RGraph, showLastPeriodIn7RGraph;
		/// <summary>
		/// numOf7RPeriods, period7RBase, startDate7R and endDate7R hold the 7R settings; Swap7R
		/// exchanges each with its normal counterpart.
		/// </summary>
		int numOfPeriods, numOf7RPeriods, oldTop, oldLeft, oldWidth, oldHeight, graphCount, scaleCount, dateRowCount = 1;
		Statistic.StatPeriodType period, period7RBase, period7RGraph;
		Statistic.Stat7RPeriodType period7R;
		Statistic.GraphOrientation orientation;
		Statistic.GraphGridStyle gridStyle;
		Statistic.GraphDisplayType graphDisplayType;
		Statistic m_statistic;
		User mUser;
		StringFormat formatCenter, formatLeft, formatRight, formatVertical;
		string fontNameTitle = "Arial", fontNameHeader = "Arial", fontNameScale = "Arial", fontNameDate = "Arial", fontNameValue = "Arial";
		Color fontColorTitle = Color.DarkBlue, fontColorHeader = Color.DarkBlue, fontColorScale = Color.DarkBlue, fontColorDate = Color.DarkBlue, fontColorValue = Color.DarkBlue;
		FontStyle fontStyleTitle, fontStyleHeader, fontStyleScale, fontStyleDate, fontStyleValue;
		bool fontAutoShrinkTitle = true, fontAutoShrinkHeader = true, fontAutoShrinkScale = true, fontAutoShrinkDate = true, fontAutoShrinkValue = true;
		DateTime startDate, endDate, startDate7R, endDate7R;
		RectangleF rectBounding, rectBorder, rectTitle, rectEmployeeChangeArea, rectCompanyName0, rectCompanyName1, rectCompanyName2, rectCompanyName3,
			rectStatName0, rectStatName1, rectStatName2, rectStatName3, rectPost0, rectPost1, rectPost2, rectPost3, rectEmployee0, rectEmployee1, rectEmployee2, rectEmployee3,
			rectDiv0, rectDiv1, rectDiv2, rectDiv3, rectMulti0, rectMulti1, rectMulti2, rectMulti3;
		Font fontTitle, fontHeader, fontScales, fontDates, fontEmployeeChanges, fontValues;
		SolidBrush brushTitle, brushHeader, brushScale, brushDate, brushValue;
		Pen penBlack, penRed, penValueLine, penGrey, penEmployeeChangeLine, penBorder, penDateLine;
		PeriodScaleSetting graphScaleSettings0, graphScaleSettings1, graphScaleSettings2, graphScaleSettings3, graphScaleSettingsCombined;
		SizeF sizeStringHeader, sizeStringScale, sizeStringDate, sizeStringTitle;
		float dx, dy0, dy1, dy2, dy3, ptsBase, ptsBorder, shadowOffset;
		PostedEmployeeStruct[] postedEmployeeStruct;
		/// <summary>
		/// Index n of each set belongs to slot n of Members(). Each array has numOfPeriods + 2
		/// entries, of which LoadSeries fills the first numOfPeriods + 1.
		/// </summary>
		object[] graphY0, graphY1, graphY2, graphY3;
		PointF[] graphPoint0, graphPoint1, graphPoint2, graphPoint3;
		DateTime[] graphDate0, graphDate1, graphDate2, graphDate3;
		string[] graphNote0, graphNote1, graphNote2, graphNote3;
		/// <summary>
		/// Page cursor into mPrintGraphs for the PrintPage handler; it is set to 0 when a job
		/// starts and again when it ends.
		/// </summary>
		int mPrintIndex;
		List<Graph> mPrintGraphs;

		/// <summary>
		/// Loads from the database the values, dates and notes of the numOfPeriods + 1 periods that end with the period
		/// of EndDate (today when unset), for the statistic or each member of a combination, with their scales and the
		/// header texts; StartDate and EndDate become the first and last period ends.
		/// </summary>
		public void LoadGraphData()
		{
			// Without a statistic or with no periods nothing is loaded and the tile is not
			// invalidated.
			if (m_statistic == null || numOfPeriods <= 0) return;
			// The statistic's own provider is preferred, then the user's; dp may be null, which
			// leaves company names empty.
			DataProvider dp = m_statistic.myDataProvider ?? (mUser == null ? null : mUser.myDataProvider);
			mCalendars = new Calendars();
			mCalendars.myDataProvider = dp;
			mCalendars.Load(m_statistic.CompanyID);
			// An unset end, at or before the SQL Server minimum, means today; endDate is then
			// moved to the end of its period below.
			if (endDate <= ProjectConstants.SQL_SERVER_MINIMUM_DATE) endDate = DateTime.Today;
			// ends[numOfPeriods] is the end of the period that holds endDate, and each earlier
			// slot steps one period back. So numOfPeriods = 3 gives four ends, with the oldest at
			// index 0.
			DateTime[] ends = new DateTime[numOfPeriods + 1];
			ends[numOfPeriods] = mCalendars.ThisPeriodEndDate(endDate, period);
			for (int i = numOfPeriods - 1; i >= 0; i--) ends[i] = mCalendars.PreviousPeriodEndDate(ends[i + 1], period);
			startDate = ends[0];
			endDate = ends[numOfPeriods];
			Statistic[] stats = Members();
			comboStat0 = stats[0]; comboStat1 = stats[1]; comboStat2 = stats[2]; comboStat3 = stats[3];
			Statistic.CombinationGraphSetting c = m_statistic.CombinationGraphSettings;
			// Each combination member's ShiftLeftDays moves its dates back; any other graph gets a
			// shift of 0 for all four slots.
			int[] shift = m_statistic.GraphType == Statistic.StatGraphType.Combination ? new[] { c.CombinationGraphMember1.ShiftLeftDays, c.CombinationGraphMember2.ShiftLeftDays,
				c.CombinationGraphMember3.ShiftLeftDays, c.CombinationGraphMember4.ShiftLeftDays } : new int[4];
			// Collects every member's values so that graphScaleSettingsCombined spans all of them
			// together.
			List<object> all = new List<object>();
			for (int n = 0; n < 4; n++)
			{
				object[] y = null; PointF[] points = null; DateTime[] dates = null; string[] notes = null; PeriodScaleSetting scale = null;
				if (stats[n] != null)
				{
					LoadSeries(stats[n], shift[n], dp, ends, out y, out points, out dates, out notes, out scale);
					all.AddRange(y);
					strStatistic[n] = stats[n].Name;
					strPost[n] = stats[n].AssignedPost == null ? "" : stats[n].AssignedPost.Title;
					strEmployee[n] = stats[n].AssignedPost == null ? "" : PostedNames(stats[n].AssignedPost, endDate);
					// Convert.ToString turns a null result into an empty string.
					strCompanyName[n] = dp == null ? "" : Convert.ToString(dp.ExecuteScalar("SELECT name FROM companies WHERE company_id = @p0", stats[n].CompanyID));
				}
				// Unset members get null arrays and a null scale, which clears data left from an
				// earlier load.
				switch (n)
				{
					case 0: graphY0 = y; graphPoint0 = points; graphDate0 = dates; graphNote0 = notes; graphScaleSettings0 = scale; break;
					case 1: graphY1 = y; graphPoint1 = points; graphDate1 = dates; graphNote1 = notes; graphScaleSettings1 = scale; break;
					case 2: graphY2 = y; graphPoint2 = points; graphDate2 = dates; graphNote2 = notes; graphScaleSettings2 = scale; break;
					case 3: graphY3 = y; graphPoint3 = points; graphDate3 = dates; graphNote3 = notes; graphScaleSettings3 = scale; break;
				}
			}
			graphScaleSettingsCombined = AutoScale(all);
			mChangesLog.myDataProvider = dp;
			// The changes log covers the same span as the loaded values.
			mChangesLog.Load(m_statistic, startDate, endDate);
			Invalidate();
		}

		// The statistic itself, or the four members of a combination (null where a member is not set).
		private Statistic[] Members()
		{
			// A non-combination graph puts the statistic in slot 0 so callers can loop over four
			// slots either way.
			if (m_statistic.GraphType != Statistic.StatGraphType.Combination) return new[] { m_statistic, null, null, null };
			Statistic.CombinationGraphSetting c = m_statistic.CombinationGraphSettings;
			return new[] { c.CombinationGraphMember1.Statistic, c.CombinationGraphMember2.Statistic, c.CombinationGraphMember3.Statistic, c.CombinationGraphMember4.Statistic };
		}

		private void LoadSeries(Statistic s, int shiftLeftDays, DataProvider dp, DateTime[] ends, out object[] y, out PointF[] points, out DateTime[] dates, out string[] notes, out PeriodScaleSetting scale)
		{
			// One entry more than ends; index numOfPeriods + 1 is never filled here.
			y = new object[numOfPeriods + 2];
			points = new PointF[numOfPeriods + 2];
			dates = new DateTime[numOfPeriods + 2];
			notes = new string[numOfPeriods + 2];
			// A provider already set on the statistic is kept; only a statistic without one gets
			// dp.
			if (s.myDataProvider == null) s.myDataProvider = dp;
			for (int i = 0; i <= numOfPeriods; i++)
			{
				// With a shift, each end is moved back that many days and passed through
				// ThisPeriodEndDate for the graph's period type.
				dates[i] = shiftLeftDays == 0 ? ends[i] : mCalendars.ThisPeriodEndDate(ends[i].AddDays(-shiftLeftDays), period);
				notes[i] = "";
			}
			// Values are requested from the start of the first period through the last date.
			foreach (Entry e in s.LoadValues(mCalendars, period, mCalendars.ThisPeriodStartDate(dates[0], period), dates[numOfPeriods]))
			{
				// Entries are matched by exact date among the first numOfPeriods + 1 slots;
				// entries on any other date are dropped.
				int i = Array.IndexOf(dates, e.Date, 0, numOfPeriods + 1);
				if (i < 0) continue;
				// A null StatisticValue leaves y[i] null, which is a gap, but its note is still
				// kept.
				if (e.StatisticValue != null) y[i] = e.Value;
				notes[i] = e.Note;
			}
			// A scale the user stored wins over the computed one.
			scale = StoredScale(s) ?? AutoScale(y);
		}

		private static string PostedNames(Post post, DateTime date)
		{
			string names = "";
			foreach (PostedEmployee pe in post.PostedEmployees)
				if (pe.DateAssigned <= date && pe.DateRemoved > date) names += (names.Length > 0 ? ", " : "") + pe.Employee.EmployeeName;
			return names;
		}

		// A scale of about ten round steps around the values (0 to 10 without values).
		private PeriodScaleSetting AutoScale(IEnumerable<object> values)
		{
			decimal min = decimal.MaxValue, max = decimal.MinValue;
			foreach (object v in values)
				if (v != null) { min = Math.Min(min, Convert.ToDecimal(v)); max = Math.Max(max, Convert.ToDecimal(v)); }
			PeriodScaleSetting scale = new PeriodScaleSetting(period, 10, 0, 1, 0, 10);
			if (min > max) return scale;
			// A flat series uses its own size, at least 1, as the range, so the scale never has
			// zero height. The loops then find the power of ten whose tenfold first reaches the
			// range.
			decimal range = max > min ? max - min : Math.Max(Math.Abs(max), 1m), step = 1m;
			while (step * 10 < range) step *= 10;
			while (step > 0.0001m && step / 10 * 10 >= range) step /= 10;
			// The step becomes a fifth or a half of that power. For example, values 3 and 47 give
			// range 44 and power 10; 44 / 10 = 4.4 ≤ 5, so the step is 5, giving bottom 0, top 50
			// and 10 divisions.
			step = range / step <= 2 ? step / 5 : range / step <= 5 ? step / 2 : step;
			scale.Bottom = Math.Floor(min / step) * step;
			// Top always lies at least one step above Bottom.
			scale.Top = Math.Max(Math.Ceiling(max / step) * step, scale.Bottom + step);
			scale.VerticalDivisions = (int)((scale.Top - scale.Bottom) / step);
			return scale;
		}

		private string ScaleKey(Statistic s)
		{
			// Scales are kept per statistic and period type, so daily and weekly views store
			// separate scales.
			return s.StatisticID + "." + period;
		}

		// The user's scale for the statistic and period ("top;bottom;divisions"), or null.
		private PeriodScaleSetting StoredScale(Statistic s)
		{
			// With no user or UserID 0, scales are neither read nor saved.
			if (mUser == null || mUser.UserID == 0) return null;
			string[] p = mUser.UserViewSettings.GetSettingString(mUser.UserID, "GraphScales", ScaleKey(s), "").Split(';');
			// Any text that does not split into exactly three parts means no stored scale.
			if (p.Length != 3) return null;
			// The parts are parsed with the invariant culture that SaveScale writes with.
			PeriodScaleSetting scale = new PeriodScaleSetting(period, 0, 0, 1, 0, int.Parse(p[2], CultureInfo.InvariantCulture));
			scale.Top = decimal.Parse(p[0], CultureInfo.InvariantCulture);
			scale.Bottom = decimal.Parse(p[1], CultureInfo.InvariantCulture);
			return scale;
		}

		private void SaveScale(Statistic s, decimal top, decimal bottom, int divisions)
		{
			if (mUser == null || mUser.UserID == 0) return;
			// For example, top 50, bottom 0 and 10 divisions are stored as "50;0;10".
			mUser.UserViewSettings.SetSetting(mUser.UserID, "GraphScales", ScaleKey(s), string.Format(CultureInfo.InvariantCulture, "{0};{1};{2}", top, bottom, divisions));
			mUser.UserViewSettings.Save("GraphScales");
		}

		/// <summary>The current font shrunk by half points until the text fits the width (size: the configured size, which the current font already scales).</summary>
		private Font AutoFitFont(Graphics g, Font current, string fontName, float size, FontStyle style, string text, float maxWidth)
		{
			size = current.Size;
			Font font = new Font(fontName, size, style);
			// Shrinking stops at 2 points even if the text still does not fit; each rejected font
			// is disposed.
			while (size > 2F && g.MeasureString(text ?? "", font).Width > maxWidth)
			{
				font.Dispose();
				size -= 0.5F;
				font = new Font(fontName, size, style);
			}
			// The passed font is disposed, so the caller must replace its field with the returned
			// font.
			current.Dispose();
			return font;
		}

		/// <summary>The power of ten (up to 10,000) that the scale's values are divided by to keep labels short, and its text.</summary>
		private decimal ComputeMultiplier(PeriodScaleSetting scale, ref string strMul)
		{
			// For example, a top of 2,500,000 divided by 1 and then by 10 is still at least
			// 100,000, and divided by 100 it is 25,000; so mult is 100 and the text is "x 100".
			decimal mult = 1m, largest = Math.Max(Math.Abs(scale.Top), Math.Abs(scale.Bottom));
			while (mult < 10000m && largest / mult >= 100000m) mult *= 10;
			strMul = "x " + mult.ToString("#,##0");
			return mult;
		}

		private float DateToXPixel(DateTime date, int periods, DateTime start, DateTime end)
		{
			// A zero or negative span puts every date at the left edge instead of dividing by
			// zero.
			if (end <= start) return rectBorder.Left;
			// The position is linear in days: a date halfway between start and end lands in the
			// middle of rectBorder.
			return rectBorder.Left + (float)((date - start).TotalDays / (end - start).TotalDays) * rectBorder.Width;
		}

		private float ValueToYPixel(bool upsideDown, decimal value, PeriodScaleSetting scale)
		{
			// Equal top and bottom would divide by zero, so every value sits at mid-height.
			if (scale.Top == scale.Bottom) return rectBorder.Top + rectBorder.Height / 2;
			// Normally Top maps to the upper edge of rectBorder; with UpsideDown, Bottom does.
			decimal part = upsideDown ? (value - scale.Bottom) / (scale.Top - scale.Bottom) : (scale.Top - value) / (scale.Top - scale.Bottom);
			// The fraction is clamped to ±100 heights, so values far outside the scale still give
			// finite coordinates for drawing.
			return rectBorder.Top + (float)Math.Max(-100m, Math.Min(100m, part)) * rectBorder.Height;
		}

		/// <summary>Draws the part of the line within the bounds widened by their size (GDI+ fails on far-off coordinates).</summary>
		private void DrawLineSafe(Graphics g, Pen p, float x1, float y1, float x2, float y2, RectangleF bounds)
		{
			// Liang–Barsky clipping against a rectangle three times the size of bounds, with the
			// same centre. t0 and t1 mark the kept part of the segment; a segment parallel to an
			// edge and outside it is dropped.
			RectangleF r = RectangleF.Inflate(bounds, bounds.Width, bounds.Height);
			float t0 = 0, t1 = 1, ddx = x2 - x1, ddy = y2 - y1;
			float[] pp = { -ddx, ddx, -ddy, ddy }, qq = { x1 - r.Left, r.Right - x1, y1 - r.Top, r.Bottom - y1 };
			for (int i = 0; i < 4; i++)
			{
				if (pp[i] == 0) { if (qq[i] < 0) return; continue; }
				float t = qq[i] / pp[i];
				if (pp[i] < 0) t0 = Math.Max(t0, t); else t1 = Math.Min(t1, t);
			}
			if (t0 <= t1) g.DrawLine(p, x1 + t0 * ddx, y1 + t0 * ddy, x1 + t1 * ddx, y1 + t1 * ddy);
		}

		private void DrawEllipseSafe(Graphics g, Pen p, float x, float y, float width, float height, RectangleF bounds)
		{
			// Drawn only when the ellipse's top-left corner lies inside the widened bounds.
			if (RectangleF.Inflate(bounds, bounds.Width, bounds.Height).Contains(x, y)) g.DrawEllipse(p, x, y, width, height);
		}

		private void DisposeOfFontsAndPens()
		{
			foreach (IDisposable d in new IDisposable[] { fontTitle, fontHeader, fontScales, fontDates, fontEmployeeChanges, fontValues, brushTitle, brushHeader, brushScale,
				brushDate, brushValue, penBlack, penRed, penValueLine, penGrey, penEmployeeChangeLine, penBorder, penDateLine })
				if (d != null) d.Dispose();
			// The fields are nulled so a later call does not dispose the same objects twice.
			fontTitle = fontHeader = fontScales = fontDates = fontEmployeeChanges = fontValues = null;
			brushTitle = brushHeader = brushScale = brushDate = brushValue = null;
			penBlack = penRed = penValueLine = penGrey = penEmployeeChangeLine = penBorder = penDateLine = null;
		}

		/// <summary>The 7R graph: the base periods of the 7R range drawn as a graph, with the quota as a dashed line.</summary>
		private void DrawGraph7R(Graphics g, int width, int height)
		{
			// Puts the 7R period type, count and dates into the normal fields so that
			// LoadGraphData and DrawGraphNormal work unchanged; the finally swaps them back even
			// if drawing throws.
			Swap7R();
			try
			{
				LoadGraphData();
				DrawGraphNormal(g, width, height);
				// The quota line uses member 0's scale and is skipped when the quota is zero.
				if (quota7R.Value != 0 && graphScaleSettings0 != null)
					using (Pen pen = new Pen(Color.DarkGreen, 2F) { DashStyle = DashStyle.Dash })
					{
						float y = ValueToYPixel(m_statistic.UpsideDown, quota7R.Value, graphScaleSettings0);
						DrawLineSafe(g, pen, rectBorder.Left, y, rectBorder.Right, y, rectBounding);
					}
			}
			finally { Swap7R(); }
		}

		private void Swap7R()
		{
			Statistic.StatPeriodType p = period; period = period7RBase; period7RBase = p;
			int n = numOfPeriods; numOfPeriods = numOf7RPeriods; numOf7RPeriods = n;
			DateTime d = startDate; startDate = startDate7R; startDate7R = d;
			d = endDate; endDate = endDate7R; endDate7R = d;
		}

		private void PrintGraphNormal(Graphics g, RectangleF r)
		{
			// Rendered at three times the target size and then scaled into the rectangle.
			using (Bitmap b = Render((int)(r.Width * 3), (int)(r.Height * 3), true)) g.DrawImage(b, r);
		}

		private void PrintGraph7R(Graphics g, RectangleF r)
		{
			PrintGraphNormal(g, r);
		}

		/// <summary>The graph drawn on a white bitmap of the size; for print with the print header settings.</summary>
		public Bitmap Render(int width, int height, bool forPrint)
		{
			// At least 1×1 pixel, since Bitmap rejects a zero size.
			Bitmap b = new Bitmap(Math.Max(width, 1), Math.Max(height, 1));
			bool top = headerTop, company = mShowCompanyName;
			// Print uses its own header position and company-name choice; the finally restores the
			// screen values and repaints.
			if (forPrint) { headerTop = headerTopPrint; mShowCompanyName = printCompanyName; }
			try
			{
				using (Graphics g = Graphics.FromImage(b))
				{
					g.Clear(Color.White);
					if (graphDisplayType == Statistic.GraphDisplayType.Normal) DrawGraphNormal(g, b.Width, b.Height);
					else DrawGraph7R(g, b.Width, b.Height);
				}
			}
			finally { headerTop = top; mShowCompanyName = company; Invalidate(); }
			return b;
		}

		/// <summary>The graph as Save to JPG draws it: at least 1024 pixels wide, in the tile's proportions.</summary>
		public Bitmap RenderPicture()
		{
			int width = Math.Max(Width, 1024);
			// The height keeps the tile's ratio: a 400×300 tile gives 1024×768.
			return Render(width, width * Height / Math.Max(Width, 1), false);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			DrawGraph(e.Graphics);
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			isMouseHovered = true;
			Selected = mSelected;
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			isMouseHovered = false;
			Selected = mSelected;
		}

		/// <summary>Hovering a changes-log mark shows its note; hovering a period shows its value (with the note when ShowNotesOnHover).</summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			// Repeated events at the same point are ignored.
			if (e.X == m_lastMouseX && e.Y == m_lastMouseY) return;
			m_lastMouseX = e.X;
			m_lastMouseY = e.Y;
			string tip = "";
			// Changes-log marks take precedence over period points when both contain the mouse.
			GraphInfoPoint p = m_changesLogPoints.Find(q => q.Contains(e.X, e.Y));
			if (p != null) tip = p.Text + "\r\n" + p.Note;
			else if ((p = m_infoPoints.Find(q => q.Contains(e.X, e.Y))) != null)
				tip = p.Text + (mShowNotesOnHover && !string.IsNullOrEmpty(p.Note) ? "\r\n" + p.Note : "");
			// The tooltip is reset only when its text changes.
			if (tip != toolTipGraph.GetToolTip(this)) toolTipGraph.SetToolTip(this, tip);
		}

		private void contextMenuGraph_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			bool inGraphs = Parent is Graphs;
			menuPrintAll.Enabled = menuPrintAllToPDF.Enabled = inGraphs;
			// The condition items need a logged-in user and a statistic with an assigned post.
			menuWriteACondition.Enabled = menuEditMostRecentCondition.Enabled = mUser != null && mUser.UserID != 0 && m_statistic.AssignedPost != null;
			menuStatisticProperties.Enabled = mUser != null && mUser.UserID != 0;
			menuExportExcel.Enabled = ExcelInstalled();
		}

		private void menuWriteACondition_Click(object sender, EventArgs e)
		{
			using (Dialogs.frmWriteACondition write = new Dialogs.frmWriteACondition(mUser, mUser.Companies.Find(m_statistic.CompanyID), m_statistic.AssignedPost, m_statistic))
				write.ShowDialog(FindForm());
		}

		/// <summary>Edits the statistic in the dialog of Administration > Statistics and redraws the tile.</summary>
		private void menuStatisticProperties_Click(object sender, EventArgs e)
		{
			using (Views.AdminStatisticsView view = new Views.AdminStatisticsView { User = mUser, Company = mUser.Companies.Find(m_statistic.CompanyID) })
				view.EditStatistic(m_statistic);
			// Reloads after the dialog so that changes to the statistic show in the tile.
			LoadGraphData();
		}

		/// <summary>Opens the newest condition write-up of the statistic's post in the condition wizard.</summary>
		private void menuEditMostRecentCondition_Click(object sender, EventArgs e)
		{
			ConditionWriteups writeups = new ConditionWriteups();
			writeups.myDataProvider = mUser.myDataProvider;
			// Loads the post's write-ups from the earliest date through tomorrow; only the first
			// one enumerated is opened, after which the loop returns.
			writeups.Load(mUser, m_statistic.AssignedPost, ProjectConstants.SQL_SERVER_MINIMUM_DATE, DateTime.Today.AddDays(1));
			foreach (ConditionWriteup writeup in writeups)
			{
				using (Dialogs.frmConditionWizard wizard = new Dialogs.frmConditionWizard(mUser, writeup))
					wizard.ShowDialog(FindForm());
				return;
			}
		}

		// Excel's automation host; there is none where GetTypeFromProgID is not implemented (Mono).
		private static bool ExcelInstalled()
		{
			try { return Type.GetTypeFromProgID("Excel.Application") != null; }
			catch (NotImplementedException) { return false; }
		}

		private List<Graph> GraphsToOutput(object sender)
		{
			List<Graph> list = new List<Graph>();
			// Print All and PDF All take every Graph among the parent's controls, in control
			// order; any other sender outputs only this tile.
			if ((sender == menuPrintAll || sender == menuPrintAllToPDF) && Parent is Graphs)
			{
				foreach (Control c in Parent.Controls)
					if (c is Graph) list.Add((Graph)c);
			}
			else list.Add(this);
			return list;
		}

		private void menuOpenInOwnWindow_Click(object sender, EventArgs e)
		{
			// Keeps one viewer per tile and creates a new one after the old one is closed.
			if (frmGraphViewer == null || frmGraphViewer.IsDisposed) frmGraphViewer = new Dialogs.frmGraphViewer(this);
			frmGraphViewer.Show();
			frmGraphViewer.Activate();
		}

		private void menuSetScale_Click(object sender, EventArgs e)
		{
			if (graphScaleSettings0 == null) return;
			using (Form dlg = new Form())
			{
				NumericUpDown[] boxes = new NumericUpDown[3];
				string[] keys = { "Top", "Bottom", "Divisions" };
				decimal[] values = { graphScaleSettings0.Top, graphScaleSettings0.Bottom, graphScaleSettings0.VerticalDivisions };
				TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8) };
				for (int i = 0; i < 3; i++)
				{
					// Divisions range from 1 to 100 with no decimals; top and bottom take four
					// decimals within a tenth of decimal's range.
					boxes[i] = new NumericUpDown { Minimum = i == 2 ? 1 : decimal.MinValue / 10, Maximum = i == 2 ? 100 : decimal.MaxValue / 10, DecimalPlaces = i == 2 ? 0 : 4, Value = values[i], Width = 150 };
					table.Controls.Add(new Label { Text = LocalizationFunctions.GetLocalizedText(langID, "GraphScale", keys[i]), AutoSize = true, Anchor = AnchorStyles.Left });
					table.Controls.Add(boxes[i]);
				}
				Button ok = new Button { Text = LocalizationFunctions.GetLocalizedText(langID, "Common", "OK"), DialogResult = DialogResult.OK };
				Button cancel = new Button { Text = LocalizationFunctions.GetLocalizedText(langID, "Common", "Cancel"), DialogResult = DialogResult.Cancel };
				table.Controls.Add(ok);
				table.Controls.Add(cancel);
				dlg.Controls.Add(table);
				dlg.Text = menuSetScale.Text.TrimEnd('.');
				dlg.AcceptButton = ok;
				dlg.CancelButton = cancel;
				dlg.FormBorderStyle = FormBorderStyle.FixedDialog;
				dlg.StartPosition = FormStartPosition.CenterParent;
				dlg.ClientSize = new Size(300, 150);
				// Cancelling, or a top that is not above the bottom, changes nothing.
				if (dlg.ShowDialog(this) != DialogResult.OK || boxes[0].Value <= boxes[1].Value) return;
				// The same scale is saved for every member and then applied to all five scales.
				foreach (Statistic s in Members())
					if (s != null) SaveScale(s, boxes[0].Value, boxes[1].Value, (int)boxes[2].Value);
				ApplyScale(boxes[0].Value, boxes[1].Value, (int)boxes[2].Value);
			}
		}

		private void ApplyScale(decimal top, decimal bottom, int divisions)
		{
			foreach (PeriodScaleSetting s in new[] { graphScaleSettings0, graphScaleSettings1, graphScaleSettings2, graphScaleSettings3, graphScaleSettingsCombined })
				if (s != null) { s.Top = top; s.Bottom = bottom; s.VerticalDivisions = divisions; }
			Invalidate();
		}

		/// <summary>Sets each member's scale from its values of the last 30 days, 3 months, 6 months, year or all dates, and keeps it.</summary>
		private void menuRecalculate_Click(object sender, EventArgs e)
		{
			if (mCalendars == null) return;
			// Any other sender, such as all dates, gives 0 days, which means from the earliest
			// date.
			int days = sender == menuRecalculateLast30Days ? 30 : sender == menuRecalculate3Months ? 91 : sender == menuRecalculateLast6Months ? 182 : sender == menuRecalculateLastYear ? 365 : 0;
			// The window starts at the start of the period that holds today minus the days.
			DateTime from = days == 0 ? ProjectConstants.SQL_SERVER_MINIMUM_DATE : mCalendars.ThisPeriodStartDate(DateTime.Today.AddDays(-days), period);
			foreach (Statistic s in Members())
			{
				if (s == null) continue;
				List<object> values = new List<object>();
				foreach (Entry entry in s.LoadValues(mCalendars, period, from, DateTime.Today))
					if (entry.StatisticValue != null) values.Add(entry.Value);
				PeriodScaleSetting scale = AutoScale(values);
				SaveScale(s, scale.Top, scale.Bottom, scale.VerticalDivisions);
			}
			// The reload picks up the scales just saved through StoredScale; without a logged-in
			// user nothing was saved, and the reload computes scales as before.
			LoadGraphData();
		}

		private void menuCopy_Click(object sender, EventArgs e)
		{
			Clipboard.SetImage(Render(Width, Height, false));
		}

		private void menuSaveToJpgFile_Click(object sender, EventArgs e)
		{
			using (SaveFileDialog dlg = new SaveFileDialog { Filter = "JPEG (*.jpg)|*.jpg", DefaultExt = "jpg", FileName = m_statistic.Name + ".jpg" })
				if (dlg.ShowDialog(this) == DialogResult.OK)
					using (Bitmap b = RenderPicture()) b.Save(dlg.FileName, ImageFormat.Jpeg);
		}

		private void menuPrint_Click(object sender, EventArgs e)
		{
			mPrintGraphs = GraphsToOutput(sender);
			mPrintIndex = 0;
			// The print document is created once and reused for later prints.
			if (m_printDoc == null)
			{
				m_printDoc = new PrintDocument();
				// Landscape as the sheet turned: Mono asks CUPS for "landscape" as well, which turns every page after the first once more.
				PaperSize paper = m_printDoc.DefaultPageSettings.PaperSize;
				m_printDoc.DefaultPageSettings.PaperSize = new PaperSize(paper.PaperName, paper.Height, paper.Width);
				m_printDoc.PrintPage += m_printDoc_PrintPage;
			}
			try
			{
				using (PrintDialog dlg = new PrintDialog { Document = m_printDoc, UseEXDialog = true })
					if (dlg.ShowDialog(this) == DialogResult.OK) m_printDoc.Print();
			}
			catch (Exception exc) { ExceptionDialog(exc); }
		}

		private void m_printDoc_PrintPage(object sender, PrintPageEventArgs e)
		{
			// Each page prints the next graph; HasMorePages asks for another page until the list
			// is done, and the index returns to 0 for the next job.
			mPrintGraphs[mPrintIndex++].PrintGraph(e.Graphics, e.MarginBounds);
			e.HasMorePages = mPrintIndex < mPrintGraphs.Count;
			if (!e.HasMorePages) mPrintIndex = 0;
		}

		private void menuPrintToPDF_Click(object sender, EventArgs e)
		{
			using (SaveFileDialog dlg = new SaveFileDialog { Filter = "PDF (*.pdf)|*.pdf", DefaultExt = "pdf", FileName = m_statistic.Name + ".pdf" })
				if (dlg.ShowDialog(this) == DialogResult.OK) SaveToPdf(GraphsToOutput(sender), dlg.FileName);
		}

		/// <summary>Writes one landscape letter page per graph, the graph drawn as an image within half-inch margins.</summary>
		public static void SaveToPdf(List<Graph> graphs, string fileName)
		{
			using (PdfSharp.Pdf.PdfDocument doc = new PdfSharp.Pdf.PdfDocument())
			{
				// Mono's deflate leaves PDFsharp's streams unfinished; JPEG images need none.
				doc.Options.CompressContentStreams = false;
				foreach (Graph graph in graphs)
				{
					PdfSharp.Pdf.PdfPage page = doc.AddPage();
					page.Width = PdfSharp.Drawing.XUnit.FromPoint(792);
					page.Height = PdfSharp.Drawing.XUnit.FromPoint(612);
					// The bitmap is three times the 720×540-point image area that the page uses.
					using (Bitmap b = graph.Render(2160, 1620, true))
					using (MemoryStream stream = new MemoryStream())
					{
						b.Save(stream, ImageFormat.Jpeg);
						// Rewound so that XImage reads the JPEG from its first byte.
						stream.Position = 0;
						using (PdfSharp.Drawing.XGraphics gfx = PdfSharp.Drawing.XGraphics.FromPdfPage(page))
						using (PdfSharp.Drawing.XImage image = PdfSharp.Drawing.XImage.FromStream(stream))
							gfx.DrawImage(image, 36, 36, 720, 540);
					}
				}
				doc.Save(fileName);
			}
		}
	}
}
