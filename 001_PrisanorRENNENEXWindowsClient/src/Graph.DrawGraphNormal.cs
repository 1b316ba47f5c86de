/*
 * Lays out and paints a line graph on a Graphics surface, either for one statistic or for a
 * combination of up to four statistics, in one long pass. It first sizes fonts from the graph's
 * bounding rectangle, then works out the plot rectangle, the scale axes and the header rectangles.
 * It builds pens whose widths follow that geometry, turns stored values and dates into points, and
 * then draws the grid, shadows, coloured segments, labels, scales, rotated dates, change-log icons
 * and optional value labels. Layout results are kept in fields of the control (rectangles, fonts,
 * dx, dy0 to dy3, m_infoPoints, m_changesLogPoints) that later steps read back, so the steps must
 * run in this order. Any exception is logged and shown in a dialog, and DisposeOfFontsAndPens runs
 * in the finally block on every exit.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Data.SqlClient;

using Prisanor.RENNENEX.Common;
using Prisanor.RENNENEX.Platform;
using Prisanor.RENNENEX.DataAccess;
using Prisanor.RENNENEX.Localization;

namespace Prisanor.RENNENEX.WindowsClient
{
	public partial class Graph : System.Windows.Forms.UserControl
	{
		/// <summary>
		///	Draws the data graph, either for one statistic or for a combination of statistics
		/// </summary>
		/// <param name="g">Graphics</param>
		/// <param name="graphWidth">Graph Width</param>
		/// <param name="graphHeight">Graph Height</param>
		private void DrawGraphNormal(System.Drawing.Graphics g, int graphWidth, int graphHeight)
		{
			// Everything runs inside one try block, so a failure anywhere is logged and reported
			// instead of leaving this method. The finally block also runs for each of the early
			// returns further down.
			try
			{
				// Counts employees whose assignment or removal falls strictly inside
				// startDate..endDate. This count sets the length of postedEmployeeStruct further
				// down, so it must start at zero on every call.
				int changedEmployeeCount = 0;
				// axis0 to axis3 are the x positions of up to four vertical scale-label columns.
				// axis0 is set on every layout path; the others are set only in the combination
				// cases that use them, which is why they start at zero.
				float axis0;
				float axis1 = 0;
				float axis2 = 0;
				float axis3 = 0;
				// Stays 1 unless a landscape graph is more than twice as wide as it is high. The
				// auto-shrunk value-label font near the end multiplies by it as well.
				float fontMultiplier = 1.0F;
				// leftMargin and rightMargin are the horizontal space kept beside the plot for
				// scale text. borderTop and borderBottom are the vertical space above and below
				// it. Every layout branch fills these before it builds rectBorder from them.
				float leftMargin;
				float rightMargin;
				float borderTop;
				float borderBottom;

				// Lets a caller suppress painting while several settings change. Returning here
				// still runs the finally block.
				if (bDontRedrawNow) return;
				// With no statistic there is nothing to lay out, and every later step reads
				// m_statistic.
				if (m_statistic == null) return;

				// Set further down from the first combination member that has a saved statistic.
				// It decides the direction of the shared scale and is used when colouring
				// segments.
				bool combinedUpsideDown = false;

				// Anti-aliasing smooths the diagonal segments and the dots. Display page units
				// keep pen widths and text measurements in the same units as the rectangles
				// computed below.
				g.SmoothingMode = SmoothingMode.AntiAlias;
				// All layout is relative to this rectangle at the origin. rectBounding.Left and
				// Top are therefore always zero, so expressions such as rectBounding.Width*0.51F
				// act as absolute x positions.
				rectBounding = new RectangleF(0,0,graphWidth,graphHeight);
				g.PageUnit = GraphicsUnit.Display;

				// VerticalDivisions, Top and Bottom of this scale setting are read unconditionally
				// later on. A default object is created only when none exists yet; an existing one
				// is never replaced here.
				if (graphScaleSettings0 == null)
				{
					graphScaleSettings0 = new Prisanor.RENNENEX.Platform.Statistic.GraphScaleSetting.PeriodScaleSetting(period, 10, 0, 1, 0, 10);
				}

				// Scale fonts to the bounding rectangle

				if (rectBounding.Height > rectBounding.Width)
				{
					// In portrait shape each font size scales with the width against a reference
					// of 525. A configured title size of 14 stays 14 on a 525-wide graph and
					// becomes 7 on a 262.5-wide one.
					fontTitle = new Font(fontNameTitle, rectBounding.Width * fontSizeTitle / 525.0F, fontStyleTitle);
					fontHeader = new Font(fontNameHeader, rectBounding.Width * fontSizeHeader / 525.0F, fontStyleHeader);
					fontScales = new Font(fontNameScale, rectBounding.Width * fontSizeScale / 525.0F, fontStyleScale);
					fontDates = new Font(fontNameDate, rectBounding.Width * fontSizeDate / 525.0F, fontStyleDate);
					
					// The employee-change labels use two thirds of the header size, so a 12-point
					// header gives 8-point labels. The auto-shrink further down may reduce this
					// again.
					fontEmployeeChanges = new Font(fontHeader.FontFamily, fontHeader.Size * 0.667F, fontStyleHeader);
				}
				else
				{
					// if the graph is more than twice as wide as it is high,
					// enlarge the fonts by 8% for every multiple of the height
					if (rectBounding.Width > rectBounding.Height * 2) 
					{
						// A 1200 x 400 graph has a ratio of 3, giving 1 + 3 × 0.08 = 1.24. At
						// exactly twice as wide the multiplier stays 1 because the test is strict;
						// just above that ratio it is about 1.16.
						fontMultiplier = 1.0F + rectBounding.Width / rectBounding.Height * 0.08F;
					}
	

					// In landscape shape fonts scale with the height against a reference of 600,
					// times the multiplier. A title size of 14 on a 300-high graph with multiplier
					// 1 gives 7.
					fontTitle = new Font(fontNameTitle, rectBounding.Height * fontSizeTitle / 600.0F * fontMultiplier, fontStyleTitle);
					fontHeader = new Font(fontNameHeader, rectBounding.Height * fontSizeHeader / 600.0F * fontMultiplier, fontStyleHeader);
					fontScales = new Font(fontNameScale, rectBounding.Height * fontSizeScale / 600.0F * fontMultiplier, fontStyleScale);
					fontDates = new Font(fontNameDate, rectBounding.Height * fontSizeDate / 600.0F * fontMultiplier, fontStyleDate);

					fontEmployeeChanges = new Font(fontHeader.FontFamily, fontHeader.Size * 0.667F, fontStyleHeader);
				}
			

				// Brushes are rebuilt from the current colour fields on every call. The value
				// brush is also used for the dots drawn under value labels.
				brushTitle = new SolidBrush(fontColorTitle);
				brushHeader = new SolidBrush(fontColorHeader);
				brushScale = new SolidBrush(fontColorScale);
				brushDate = new SolidBrush(fontColorDate);
				brushValue = new SolidBrush(fontColorValue);
							

				// Y position of the divider line drawn between the plot area and a header placed
				// below it. It stays 0 when the header is on top, where no divider is drawn.
				float titleStringTop = 0.0F;
				// headerRectTopDivider is the fraction of a row's height by which the next header
				// row is pushed down, so values below 1 let rows overlap slightly.
				// headerRectBottomDivider is how many header-row heights the whole header block
				// takes. Each layout branch below overrides both.
				float headerRectTopDivider = 0.88F;
				float headerRectBottomDivider = 3.3F;


				// Determine circle size for change logs
				float changesLogCircleWidth = 12; // circles are this big if width is larger than height
				float changesLogCircleHeight = 12;

				// The note-icon size comes from the control's own integer Width and Height, not
				// from the graph size passed in. Integer division means a 250-unit short side
				// gives 8.
				if (this.Width > this.Height) 
				{
					changesLogCircleWidth = this.Height/30;
					changesLogCircleHeight = changesLogCircleWidth;

				} 
				else 
				{
					changesLogCircleWidth = this.Width/30;
					changesLogCircleHeight = changesLogCircleWidth;
				}

				// The size is snapped to one of three icon sizes: 12 at or above 12, 7 at or below
				// 7, and 9 in between. The 8 from a 250-unit side therefore becomes 9. The icon
				// bitmap chosen at the end uses the same three sizes.
				if (changesLogCircleWidth >= 12) 
				{
					changesLogCircleWidth = 12;
					changesLogCircleHeight = 12;
				} 
				else if (changesLogCircleWidth <= 7) 
				{
					changesLogCircleWidth = 7;
					changesLogCircleHeight = 7;
				} 
				else 
				{
					changesLogCircleWidth = 9;
					changesLogCircleHeight = 9;
				}

				// Get sizes of Title and Text
				if  (fontAutoShrinkTitle)
				{
					// The title must fit within 80% of the width. AutoFitFont receives the current
					// font, the configured name, size and style, and the text, and its result
					// replaces fontTitle.
					fontTitle = AutoFitFont(g, fontTitle, fontNameTitle, fontSizeTitle, fontStyleTitle, m_statistic.Name, rectBounding.Width * 0.80F);
				}
	
				// Single-statistic layout: one header block, one scale column on the left, and a
				// band for employee-change labels next to the plot.
				if (m_statistic.GraphType != Prisanor.RENNENEX.Platform.Statistic.StatGraphType.Combination)
				{
					if  (fontAutoShrinkHeader)
					{
						// The company name is fitted to 98% of the width; employee and post are
						// each fitted to 45% because they share half-width rows. The employee fit
						// starts again from the configured fontSizeHeader. The post fit continues
						// from the size the employee fit produced.
						if (mShowCompanyName)
							fontHeader = AutoFitFont(g, fontHeader, fontNameHeader, fontHeader.Size, fontStyleHeader, strCompanyName[0], rectBounding.Width * 0.98F);
						fontHeader = AutoFitFont(g, fontHeader, fontNameHeader, fontSizeHeader, fontStyleHeader, strEmployee[0], rectBounding.Width * 0.45F);
						fontHeader = AutoFitFont(g, fontHeader, fontNameHeader, fontHeader.Size, fontStyleHeader, strPost[0], rectBounding.Width * 0.45F);
					}
		

					graphCount = 1;

					sizeStringHeader = g.MeasureString("TyÅǚΉ̃", fontHeader);

					if  (fontAutoShrinkScale)
					{
						// The sample scale string must fit within 15% of the width, which in turn
						// sets the left margin.
						fontScales = AutoFitFont(g, fontScales, fontNameScale, fontScales.Size, fontStyleScale, testStringScale, rectBounding.Width * 0.15F);
					}
					// Measured after any shrink, because leftMargin is built from this width.
					sizeStringScale = g.MeasureString(testStringScale, fontScales);
	
					if  (fontAutoShrinkDate)
					{
						// The sample date string is fitted against 9% of the height, because dates
						// are drawn rotated and their length reaches downwards below the plot.
						fontDates = AutoFitFont(g, fontDates, fontNameDate, fontSizeDate, fontStyleDate, testStringDate, rectBounding.Height * 0.09F);
					}
					sizeStringDate = g.MeasureString(testStringDate, fontDates);

					// leftMargin is the sample scale width plus 1.5% of the width. axis0 sits 0.4%
					// of the width left of the plot edge, so scale labels right-aligned to it keep
					// a small gap. For an 800-wide graph and a 60-wide label, leftMargin is 72 and
					// axis0 is 68.8.
					leftMargin = (float)(sizeStringScale.Width + rectBounding.Width*0.015);
					axis0 = rectBounding.Left + (float)(leftMargin - (rectBounding.Width*0.004));	
					// The right margin only needs room for testStringNoScale, because a single
					// graph has no right-hand scale.
					rightMargin = g.MeasureString(testStringNoScale, fontScales).Width;
	

					// A fixed sample string is measured with the title and header fonts only to
					// get line heights. Every header rectangle below is sized from these heights.
					sizeStringTitle = g.MeasureString("TyÅǚΉ̃", fontTitle);

					sizeStringHeader = g.MeasureString("TyÅǚΉ̃", fontHeader);



					// Header above the plot: optional company name, the title, then post and
					// employee on the right half with division and multiplier text on the left
					// half, followed by the employee-change band.
					if (headerTop)
					{
						if (mShowCompanyName)
						{
							// A company name adds a row, so the header block takes 3.5 header
							// heights instead of 2.85, and rows overlap a little more (0.88
							// against 0.95).
							headerRectTopDivider = 0.88F;
							headerRectBottomDivider = 3.5F;
						}
						else
						{
							headerRectTopDivider = 0.95F;
							headerRectBottomDivider = 2.85F;
						}

						// Rotated date labels hang below the plot, so their width, not their
						// height, sets the bottom margin, plus 0.8% of the height.
						float bottomMargin = sizeStringDate.Width + rectBounding.Height*0.008F;
						// borderTop stacks the title height, the header rows and 0.8% of the
						// height. With a 30-high title, 16-high header rows and a company name on
						// a 400-high graph this is 30 + 16 × 3.5 + 3.2 = 89.2.
						borderTop = sizeStringTitle.Height + sizeStringHeader.Height * headerRectBottomDivider + rectBounding.Height*0.008F;
						
						// Figure out the border rectangle
						rectBorder = new RectangleF(rectBounding.Left + leftMargin, 
							rectBounding.Top + borderTop, 
							rectBounding.Width - rightMargin - leftMargin, 
							rectBounding.Height - bottomMargin - borderTop);
		
		
						if (mShowCompanyName)
						{
							// The company name sits 0.4% below the top and is 0.9 header rows
							// high. The title row then starts a divider fraction of that row
							// lower.
							rectCompanyName0 = new RectangleF(rectBounding.Left + rectBounding.Width*0.01F, rectBounding.Top + rectBounding.Height*0.004F, 
								rectBounding.Width*0.99F, sizeStringHeader.Height * 0.9F);
							rectStatName0 = new RectangleF(rectBounding.Left + rectBounding.Width*0.01F, rectCompanyName0.Y + rectCompanyName0.Height * headerRectTopDivider, 
								rectBounding.Width*0.99F, sizeStringTitle.Height * 0.9F);
						}
						else
						{
							rectStatName0 = new RectangleF(rectBounding.Left + rectBounding.Width*0.01F, rectBounding.Top + rectBounding.Height*0.004F, 
								rectBounding.Width*0.99F, sizeStringTitle.Height * 0.9F);
						}

						// Post takes the right half from 50% of the width, 49% wide. Employee is
						// one divider-fraction row below it with the same x and width.
						rectPost0 = new RectangleF(rectBounding.Left + rectBounding.Width*0.5F, rectStatName0.Y + rectStatName0.Height * headerRectTopDivider, 
							rectBounding.Width*0.49F, sizeStringHeader.Height);
			
						rectEmployee0 = new RectangleF(rectPost0.X, rectPost0.Y + rectPost0.Height * headerRectTopDivider,
							rectPost0.Width, sizeStringHeader.Height);
			
						// Division and multiplier text use the left half, in the same rows as post
						// and employee.
						rectDiv0 = new RectangleF(rectBounding.Left + rectBounding.Width*0.01F, rectPost0.Y, 
							rectPost0.Width, sizeStringHeader.Height);
			
						rectMulti0 = new RectangleF(rectDiv0.X, rectEmployee0.Y, 
							rectPost0.Width, sizeStringHeader.Height);


						// The employee-change band starts 85% of the way down the multiplier row
						// and is 1.1 header rows tall. Change labels are later placed at its
						// middle or, when lifted to avoid overlap, at its top.
						rectEmployeeChangeArea = new RectangleF(rectBorder.Left, rectMulti0.Y + rectMulti0.Height * 0.85F, 
							rectBorder.Width, sizeStringHeader.Height*1.1F);
					}
					else
					{
						// Header below the plot: the title block is pushed to the bottom edge and
						// the plot moves up, leaving only 1.5 header rows above it for the
						// employee-change band.
						if (mShowCompanyName)
						{
							headerRectTopDivider = 0.88F;
							headerRectBottomDivider = 2.8F;
						}
						else
						{
							headerRectTopDivider = 0.95F;
							headerRectBottomDivider = 2.2F;
						}

						// Here the bottom margin has to hold the whole header block as well as the
						// rotated dates.
						float bottomMargin = sizeStringTitle.Height + sizeStringHeader.Height*headerRectBottomDivider + sizeStringDate.Width + rectBounding.Height*0.008F;
						borderTop = sizeStringHeader.Height*1.5F + rectBounding.Height*0.008F;
						
						// Figure out the border rectangle
						rectBorder = new RectangleF(rectBounding.Left + leftMargin, 
							rectBounding.Top + borderTop, 
							rectBounding.Width - rightMargin - leftMargin, 
							rectBounding.Height - bottomMargin - borderTop);
		
		
						if (mShowCompanyName)
						{
							// The header block is anchored upwards from the bottom edge by the
							// title height plus the reserved header rows.
							rectCompanyName0 = new RectangleF(rectBounding.Left + rectBounding.Width * 0.01F, rectBounding.Bottom - sizeStringTitle.Height - sizeStringHeader.Height*headerRectBottomDivider, 
								rectBounding.Width*0.99F, sizeStringHeader.Height * 0.9F);
							rectStatName0 = new RectangleF(rectBounding.Left + rectBounding.Width*0.01F, rectCompanyName0.Y + rectCompanyName0.Height * headerRectTopDivider, 
								rectBounding.Width*0.99F, sizeStringTitle.Height * 0.9F);
							// titleStringTop is one unit above the first header row. The divider
							// line drawn later at this y separates the header from the dates above
							// it.
							titleStringTop = rectCompanyName0.Top - 1.0F;
						}
						else
						{
							rectStatName0 = new RectangleF(rectBounding.Left + rectBounding.Width*0.01F, rectBounding.Bottom - sizeStringTitle.Height - sizeStringHeader.Height*headerRectBottomDivider, 
								rectBounding.Width*0.99F, sizeStringTitle.Height * 0.9F);
							titleStringTop = rectStatName0.Top - 1.0F;
						}

						rectPost0 = new RectangleF(rectBounding.Left + rectBounding.Width*0.5F, rectStatName0.Y + rectStatName0.Height * headerRectTopDivider, 
							rectBounding.Width*0.49F, sizeStringHeader.Height);
			
						rectEmployee0 = new RectangleF(rectPost0.X, rectPost0.Y + rectPost0.Height * headerRectTopDivider,
							rectPost0.Width, sizeStringHeader.Height);
			
						rectDiv0 = new RectangleF(rectBounding.Left + rectBounding.Width*0.01F, rectPost0.Y, 
							rectPost0.Width, sizeStringHeader.Height);
			
						rectMulti0 = new RectangleF(rectDiv0.X, rectEmployee0.Y, 
							rectPost0.Width, sizeStringHeader.Height);


						// In this mode the change band lies directly above the plot, its top 1.5
						// header rows above rectBorder.Top.
						rectEmployeeChangeArea = new RectangleF(rectBorder.Left, rectBorder.Top - sizeStringHeader.Height*1.5F, 
							rectBorder.Width, sizeStringHeader.Height*1.1F);

					}
		
				}
				else
				{
					// Determine number of statistics in the combination
					// ****************************************************************
					graphCount = 0;
					// graphCount is the number of non-null combination members. It selects the
					// header layout and the legend columns below.
					if (comboStat0 != null) graphCount++;
					if (comboStat1 != null) graphCount++;
					if (comboStat2 != null) graphCount++;
					if (comboStat3 != null) graphCount++;

					// With matched scales all members share one axis, so at most one scale column
					// is needed. Otherwise each member gets its own; two unmatched members give
					// scaleCount 2 and axes on both sides of the plot.
					if (m_statistic.CombinationGraphSettings.MatchScales)
					{
						if (graphCount == 0) scaleCount = 0;
						else scaleCount = 1;
					}
					else
					{
						scaleCount = graphCount;
					}

					// When any member is shifted by a non-zero number of days, each member gets
					// its own row of dates, so dateRowCount becomes graphCount. Otherwise it keeps
					// its current value.
					if (m_statistic.CombinationGraphSettings.CombinationGraphMember1.Statistic != null && m_statistic.CombinationGraphSettings.CombinationGraphMember1.ShiftLeftDays != 0 ||
						m_statistic.CombinationGraphSettings.CombinationGraphMember2.Statistic != null && m_statistic.CombinationGraphSettings.CombinationGraphMember2.ShiftLeftDays != 0 ||
						m_statistic.CombinationGraphSettings.CombinationGraphMember3.Statistic != null && m_statistic.CombinationGraphSettings.CombinationGraphMember3.ShiftLeftDays != 0 ||
						m_statistic.CombinationGraphSettings.CombinationGraphMember4.Statistic != null && m_statistic.CombinationGraphSettings.CombinationGraphMember4.ShiftLeftDays != 0)
					{
						dateRowCount = graphCount;
					}

					// When no member refers to a saved statistic (StatisticID above zero), no date
					// rows are drawn at all.
					if (!(m_statistic.CombinationGraphSettings.CombinationGraphMember1.Statistic != null && m_statistic.CombinationGraphSettings.CombinationGraphMember1.Statistic.StatisticID > 0 ||
						m_statistic.CombinationGraphSettings.CombinationGraphMember2.Statistic != null && m_statistic.CombinationGraphSettings.CombinationGraphMember2.Statistic.StatisticID > 0 ||
						m_statistic.CombinationGraphSettings.CombinationGraphMember3.Statistic != null && m_statistic.CombinationGraphSettings.CombinationGraphMember3.Statistic.StatisticID > 0 ||
						m_statistic.CombinationGraphSettings.CombinationGraphMember4.Statistic != null && m_statistic.CombinationGraphSettings.CombinationGraphMember4.Statistic.StatisticID > 0))
					{
						dateRowCount = 0;
					}

					// Calculate Scale & Date Size
					// ****************************************************************

					sizeStringScale = g.MeasureString(testStringScale, fontScales);
					// These sizes are provisional. Every scaleCount case below measures them again
					// with the possibly shrunk fonts.
					sizeStringDate = g.MeasureString(testStringDate, fontScales);


					// auto-Shrink Header
					// ****************************************************************
					// There are two scenarios, when there's a LOT of stats in the graph, we need to handle these differently
					if (fontAutoShrinkHeader)
					{
						// Header strings from all four slots are fitted. With two or fewer members
						// each column is about half the width (48%); with more, columns are 23%
						// wide. Each AutoFitFont call starts from the size the previous call left
						// in fontHeader.
						if (graphCount <= 2)
						{
							for(int i=0;i<4;i++)
							{
								if (mShowCompanyName)
									fontHeader = AutoFitFont(g, fontHeader, fontNameHeader, fontHeader.Size, fontStyleHeader, strCompanyName[i], rectBounding.Width * 0.48F);
								fontHeader = AutoFitFont(g, fontHeader, fontNameHeader, fontHeader.Size, fontStyleHeader, strStatistic[i], rectBounding.Width * 0.48F);
								fontHeader = AutoFitFont(g, fontHeader, fontNameHeader, fontHeader.Size, fontStyleHeader, strEmployee[i], rectBounding.Width * 0.48F);
								fontHeader = AutoFitFont(g, fontHeader, fontNameHeader, fontHeader.Size, fontStyleHeader, strPost[i], rectBounding.Width * 0.48F);
							}
						}
						// for when we have more than 2 stats in the graph
						else
						{
							for(int i=0;i<4;i++)
							{
								if (mShowCompanyName)
									fontHeader = AutoFitFont(g, fontHeader, fontNameHeader, fontHeader.Size, fontStyleHeader, strCompanyName[i], rectBounding.Width * 0.23F);
								fontHeader = AutoFitFont(g, fontHeader, fontNameHeader, fontHeader.Size, fontStyleHeader, strStatistic[i], rectBounding.Width * 0.23F);
								fontHeader = AutoFitFont(g, fontHeader, fontNameHeader, fontHeader.Size, fontStyleHeader, strEmployee[i], rectBounding.Width * 0.23F);
								fontHeader = AutoFitFont(g, fontHeader, fontNameHeader, fontHeader.Size, fontStyleHeader, strPost[i], rectBounding.Width * 0.23F);
							}
						}
					}
					// ****************************************************************
					// End auto-ShrinkHeader



					switch(scaleCount)
					{
						// Two scales: one on the left (axis0) and one on the right (axis1). For a
						// 1000-wide graph and an 80-wide scale label both margins are 88, axis0 is
						// 84 and axis1 is 916.
						case 2:
							// Scale & Date Size
							// ****************************************************************
							if  (fontAutoShrinkScale)
							{
								// With a scale column on each side, each label may take up to 14%
								// of the width.
								fontScales = AutoFitFont(g, fontScales, fontNameScale, fontScales.Size, fontStyleScale, testStringScale, rectBounding.Width * 0.14F);
							}
							sizeStringScale = g.MeasureString(testStringScale, fontScales);
	
							if  (fontAutoShrinkDate)
							{
								// A single date row may use 9% of the height. Several stacked rows
								// get 8% each so they still fit below the plot.
								if(dateRowCount == 1) fontDates = AutoFitFont(g, fontDates, fontNameDate, fontSizeDate, fontStyleDate, testStringDate, rectBounding.Height * 0.09F);
								else fontDates = AutoFitFont(g, fontDates, fontNameDate, fontSizeDate, fontStyleDate, testStringDate, rectBounding.Height * 0.08F);
							}
							sizeStringDate = g.MeasureString(testStringDate, fontDates);
							
							// Border Math
							// ****************************************************************	
							// Calculate borders
							leftMargin = (sizeStringScale.Width + rectBounding.Width*0.008F);

							axis0 = leftMargin - rectBounding.Width*0.004F;

							rightMargin = (sizeStringScale.Width + rectBounding.Width*0.008F);
							axis1 = rectBounding.Width - rightMargin + rectBounding.Width*0.004F;
							break;

						// Three scales: two stacked on the left (axis0 outer, axis1 inner) and one
						// on the right (axis2). For a 1000-wide graph and 50-wide labels:
						// leftMargin 96, axis0 48, axis1 93, rightMargin 56 and axis2 947.
						case 3:
							// Scale & Date Size
							// ****************************************************************
							if  (fontAutoShrinkScale)
							{
								// Labels are limited to 11% of the width to leave room for the
								// double column on the left.
								fontScales = AutoFitFont(g, fontScales, fontNameScale, fontScales.Size, fontStyleScale, testStringScale, rectBounding.Width * 0.11F);
							}
							sizeStringScale = g.MeasureString(testStringScale, fontScales);
	
							if  (fontAutoShrinkDate)
							{
								// With three scales, several date rows get 7% of the height each.
								if(dateRowCount == 1) fontDates = AutoFitFont(g, fontDates, fontNameDate, fontSizeDate, fontStyleDate, testStringDate, rectBounding.Height * 0.09F);
								else fontDates = AutoFitFont(g, fontDates, fontNameDate, fontSizeDate, fontStyleDate, testStringDate, rectBounding.Height * 0.07F);
							}
							sizeStringDate = g.MeasureString(testStringDate, fontDates);
							
							// Border Math
							// ****************************************************************	
							// Calculate borders
							leftMargin = (sizeStringScale.Width * 1.8F + rectBounding.Width*0.006F);

							axis0 = leftMargin - sizeStringScale.Width*0.9F - rectBounding.Width*0.003F ;

							rightMargin = (sizeStringScale.Width + rectBounding.Width*0.006F);

							axis1 = leftMargin - rectBounding.Width*0.003F;

							axis2 = rectBounding.Width - rightMargin + rectBounding.Width*0.003F;
							break;

						// Four scales: two columns on each side, with axis3 0.9 label widths right
						// of axis2. For a 1000-wide graph and 50-wide labels both margins are 96,
						// axis0 48, axis1 92, axis2 907 and axis3 952.
						case 4:
							// Scale & Date Size
							// ****************************************************************
							if  (fontAutoShrinkScale)
							{
								fontScales = AutoFitFont(g, fontScales, fontNameScale, fontScales.Size, fontStyleScale, testStringScale, rectBounding.Width * 0.11F);
							}
							sizeStringScale = g.MeasureString(testStringScale, fontScales);
	
							if  (fontAutoShrinkDate)
							{
								// With four scales and several date rows, the date font gets only
								// 6.5% of the height.
								if(dateRowCount == 1) fontDates = AutoFitFont(g, fontDates, fontNameDate, fontSizeDate, fontStyleDate, testStringDate, rectBounding.Height * 0.09F);
								else fontDates = AutoFitFont(g, fontDates, fontNameDate, fontSizeDate, fontStyleDate, testStringDate, rectBounding.Height * 0.065F);
							}
							sizeStringDate = g.MeasureString(testStringDate, fontDates);
							
							// Border Math
							// ****************************************************************	
							// Calculate borders
							leftMargin = (sizeStringScale.Width * 1.8F + rectBounding.Width*0.006F);

							axis0 = leftMargin - sizeStringScale.Width*0.9F  - rectBounding.Width*0.003F ;

							rightMargin = (sizeStringScale.Width * 1.8F + rectBounding.Width*0.006F);

							axis1 = leftMargin - rectBounding.Width*0.004F;

							axis2 = rectBounding.Width - rightMargin + rectBounding.Width*0.003F;
							axis3 = rectBounding.Width - rightMargin + sizeStringScale.Width*0.9F  + rectBounding.Width*0.003F;
							break;

						// One scale (matched scales or a single member): the same margins as a
						// single-statistic graph, plus 0.4% extra on the right.
						default:
							// Scale & Date Size
							// ****************************************************************
							if  (fontAutoShrinkScale)
							{
								fontScales = AutoFitFont(g, fontScales, fontNameScale, fontScales.Size, fontStyleScale, testStringScale, rectBounding.Width * 0.14F);
							}
							sizeStringScale = g.MeasureString(testStringScale, fontScales);
	
							if  (fontAutoShrinkDate)
							{
								fontDates = AutoFitFont(g, fontDates, fontNameDate, fontSizeDate, fontStyleDate, testStringDate, rectBounding.Height * 0.09F);
							}
							sizeStringDate = g.MeasureString(testStringDate, fontDates);
							
							// Border Math
							// ****************************************************************	
							// Calculate borders
							leftMargin = sizeStringScale.Width + rectBounding.Width*0.015F;

							axis0 = leftMargin - rectBounding.Width*0.004F;

							// The right side has no scale, so only testStringNoScale and a small
							// gap are reserved.
							rightMargin = g.MeasureString(testStringNoScale, fontScales).Width + rectBounding.Width * 0.004F;
							break;
					}
		
					// Determine Header Sizes
					// ****************************************************************
					sizeStringTitle = g.MeasureString("TyÅǚΉ̃", fontTitle);
					sizeStringHeader = g.MeasureString("TyÅǚΉ̃", fontHeader);

					
					// Horizontal Stat Header Mode
					// ****************************************
					if (headerTop)
					{
						// Header above the plot: a title row across 98% of the width, then one
						// column per member holding company, statistic, post, employee, division
						// and multiplier rows.
						rectTitle = new RectangleF(rectBounding.Left + rectBounding.Width*0.01F, rectBounding.Top + rectBounding.Height * 0.01F, 
							rectBounding.Width*0.98F, sizeStringTitle.Height);
			
						// Default column width. Each case below overrides it for its number of
						// columns.
						float theWidth = rectBounding.Width*0.23F;
		

						switch(graphCount)
						{
							// Two members: two columns 48% wide, starting at 1% and 50.5% of the
							// width.
							case 2:

								if (mShowCompanyName)
								{
									headerRectTopDivider = 0.86F;
									headerRectBottomDivider = 5.9F;
								}
								else
								{
									headerRectTopDivider = 0.93F;
									headerRectBottomDivider = 5.3F;
								}

								// Stacked date rows sit below the plot: half the rotated label
								// width per row, plus 0.9 of a row. A 60-wide date with two rows
								// needs 60 × 2.9 / 2 = 87, plus 1% of the height.
								borderBottom = sizeStringDate.Width*(dateRowCount+0.9F)/2.0F + rectBounding.Height*0.01F;
								// Six header rows under the title need 5.9 header heights with a
								// company name and 5.3 without.
								borderTop = sizeStringTitle.Height + sizeStringHeader.Height*headerRectBottomDivider + rectBounding.Height*0.01F;
								theWidth = rectBounding.Width*0.48F;
		
								// Figure out the border rectangle
								rectBorder = new RectangleF(rectBounding.Left + leftMargin, 
									rectBounding.Top + borderTop, 
									rectBounding.Width - rightMargin - leftMargin, 
									rectBounding.Height - borderTop - borderBottom);
						
								if (mShowCompanyName)
								{
									// rectTitle.Top is 1% of the height, so rectTitle.Height *
									// 0.86 plus that 1% puts the first row 0.86 title heights
									// below the title's top.
									rectCompanyName0 = new RectangleF(rectBounding.Left + rectBounding.Width*0.01F, rectTitle.Height * 0.86F + rectBounding.Height * 0.01F, 
										theWidth,  sizeStringHeader.Height);
									rectStatName0 = new RectangleF(rectCompanyName0.X, rectCompanyName0.Y + rectCompanyName0.Height * headerRectTopDivider, 
										theWidth,  sizeStringHeader.Height);
								}
								else
									rectStatName0 = new RectangleF(rectBounding.Left + rectBounding.Width*0.01F, rectTitle.Height * headerRectTopDivider + rectBounding.Height * 0.01F, 
										theWidth,  sizeStringHeader.Height);

								// Each following row sits a divider fraction of a row below the
								// one before it: statistic, post, employee, division, multiplier.
								rectPost0 = new RectangleF(rectStatName0.X, rectStatName0.Y + rectStatName0.Height * headerRectTopDivider, 
									theWidth,  sizeStringHeader.Height);
			
								rectEmployee0 = new RectangleF(rectPost0.X, rectPost0.Y + rectPost0.Height * headerRectTopDivider,
									theWidth,  sizeStringHeader.Height);
			
								rectDiv0 = new RectangleF(rectPost0.X, rectEmployee0.Y + rectEmployee0.Height * headerRectTopDivider,
									theWidth,  sizeStringHeader.Height);
			
								rectMulti0 = new RectangleF(rectPost0.X, rectDiv0.Y + rectDiv0.Height * headerRectTopDivider, 
									theWidth,  sizeStringHeader.Height);
					
								if (mShowCompanyName)
								{
									// Every row of the second column copies the top of the
									// matching row in the first column, so the columns stay
									// aligned.
									rectCompanyName1 = new RectangleF(rectBounding.Left + rectBounding.Width*0.505F, rectCompanyName0.Top, 
										theWidth,  sizeStringHeader.Height);
									rectStatName1 = new RectangleF(rectCompanyName1.X, rectStatName0.Top, 
										theWidth,  sizeStringHeader.Height);
								}
								else
									rectStatName1 = new RectangleF(rectBounding.Left + rectBounding.Width*0.505F, rectStatName0.Top, 
										theWidth,  sizeStringHeader.Height);

								rectPost1 = new RectangleF(rectStatName1.X, rectPost0.Top, 
									theWidth,  sizeStringHeader.Height);
			
								rectEmployee1 = new RectangleF(rectPost1.X, rectEmployee0.Top,
									theWidth,  sizeStringHeader.Height);
			
								rectDiv1 = new RectangleF(rectPost1.X, rectDiv0.Top,
									theWidth,  sizeStringHeader.Height);
			
								rectMulti1 = new RectangleF(rectPost1.X, rectMulti0.Top,
									theWidth,  sizeStringHeader.Height);
								break;

		
							// Three members: 23.5%-wide columns at 1%, 25.5% and 75.5% of the
							// width. No column starts at 50.5% in this case.
							case 3:

								if (mShowCompanyName)
								{
									headerRectTopDivider = 0.86F;
									headerRectBottomDivider = 5.9F;
								}
								else
								{
									headerRectTopDivider = 0.93F;
									headerRectBottomDivider = 5.3F;
								}

								borderBottom = sizeStringDate.Width*(dateRowCount+0.9F)/2.0F + rectBounding.Height*0.01F;
								borderTop = sizeStringTitle.Height + sizeStringHeader.Height * headerRectBottomDivider + rectBounding.Height*0.01F;
								theWidth = rectBounding.Width*0.235F;
		
								// Figure out the border rectangle
								rectBorder = new RectangleF(rectBounding.Left + leftMargin, 
									rectBounding.Top + borderTop, 
									rectBounding.Width - rightMargin - leftMargin, 
									rectBounding.Height - borderTop - borderBottom);
						
								if (mShowCompanyName)
								{
									rectCompanyName0 = new RectangleF(rectBounding.Left + rectBounding.Width*0.01F, rectTitle.Height * 0.86F + rectBounding.Height * 0.01F, 
										theWidth,  sizeStringHeader.Height);
									rectStatName0 = new RectangleF(rectCompanyName0.X, rectCompanyName0.Y + rectCompanyName0.Height * headerRectTopDivider, 
										theWidth,  sizeStringHeader.Height);
								}
								else
									rectStatName0 = new RectangleF(rectBounding.Left + rectBounding.Width*0.01F, rectTitle.Height * headerRectTopDivider + rectBounding.Height * 0.01F, 
										theWidth,  sizeStringHeader.Height);
							

								rectPost0 = new RectangleF(rectStatName0.X, rectStatName0.Y + rectStatName0.Height * headerRectTopDivider, 
									theWidth,  sizeStringHeader.Height);
			
								rectEmployee0 = new RectangleF(rectPost0.X, rectPost0.Y + rectPost0.Height * headerRectTopDivider,
									theWidth,  sizeStringHeader.Height);
			
								rectDiv0 = new RectangleF(rectPost0.X, rectEmployee0.Y + rectEmployee0.Height * headerRectTopDivider,
									theWidth,  sizeStringHeader.Height);
			
								rectMulti0 = new RectangleF(rectPost0.X, rectDiv0.Y + rectDiv0.Height * headerRectTopDivider, 
									theWidth,  sizeStringHeader.Height);
					
								if (mShowCompanyName)
								{
									// The second column at 25.5% copies the first column's row
									// tops.
									rectCompanyName1 = new RectangleF(rectBounding.Left + rectBounding.Width*0.255F, rectCompanyName0.Top, 
										theWidth,  sizeStringHeader.Height);
									rectStatName1 = new RectangleF(rectCompanyName1.X, rectStatName0.Top, 
										theWidth,  sizeStringHeader.Height);
								}
								else
									rectStatName1 = new RectangleF(rectBounding.Left + rectBounding.Width*0.255F, rectStatName0.Top, 
										theWidth,  sizeStringHeader.Height);

								rectPost1 = new RectangleF(rectStatName1.X, rectPost0.Top, 
									theWidth,  sizeStringHeader.Height);
			
								rectEmployee1 = new RectangleF(rectPost1.X, rectEmployee0.Top,
									theWidth,  sizeStringHeader.Height);
			
								rectDiv1 = new RectangleF(rectPost1.X, rectDiv0.Top,
									theWidth,  sizeStringHeader.Height);
			
								rectMulti1 = new RectangleF(rectPost1.X, rectMulti0.Top,
									theWidth,  sizeStringHeader.Height);

								if (mShowCompanyName)
								{
									// The third column at 75.5% also copies the first column's row
									// tops.
									rectCompanyName2 = new RectangleF(rectBounding.Left + rectBounding.Width*0.755F, rectCompanyName0.Top, 
										theWidth,  sizeStringHeader.Height);
									rectStatName2 = new RectangleF(rectCompanyName2.X, rectStatName0.Top, 
										theWidth,  sizeStringHeader.Height);
								}
								else
									rectStatName2 = new RectangleF(rectBounding.Left + rectBounding.Width*0.755F, rectStatName0.Top, 
										theWidth,  sizeStringHeader.Height);

								rectPost2 = new RectangleF(rectStatName2.X, rectPost0.Top, 
									theWidth,  sizeStringHeader.Height);
			
								rectEmployee2 = new RectangleF(rectPost2.X, rectEmployee0.Top,
									theWidth,  sizeStringHeader.Height);
			
								rectDiv2 = new RectangleF(rectPost2.X, rectDiv0.Top,
									theWidth,  sizeStringHeader.Height);
			
								rectMulti2 = new RectangleF(rectPost2.X, rectMulti0.Top,
									theWidth,  sizeStringHeader.Height);

								break;


							// Four members fill all four 23.5% columns, at 1%, 25.5%, 50.5% and
							// 75.5% of the width.
							case 4:

								if (mShowCompanyName)
								{
									headerRectTopDivider = 0.86F;
									headerRectBottomDivider = 5.9F;
								}
								else
								{
									headerRectTopDivider = 0.93F;
									headerRectBottomDivider = 5.3F;
								}

								borderBottom = sizeStringDate.Width*(dateRowCount+0.9F)/2.0F + rectBounding.Height*0.01F;
								borderTop = sizeStringTitle.Height + sizeStringHeader.Height * headerRectBottomDivider + rectBounding.Height*0.01F;
								theWidth = rectBounding.Width*0.235F;
		
								// Figure out the border rectangle
								rectBorder = new RectangleF(rectBounding.Left + leftMargin, 
									rectBounding.Top + borderTop, 
									rectBounding.Width - rightMargin - leftMargin, 
									rectBounding.Height - borderTop - borderBottom);
						
								if (mShowCompanyName)
								{
									rectCompanyName0 = new RectangleF(rectBounding.Left + rectBounding.Width*0.01F, rectTitle.Height * 0.86F + rectBounding.Height * 0.01F, 
										theWidth,  sizeStringHeader.Height);
									rectStatName0 = new RectangleF(rectCompanyName0.X, rectCompanyName0.Y + rectCompanyName0.Height * headerRectTopDivider, 
										theWidth,  sizeStringHeader.Height);
								}
								else
									rectStatName0 = new RectangleF(rectBounding.Left + rectBounding.Width*0.01F, rectTitle.Height * headerRectTopDivider + rectBounding.Height * 0.01F, 
										theWidth,  sizeStringHeader.Height);
							

								rectPost0 = new RectangleF(rectStatName0.X, rectStatName0.Y + rectStatName0.Height * headerRectTopDivider, 
									theWidth,  sizeStringHeader.Height);
			
								rectEmployee0 = new RectangleF(rectPost0.X, rectPost0.Y + rectPost0.Height * headerRectTopDivider,
									theWidth,  sizeStringHeader.Height);
			
								rectDiv0 = new RectangleF(rectPost0.X, rectEmployee0.Y + rectEmployee0.Height * headerRectTopDivider,
									theWidth,  sizeStringHeader.Height);
			
								rectMulti0 = new RectangleF(rectPost0.X, rectDiv0.Y + rectDiv0.Height * headerRectTopDivider, 
									theWidth,  sizeStringHeader.Height);
					
								if (mShowCompanyName)
								{
									rectCompanyName1 = new RectangleF(rectBounding.Left + rectBounding.Width*0.255F, rectCompanyName0.Top, 
										theWidth,  sizeStringHeader.Height);
									rectStatName1 = new RectangleF(rectCompanyName1.X, rectStatName0.Top, 
										theWidth,  sizeStringHeader.Height);
								}
								else
									rectStatName1 = new RectangleF(rectBounding.Left + rectBounding.Width*0.255F, rectStatName0.Top, 
										theWidth,  sizeStringHeader.Height);

								rectPost1 = new RectangleF(rectStatName1.X, rectPost0.Top, 
									theWidth,  sizeStringHeader.Height);
			
								rectEmployee1 = new RectangleF(rectPost1.X, rectEmployee0.Top,
									theWidth,  sizeStringHeader.Height);
			
								rectDiv1 = new RectangleF(rectPost1.X, rectDiv0.Top,
									theWidth,  sizeStringHeader.Height);
			
								rectMulti1 = new RectangleF(rectPost1.X, rectMulti0.Top,
									theWidth,  sizeStringHeader.Height);
					
								if (mShowCompanyName)
								{
									rectCompanyName2 = new RectangleF(rectBounding.Left + rectBounding.Width*0.505F, rectCompanyName0.Top, 
										theWidth,  sizeStringHeader.Height);
									rectStatName2 = new RectangleF(rectCompanyName2.X, rectStatName0.Top, 
										theWidth,  sizeStringHeader.Height);
								}
								else
									rectStatName2 = new RectangleF(rectBounding.Left + rectBounding.Width*0.505F, rectStatName0.Top, 
										theWidth,  sizeStringHeader.Height);

								rectPost2 = new RectangleF(rectStatName2.X, rectPost0.Top, 
									theWidth,  sizeStringHeader.Height);
			
								rectEmployee2 = new RectangleF(rectPost2.X, rectEmployee0.Top,
									theWidth,  sizeStringHeader.Height);
			
								rectDiv2 = new RectangleF(rectPost2.X, rectDiv0.Top,
									theWidth,  sizeStringHeader.Height);
			
								rectMulti2 = new RectangleF(rectPost2.X, rectMulti0.Top,
									theWidth,  sizeStringHeader.Height);

								if (mShowCompanyName)
								{
									// The fourth column at 75.5%, aligned with the first column's
									// rows like the others.
									rectCompanyName3 = new RectangleF(rectBounding.Left + rectBounding.Width*0.755F, rectCompanyName0.Top, 
										theWidth,  sizeStringHeader.Height);
									rectStatName3 = new RectangleF(rectCompanyName3.X, rectStatName0.Top, 
										theWidth,  sizeStringHeader.Height);
								}
								else
									rectStatName3 = new RectangleF(rectBounding.Left + rectBounding.Width*0.755F, rectStatName0.Top, 
										theWidth,  sizeStringHeader.Height);

								rectPost3 = new RectangleF(rectStatName3.X, rectPost0.Top, 
									theWidth,  sizeStringHeader.Height);
			
								rectEmployee3 = new RectangleF(rectPost3.X, rectEmployee0.Top,
									theWidth,  sizeStringHeader.Height);
			
								rectDiv3 = new RectangleF(rectPost3.X, rectDiv0.Top,
									theWidth,  sizeStringHeader.Height);
			
								rectMulti3 = new RectangleF(rectPost3.X, rectMulti0.Top,
									theWidth,  sizeStringHeader.Height);

								break;

							// One member or none: statistic name on the left half and
							// post/employee on the right half, with division and multiplier below.
							// There are fewer rows, so only 4.0 or 3.3 header heights are kept.
							default:
								if (mShowCompanyName)
								{
									headerRectTopDivider = 0.86F;
									headerRectBottomDivider = 4.0F;
								}
								else
								{
									headerRectTopDivider = 0.93F;
									headerRectBottomDivider = 3.3F;
								}

								borderBottom = sizeStringDate.Width*(dateRowCount+0.9F)/2.0F + rectBounding.Height*0.01F;
								borderTop = sizeStringTitle.Height + sizeStringHeader.Height*headerRectBottomDivider + rectBounding.Height*0.01F;

								// Figure out the border rectangle
								rectBorder = new RectangleF(rectBounding.Left + leftMargin, 
									rectBounding.Top + borderTop, 
									rectBounding.Width - rightMargin - leftMargin, 
									rectBounding.Height - borderTop - borderBottom);
						
								if (mShowCompanyName)
								{
									rectCompanyName0 = new RectangleF(rectBounding.Left + rectBounding.Width*0.01F, rectTitle.Height * 0.86F + rectBounding.Height * 0.01F, 
										rectBounding.Width*0.49F, sizeStringHeader.Height);
									rectStatName0 = new RectangleF(rectCompanyName0.X, rectCompanyName0.Y + rectCompanyName0.Height * headerRectTopDivider,
										rectCompanyName0.Width, sizeStringHeader.Height);
									// rectPost0 uses 51% of the width as its x. Because
									// rectBounding.Left is zero, this is an absolute position.
									rectPost0 = new RectangleF(rectBounding.Width*0.51F, rectCompanyName0.Y,
										rectBounding.Width*0.48F, sizeStringHeader.Height);
									rectEmployee0 = new RectangleF(rectPost0.X, rectPost0.Y + rectPost0.Height * headerRectTopDivider,
										rectPost0.Width, sizeStringHeader.Height);
									rectDiv0 = new RectangleF(rectCompanyName0.X, rectEmployee0.Y + rectEmployee0.Height * headerRectTopDivider,
										rectPost0.Width, sizeStringHeader.Height);
									rectMulti0 = new RectangleF(rectCompanyName0.X, rectDiv0.Y + rectDiv0.Height * headerRectTopDivider, 
										rectPost0.Width, sizeStringHeader.Height);
								}
								else
								{
									// Without a company name, division shares the employee row and
									// the multiplier goes one row lower.
									rectStatName0 = new RectangleF(rectBounding.Left + rectBounding.Width*0.01F, rectTitle.Height * headerRectTopDivider + rectBounding.Height * 0.01F, 
										rectBounding.Width*0.49F, sizeStringHeader.Height);
									rectPost0 = new RectangleF(rectBounding.Width*0.51F, rectStatName0.Y,
										rectBounding.Width*0.48F, sizeStringHeader.Height);
									rectEmployee0 = new RectangleF(rectPost0.X, rectPost0.Y + rectPost0.Height * headerRectTopDivider,
										rectPost0.Width, sizeStringHeader.Height);
									rectDiv0 = new RectangleF(rectStatName0.X, rectEmployee0.Y,
										rectPost0.Width, sizeStringHeader.Height);
									rectMulti0 = new RectangleF(rectStatName0.X, rectEmployee0.Y + rectPost0.Height * headerRectTopDivider, 
										rectPost0.Width, sizeStringHeader.Height);
								}
								break;
						}
					}
					// Header Title Bottom Mode
					// ****************************************
					else
					{
						// Header below the plot: the title and header columns are anchored to the
						// bottom edge, and only 1.25 header rows remain above the plot.
						float theWidth = rectBounding.Width*0.23F;

						switch(graphCount)
						{
							case 2:

								if (mShowCompanyName)
								{
									headerRectTopDivider = 0.86F;
									headerRectBottomDivider = 5.7F;
									// The title top is measured up from the bottom edge by the
									// title height, the reserved header rows and a 1% margin.
									// titleStringTop, one unit above it, is where the divider line
									// is drawn later.
									rectTitle = new RectangleF(rectBounding.Left + rectBounding.Width*0.01F, 
										rectBounding.Bottom - sizeStringTitle.Height - sizeStringHeader.Height*headerRectBottomDivider - rectBounding.Height * 0.01F, 
										rectBounding.Width*0.98F, sizeStringTitle.Height);
									titleStringTop = rectTitle.Top - 1.0F;
								}
								else
								{
									headerRectTopDivider = 0.93F;
									headerRectBottomDivider = 5.05F;
									rectTitle = new RectangleF(rectBounding.Left + rectBounding.Width*0.01F, 
										rectBounding.Bottom - sizeStringTitle.Height - sizeStringHeader.Height*headerRectBottomDivider - rectBounding.Height * 0.01F, 
										rectBounding.Width*0.98F, sizeStringTitle.Height);
									titleStringTop = rectTitle.Top - 1.0F;
								}

								// The bottom border must hold the stacked date rows (here with 1.1
								// extra row) and the whole title and header block.
								borderBottom = sizeStringDate.Width*(dateRowCount + 1.1F)/2.0F + rectBounding.Height*0.01F + sizeStringTitle.Height + sizeStringHeader.Height*headerRectBottomDivider;
								borderTop = sizeStringHeader.Height*1.25F + rectBounding.Height*0.01F;
								theWidth = rectBounding.Width*0.48F;
		
								// Figure out the border rectangle
								rectBorder = new RectangleF(rectBounding.Left + leftMargin, 
									rectBounding.Top + borderTop, 
									rectBounding.Width - rightMargin - leftMargin, 
									rectBounding.Height - borderTop - borderBottom);

								if (mShowCompanyName)
								{
									// Columns start a divider fraction of the title height below
									// the title's top.
									rectCompanyName0 = new RectangleF(rectBounding.Left + rectBounding.Width*0.01F, rectTitle.Top + sizeStringTitle.Height*headerRectTopDivider, 
										theWidth,  sizeStringHeader.Height);
									rectStatName0 = new RectangleF(rectCompanyName0.X, rectCompanyName0.Y + rectCompanyName0.Height * headerRectTopDivider, 
										theWidth,  sizeStringHeader.Height);
								}
								else
									rectStatName0 = new RectangleF(rectBounding.Left + rectBounding.Width*0.01F, rectTitle.Top + sizeStringTitle.Height*headerRectTopDivider, 
										theWidth,  sizeStringHeader.Height);
			
								rectPost0 = new RectangleF(rectStatName0.X, rectStatName0.Y + rectStatName0.Height * headerRectTopDivider, 
									theWidth,  sizeStringHeader.Height);
			
								rectEmployee0 = new RectangleF(rectPost0.X, rectPost0.Y + rectPost0.Height * headerRectTopDivider,
									theWidth,  sizeStringHeader.Height);
			
								rectDiv0 = new RectangleF(rectPost0.X, rectEmployee0.Y + rectEmployee0.Height * headerRectTopDivider,
									theWidth,  sizeStringHeader.Height);
			
								rectMulti0 = new RectangleF(rectPost0.X, rectDiv0.Y + rectDiv0.Height * headerRectTopDivider, 
									theWidth,  sizeStringHeader.Height);
					
								if (mShowCompanyName)
								{
									// The second column takes its row tops from the first column,
									// so the two stay level.
									rectCompanyName1 = new RectangleF(rectBounding.Left + rectBounding.Width*0.505F, rectCompanyName0.Y, 
										theWidth,  sizeStringHeader.Height);
									rectStatName1 = new RectangleF(rectCompanyName1.X, rectStatName0.Top,
										theWidth,  sizeStringHeader.Height);
								}
								else
									rectStatName1 = new RectangleF(rectBounding.Left + rectBounding.Width*0.505F, rectStatName0.Top,
										theWidth,  sizeStringHeader.Height);

								rectPost1 = new RectangleF(rectStatName1.X, rectPost0.Y, 
									theWidth,  sizeStringHeader.Height);
			
								rectEmployee1 = new RectangleF(rectPost1.X, rectEmployee0.Y,
									theWidth,  sizeStringHeader.Height);
			
								rectDiv1 = new RectangleF(rectPost1.X, rectDiv0.Y,
									theWidth,  sizeStringHeader.Height);
			
								rectMulti1 = new RectangleF(rectPost1.X, rectMulti0.Y,
									theWidth,  sizeStringHeader.Height);
								break;


		
							// Three members again use columns at 1%, 25.5% and 75.5% of the width.
							case 3:
								if (mShowCompanyName)
								{
									headerRectTopDivider = 0.86F;
									headerRectBottomDivider = 5.7F;
									rectTitle = new RectangleF(rectBounding.Left + rectBounding.Width*0.01F, 
										rectBounding.Bottom - sizeStringTitle.Height - sizeStringHeader.Height*headerRectBottomDivider - rectBounding.Height * 0.01F, 
										rectBounding.Width*0.98F, sizeStringTitle.Height);
									titleStringTop = rectTitle.Top - 1.0F;
								}
								else
								{
									headerRectTopDivider = 0.93F;
									headerRectBottomDivider = 5.05F;
									rectTitle = new RectangleF(rectBounding.Left + rectBounding.Width*0.01F, 
										rectBounding.Bottom - sizeStringTitle.Height - sizeStringHeader.Height*headerRectBottomDivider - rectBounding.Height * 0.01F, 
										rectBounding.Width*0.98F, sizeStringTitle.Height);
									titleStringTop = rectTitle.Top - 1.0F;
								}

								borderBottom = sizeStringDate.Width*(dateRowCount + 1.1F)/2.0F + rectBounding.Height*0.01F + sizeStringTitle.Height + sizeStringHeader.Height*headerRectBottomDivider;
								borderTop = sizeStringHeader.Height*1.25F + rectBounding.Height*0.01F;
								theWidth = rectBounding.Width*0.235F;
		
								// Figure out the border rectangle
								rectBorder = new RectangleF(rectBounding.Left + leftMargin, 
									rectBounding.Top + borderTop, 
									rectBounding.Width - rightMargin - leftMargin, 
									rectBounding.Height - borderTop - borderBottom);

								if (mShowCompanyName)
								{
									rectCompanyName0 = new RectangleF(rectBounding.Left + rectBounding.Width*0.01F, rectTitle.Top + sizeStringTitle.Height*headerRectTopDivider, 
										theWidth,  sizeStringHeader.Height);
									rectStatName0 = new RectangleF(rectCompanyName0.X, rectCompanyName0.Y + rectCompanyName0.Height * headerRectTopDivider, 
										theWidth,  sizeStringHeader.Height);
								}
								else
									rectStatName0 = new RectangleF(rectBounding.Left + rectBounding.Width*0.01F, rectTitle.Top + sizeStringTitle.Height*headerRectTopDivider, 
										theWidth,  sizeStringHeader.Height);
			
								rectPost0 = new RectangleF(rectStatName0.X, rectStatName0.Y + rectStatName0.Height * headerRectTopDivider, 
									theWidth,  sizeStringHeader.Height);
			
								rectEmployee0 = new RectangleF(rectPost0.X, rectPost0.Y + rectPost0.Height * headerRectTopDivider,
									theWidth,  sizeStringHeader.Height);
			
								rectDiv0 = new RectangleF(rectPost0.X, rectEmployee0.Y + rectEmployee0.Height * headerRectTopDivider,
									theWidth,  sizeStringHeader.Height);
			
								rectMulti0 = new RectangleF(rectPost0.X, rectDiv0.Y + rectDiv0.Height * headerRectTopDivider, 
									theWidth,  sizeStringHeader.Height);
					
								if (mShowCompanyName)
								{
									// Here the company and statistic rows of the other columns are
									// computed from the title position and the first column, so
									// they line up with column one.
									rectCompanyName1 = new RectangleF(rectBounding.Left + rectBounding.Width*0.255F, rectTitle.Top + sizeStringTitle.Height*headerRectTopDivider, 
										theWidth,  sizeStringHeader.Height);
									rectStatName1 = new RectangleF(rectCompanyName1.X, rectCompanyName0.Y + rectCompanyName0.Height * headerRectTopDivider, 
										theWidth,  sizeStringHeader.Height);
								}
								else
									rectStatName1 = new RectangleF(rectBounding.Left + rectBounding.Width*0.255F, rectTitle.Top + sizeStringTitle.Height*headerRectTopDivider, 
										theWidth,  sizeStringHeader.Height);

								rectPost1 = new RectangleF(rectStatName1.X, rectPost0.Top, 
									theWidth,  sizeStringHeader.Height);
			
								rectEmployee1 = new RectangleF(rectPost1.X, rectEmployee0.Top,
									theWidth,  sizeStringHeader.Height);
			
								rectDiv1 = new RectangleF(rectPost1.X, rectDiv0.Top,
									theWidth,  sizeStringHeader.Height);
			
								rectMulti1 = new RectangleF(rectPost1.X, rectMulti0.Top,
									theWidth,  sizeStringHeader.Height);

								if (mShowCompanyName)
								{
									rectCompanyName2 = new RectangleF(rectBounding.Left + rectBounding.Width*0.755F, rectTitle.Top + sizeStringTitle.Height*headerRectTopDivider, 
										theWidth,  sizeStringHeader.Height);
									rectStatName2 = new RectangleF(rectCompanyName2.X, rectCompanyName0.Y + rectCompanyName0.Height * headerRectTopDivider, 
										theWidth,  sizeStringHeader.Height);
								}
								else
									rectStatName2 = new RectangleF(rectBounding.Left + rectBounding.Width*0.755F, rectTitle.Top + sizeStringTitle.Height*headerRectTopDivider, 
										theWidth,  sizeStringHeader.Height);

								rectPost2 = new RectangleF(rectStatName2.X, rectPost0.Top, 
									theWidth,  sizeStringHeader.Height);
			
								rectEmployee2 = new RectangleF(rectPost2.X, rectEmployee0.Top,
									theWidth,  sizeStringHeader.Height);
			
								rectDiv2 = new RectangleF(rectPost2.X, rectDiv0.Top,
									theWidth,  sizeStringHeader.Height);
			
								rectMulti2 = new RectangleF(rectPost2.X, rectMulti0.Top,
									theWidth,  sizeStringHeader.Height);

								break;


							// Four members fill the four columns, all anchored to the same title
							// position.
							case 4:
								if (mShowCompanyName)
								{
									headerRectTopDivider = 0.86F;
									headerRectBottomDivider = 5.7F;
									rectTitle = new RectangleF(rectBounding.Left + rectBounding.Width*0.01F, 
										rectBounding.Bottom - sizeStringTitle.Height - sizeStringHeader.Height*headerRectBottomDivider - rectBounding.Height * 0.01F, 
										rectBounding.Width*0.98F, sizeStringTitle.Height);
									titleStringTop = rectTitle.Top - 1.0F;
								}
								else
								{
									headerRectTopDivider = 0.93F;
									headerRectBottomDivider = 5.05F;
									rectTitle = new RectangleF(rectBounding.Left + rectBounding.Width*0.01F, 
										rectBounding.Bottom - sizeStringTitle.Height - sizeStringHeader.Height*headerRectBottomDivider - rectBounding.Height * 0.01F, 
										rectBounding.Width*0.98F, sizeStringTitle.Height);
									titleStringTop = rectTitle.Top - 1.0F;
								}

								borderBottom = sizeStringDate.Width*(dateRowCount + 1.1F)/2.0F + rectBounding.Height*0.01F + sizeStringTitle.Height + sizeStringHeader.Height*headerRectBottomDivider;
								borderTop = sizeStringHeader.Height*1.25F + rectBounding.Height*0.01F;
								theWidth = rectBounding.Width*0.235F;
		
								// Figure out the border rectangle
								rectBorder = new RectangleF(rectBounding.Left + leftMargin, 
									rectBounding.Top + borderTop, 
									rectBounding.Width - rightMargin - leftMargin, 
									rectBounding.Height - borderTop - borderBottom);

								if (mShowCompanyName)
								{
									rectCompanyName0 = new RectangleF(rectBounding.Left + rectBounding.Width*0.01F, rectTitle.Top + sizeStringTitle.Height*headerRectTopDivider, 
										theWidth,  sizeStringHeader.Height);
									rectStatName0 = new RectangleF(rectCompanyName0.X, rectCompanyName0.Y + rectCompanyName0.Height * headerRectTopDivider, 
										theWidth,  sizeStringHeader.Height);
								}
								else
									rectStatName0 = new RectangleF(rectBounding.Left + rectBounding.Width*0.01F, rectTitle.Top + sizeStringTitle.Height*headerRectTopDivider, 
										theWidth,  sizeStringHeader.Height);
			
								rectPost0 = new RectangleF(rectStatName0.X, rectStatName0.Y + rectStatName0.Height * headerRectTopDivider, 
									theWidth,  sizeStringHeader.Height);
			
								rectEmployee0 = new RectangleF(rectPost0.X, rectPost0.Y + rectPost0.Height * headerRectTopDivider,
									theWidth,  sizeStringHeader.Height);
			
								rectDiv0 = new RectangleF(rectPost0.X, rectEmployee0.Y + rectEmployee0.Height * headerRectTopDivider,
									theWidth,  sizeStringHeader.Height);
			
								rectMulti0 = new RectangleF(rectPost0.X, rectDiv0.Y + rectDiv0.Height * headerRectTopDivider, 
									theWidth,  sizeStringHeader.Height);
					
								if (mShowCompanyName)
								{
									rectCompanyName1 = new RectangleF(rectBounding.Left + rectBounding.Width*0.255F, rectTitle.Top + sizeStringTitle.Height*headerRectTopDivider, 
										theWidth,  sizeStringHeader.Height);
									rectStatName1 = new RectangleF(rectCompanyName1.X, rectCompanyName0.Y + rectCompanyName0.Height * headerRectTopDivider, 
										theWidth,  sizeStringHeader.Height);
								}
								else
									rectStatName1 = new RectangleF(rectBounding.Left + rectBounding.Width*0.255F, rectTitle.Top + sizeStringTitle.Height*headerRectTopDivider, 
										theWidth,  sizeStringHeader.Height);

								rectPost1 = new RectangleF(rectStatName1.X, rectPost0.Top, 
									theWidth,  sizeStringHeader.Height);
			
								rectEmployee1 = new RectangleF(rectPost1.X, rectEmployee0.Top,
									theWidth,  sizeStringHeader.Height);
			
								rectDiv1 = new RectangleF(rectPost1.X, rectDiv0.Top,
									theWidth,  sizeStringHeader.Height);
			
								rectMulti1 = new RectangleF(rectPost1.X, rectMulti0.Top,
									theWidth,  sizeStringHeader.Height);
					
								if (mShowCompanyName)
								{
									rectCompanyName2 = new RectangleF(rectBounding.Left + rectBounding.Width*0.505F, rectTitle.Top + sizeStringTitle.Height*headerRectTopDivider, 
										theWidth,  sizeStringHeader.Height);
									rectStatName2 = new RectangleF(rectCompanyName2.X, rectCompanyName0.Y + rectCompanyName0.Height * headerRectTopDivider, 
										theWidth,  sizeStringHeader.Height);
								}
								else
									rectStatName2 = new RectangleF(rectBounding.Left + rectBounding.Width*0.505F, rectTitle.Top + sizeStringTitle.Height*headerRectTopDivider, 
										theWidth,  sizeStringHeader.Height);

								rectPost2 = new RectangleF(rectStatName2.X, rectPost0.Top, 
									theWidth,  sizeStringHeader.Height);
			
								rectEmployee2 = new RectangleF(rectPost2.X, rectEmployee0.Top,
									theWidth,  sizeStringHeader.Height);
			
								rectDiv2 = new RectangleF(rectPost2.X, rectDiv0.Top,
									theWidth,  sizeStringHeader.Height);
			
								rectMulti2 = new RectangleF(rectPost2.X, rectMulti0.Top,
									theWidth,  sizeStringHeader.Height);

								if (mShowCompanyName)
								{
									rectCompanyName3 = new RectangleF(rectBounding.Left + rectBounding.Width*0.755F, rectTitle.Top + sizeStringTitle.Height*headerRectTopDivider, 
										theWidth,  sizeStringHeader.Height);
									rectStatName3 = new RectangleF(rectCompanyName3.X, rectCompanyName0.Y + rectCompanyName0.Height * headerRectTopDivider, 
										theWidth,  sizeStringHeader.Height);
								}
								else
									rectStatName3 = new RectangleF(rectBounding.Left + rectBounding.Width*0.755F, rectTitle.Top + sizeStringTitle.Height*headerRectTopDivider, 
										theWidth,  sizeStringHeader.Height);

								rectPost3 = new RectangleF(rectStatName3.X, rectPost0.Y, 
									theWidth,  sizeStringHeader.Height);
			
								rectEmployee3 = new RectangleF(rectPost3.X, rectEmployee0.Y,
									theWidth,  sizeStringHeader.Height);
			
								rectDiv3 = new RectangleF(rectPost3.X, rectDiv0.Y,
									theWidth,  sizeStringHeader.Height);
			
								rectMulti3 = new RectangleF(rectPost3.X, rectMulti0.Y,
									theWidth,  sizeStringHeader.Height);
								break;

							// One member or none, anchored to the bottom edge. The date width is
							// added once to the bottom border, not once per date row.
							default:
								if (mShowCompanyName)
								{
									headerRectTopDivider = 0.86F;
									headerRectBottomDivider = 4.0F;
									rectTitle = new RectangleF(rectBounding.Left + rectBounding.Width*0.01F, 
										rectBounding.Bottom - sizeStringTitle.Height - sizeStringHeader.Height*headerRectBottomDivider - rectBounding.Height * 0.01F, 
										rectBounding.Width*0.98F, sizeStringTitle.Height);
									titleStringTop = rectTitle.Top - 1.0F;
								}
								else
								{
									headerRectTopDivider = 0.93F;
									headerRectBottomDivider = 3.2F;
									rectTitle = new RectangleF(rectBounding.Left + rectBounding.Width*0.01F, 
										rectBounding.Bottom - sizeStringTitle.Height - sizeStringHeader.Height*headerRectBottomDivider - rectBounding.Height * 0.01F, 
										rectBounding.Width*0.98F, sizeStringTitle.Height);
									titleStringTop = rectTitle.Top - 1.0F;
								}

								// The bottom border adds the full header block and one date width;
								// the top border leaves 1.5 header rows.
								borderBottom = sizeStringTitle.Height + sizeStringHeader.Height*headerRectBottomDivider + sizeStringDate.Width + rectBounding.Height*0.01F;
								borderTop = sizeStringHeader.Height*1.5F + rectBounding.Height*0.01F;

								// Figure out the border rectangle
								rectBorder = new RectangleF(rectBounding.Left + leftMargin, 
									rectBounding.Top + borderTop, 
									rectBounding.Width - rightMargin - leftMargin, 
									rectBounding.Height - borderTop - borderBottom);
		
								if (mShowCompanyName)
								{
									rectCompanyName0 = new RectangleF(rectBounding.Left + rectBounding.Width*0.01F, rectTitle.Top + sizeStringTitle.Height*headerRectTopDivider, 
										rectBounding.Width*0.49F, sizeStringHeader.Height);
									rectStatName0 = new RectangleF(rectCompanyName0.X, rectCompanyName0.Y + rectCompanyName0.Height * headerRectTopDivider,
										rectCompanyName0.Width, sizeStringHeader.Height);
									rectPost0 = new RectangleF(rectBounding.Width*0.51F, rectCompanyName0.Y,
										rectBounding.Width*0.48F, sizeStringHeader.Height);
									rectEmployee0 = new RectangleF(rectPost0.X, rectPost0.Y + rectPost0.Height * headerRectTopDivider,
										rectPost0.Width, sizeStringHeader.Height);
									rectDiv0 = new RectangleF(rectCompanyName0.X, rectEmployee0.Y + rectEmployee0.Height * headerRectTopDivider,
										rectPost0.Width, sizeStringHeader.Height);
									rectMulti0 = new RectangleF(rectCompanyName0.X, rectDiv0.Y + rectDiv0.Height * headerRectTopDivider, 
										rectPost0.Width, sizeStringHeader.Height);
								}
								else
								{
									rectStatName0 = new RectangleF(rectBounding.Left + rectBounding.Width*0.01F, rectTitle.Top + sizeStringTitle.Height*headerRectTopDivider, 
										rectBounding.Width*0.49F, sizeStringHeader.Height);
									rectPost0 = new RectangleF(rectBounding.Width*0.51F, rectStatName0.Y + rectPost0.Height * headerRectTopDivider,
										rectBounding.Width*0.48F, sizeStringHeader.Height);
									rectEmployee0 = new RectangleF(rectPost0.X, rectPost0.Y + rectPost0.Height * headerRectTopDivider,
										rectPost0.Width, sizeStringHeader.Height);
									rectDiv0 = new RectangleF(rectStatName0.X, rectPost0.Y,
										rectPost0.Width, sizeStringHeader.Height);
									rectMulti0 = new RectangleF(rectStatName0.X, rectEmployee0.Y, 
										rectPost0.Width, sizeStringHeader.Height);
								}
								break;
						}
					}
		
				}
	

				// dx is the horizontal distance between period points. Twelve periods on a
				// 600-wide plot give 50, and points run from rectBorder.X to rectBorder.X + dx ×
				// numOfPeriods.
				dx = rectBorder.Width / (float)numOfPeriods;

				// Create the pens we use to draw
				if (penBlack != null) penBlack.Dispose();
				// Together with penBlack above, these pens held in fields from the previous call
				// are disposed when present before new ones replace them, because their widths
				// depend on the current size.
				if (penRed != null) penRed.Dispose();
				if (penValueLine != null) penValueLine.Dispose();
				if (penGrey != null) penGrey.Dispose();
				if (penEmployeeChangeLine != null) penEmployeeChangeLine.Dispose();

				// The line width ptsBase follows the shorter side: side × lineThickness / 1000 +
				// 0.5. A 400-high landscape graph with lineThickness 5 gives 2.5. With
				// autoShrinkLine it is capped at half the period spacing, so with dx 4 the width
				// becomes 2.
				if (rectBounding.Height > rectBounding.Width)
				{
					if (autoShrinkLine && (rectBounding.Width * lineThickness/1000.0F + 0.5F > dx/2.0F))
					{
						ptsBase = dx/2.0F;
					}
					else
					{
						ptsBase = rectBounding.Width * lineThickness/1000.0F + 0.5F;
					}
	
					// The border thickness follows the same shorter side, with no cap.
					ptsBorder = rectBounding.Width * borderThickness/1000.0F + 0.5F;
				}
				else
				{
					if (autoShrinkLine && (rectBounding.Height * lineThickness/1000.0F + 0.5F > dx/2.0F))
					{
						ptsBase = dx/2.0F;
					}
					else
					{
						ptsBase = rectBounding.Height * lineThickness/1000.0F + 0.5F;
					}
	
					ptsBorder = rectBounding.Height * borderThickness/1000.0F + 0.5F;
				}

				// The shadow is shifted down and right by ptsBase / 2.5, which is 1 unit for a
				// 2.5-wide line.
				shadowOffset = ptsBase / 2.5F;

				// Round caps make joined segments look continuous. Black and red are the two
				// segment colours, and the translucent grey pen draws shadows.
				penBlack = new Pen(Color.Black, ptsBase);
				penBlack.SetLineCap(LineCap.Round, LineCap.Round, DashCap.Round);
				penRed = new Pen(Color.FromArgb(255, 230,0,0), ptsBase);
				penRed.SetLineCap(LineCap.Round, LineCap.Round, DashCap.Round);
				penBorder = new Pen(Color.FromArgb(32,32,32), ptsBorder);
				penBorder.SetLineCap(LineCap.Round, LineCap.Round, DashCap.Round);
				// Value leader lines and date ticks are hairlines, 1/21 of the main line width.
				penValueLine = new Pen(fontColorValue, ptsBase/21.0F);
				penValueLine.SetLineCap(LineCap.Round, LineCap.Round, DashCap.Round);
				penDateLine = new Pen(fontColorDate, ptsBase/21.0F);
				penDateLine.SetLineCap(LineCap.Round, LineCap.Round, DashCap.Round);
				penGrey = new Pen(Color.FromArgb(192,160,160,160), ptsBase);
				penGrey.SetLineCap(LineCap.Round, LineCap.Round, DashCap.Round);

				// Employee-change markers are thin dotted lines in the header colour.
				penEmployeeChangeLine = new Pen(fontColorHeader, 0.1F);
				penEmployeeChangeLine.SetLineCap(LineCap.Round, LineCap.Round, DashCap.Round);
				penEmployeeChangeLine.DashStyle = DashStyle.Dot;

				Pen pen;
				// The grid pen follows the longer side instead: an 800-unit side gives 800 / 4000
				// + 0.01 = 0.21.
				if (rectBounding.Height > rectBounding.Width)
				{
					pen = new Pen(Color.FromArgb(128, 192,192,192), rectBounding.Height / 4000.0F + 0.01F);
				}
				else
				{
					pen = new Pen(Color.FromArgb(128, 192,192,192), rectBounding.Width / 4000.0F + 0.01F);
				}
	
				pen.SetLineCap(LineCap.Round, LineCap.Round, DashCap.Round);
				

				// dy0 is the spacing of horizontal grid lines and of the first scale's labels. A
				// 300-high plot with 10 divisions gives 30.
				dy0 = rectBorder.Height / graphScaleSettings0.VerticalDivisions;


				// Vertical steps of the other statistics in a combination graph
				if (m_statistic.GraphType == Prisanor.RENNENEX.Platform.Statistic.StatGraphType.Combination)
				{
					// Other members get their own spacing from their own division counts. These
					// values are used only when their scale columns are drawn.
					if (comboStat1 != null) dy1 = rectBorder.Height / graphScaleSettings1.VerticalDivisions;
					if (comboStat2 != null) dy2 = rectBorder.Height / graphScaleSettings2.VerticalDivisions;
					if (comboStat3 != null) dy3 = rectBorder.Height / graphScaleSettings3.VerticalDivisions;
				}
					

				// Full grid: interior vertical lines at periods 1 to numOfPeriods − 1 and interior
				// horizontal lines at each division. The outer edges come from the border drawn
				// later.
				if (gridStyle == Prisanor.RENNENEX.Platform.Statistic.GraphGridStyle.Full)
				{
					for(int i=1;i<numOfPeriods;i++)
					{
						g.DrawLine(pen, rectBorder.X + dx * i, rectBorder.Y + rectBorder.Height,
							rectBorder.X + dx * i, rectBorder.Y);
					}

					for(int i=1;i<graphScaleSettings0.VerticalDivisions;i++)
					{
						g.DrawLine(pen, rectBorder.X, rectBorder.Y + dy0 * i, rectBorder.X + rectBorder.Width, rectBorder.Y + dy0 * i);
					}
				}
				// The grid pen is local, so it is disposed here. The variable is reused for the
				// divider line below.
				if (pen != null) pen.Dispose();

				// Divider line between employees and the date
				if (!headerTop)
				{
					// With the header at the bottom, a faint line at titleStringTop runs from the
					// middle of the left margin to the middle of the right margin, between the
					// dates and the header.
					pen = new Pen(Color.FromArgb(128, fontColorHeader), 0.5F);
					pen.SetLineCap(LineCap.Round, LineCap.Round, DashCap.Round);
					g.DrawLine(pen, rectBorder.Left-leftMargin/2,
						titleStringTop,
						rectBorder.Right+rightMargin/2,
						titleStringTop);
					pen.Dispose();
				}

				// If this graphic is showing one post
				if (m_statistic.AssignedPost != null && m_statistic.GraphType != Statistic.StatGraphType.Combination)
				{
					// there may be employees assigned to this post
					// if so, store their data in the element
					postedEmployeeStruct = null;

					// get the total employees assigned and removed in this time span
					if(m_statistic.AssignedPost.PostedEmployees.WasEmployeeChangedDuringDateRange(startDate, endDate))
					{
						// The first pass counts employees whose assignment or removal lies
						// strictly inside the range; that count sets the array length.
						foreach (PostedEmployee pe in m_statistic.AssignedPost.PostedEmployees)
						{
							if ( (pe.DateAssigned > startDate && pe.DateAssigned < endDate) || (pe.DateRemoved > startDate && pe.DateRemoved < endDate) )
								changedEmployeeCount ++;
						}
		
						// found some in time span
						if (changedEmployeeCount > 0)
						{
							// The second pass fills the array in collection order, using j as the
							// next free slot.
							postedEmployeeStruct = new PostedEmployeeStruct[changedEmployeeCount];
							int j = 0;
							foreach (PostedEmployee pe in m_statistic.AssignedPost.PostedEmployees)
							{
								// If we find one in the span, get its assigned and removed
								if (pe.DateAssigned > startDate && pe.DateRemoved < endDate)
								{
									// Employee assigned after the start and removed before the
									// end: both x positions come from DateToXPixel, and the name
									// is centred between them.
									postedEmployeeStruct[j].floatAssignedX = this.DateToXPixel(pe.DateAssigned, numOfPeriods, startDate, endDate);
									postedEmployeeStruct[j].floatRemovedX = this.DateToXPixel(pe.DateRemoved, numOfPeriods, startDate, endDate);
									postedEmployeeStruct[j].strEmployee = pe.Employee.EmployeeName;

									// store the bound areas for this text
									postedEmployeeStruct[j].rectText.Y = rectEmployeeChangeArea.Top + rectEmployeeChangeArea.Height * 0.5F;
									// The label x is the midpoint minus half the text width.
									// Assigned at 100, removed at 300 and a 60-wide name give 170.
									postedEmployeeStruct[j].rectText.X = postedEmployeeStruct[j].floatAssignedX + (postedEmployeeStruct[j].floatRemovedX - postedEmployeeStruct[j].floatAssignedX)/2F - g.MeasureString(postedEmployeeStruct[j].strEmployee, fontEmployeeChanges).Width/2F;
									postedEmployeeStruct[j].rectText.Width = g.MeasureString(postedEmployeeStruct[j].strEmployee, fontEmployeeChanges).Width;
									postedEmployeeStruct[j].rectText.Height = g.MeasureString(postedEmployeeStruct[j].strEmployee, fontEmployeeChanges).Height;
		
									// Draw the line for assigned employee
									g.DrawLine(penEmployeeChangeLine, postedEmployeeStruct[j].floatAssignedX, rectBorder.Top,
										postedEmployeeStruct[j].floatAssignedX, rectBorder.Bottom);
									// A dotted line runs down the whole plot at each change date.
									// Short stubs reaching 20% of the band height above the plot
									// are joined by a horizontal bracket.
									g.DrawLine(penEmployeeChangeLine, postedEmployeeStruct[j].floatAssignedX, rectBorder.Top,
										postedEmployeeStruct[j].floatAssignedX, rectBorder.Top - (rectEmployeeChangeArea.Height * 0.2F));
									// Draw the line for removed employee
									g.DrawLine(penEmployeeChangeLine, postedEmployeeStruct[j].floatRemovedX, rectBorder.Top,
										postedEmployeeStruct[j].floatRemovedX, rectBorder.Bottom);
									g.DrawLine(penEmployeeChangeLine, postedEmployeeStruct[j].floatRemovedX, rectBorder.Top,
										postedEmployeeStruct[j].floatRemovedX, rectBorder.Top - (rectEmployeeChangeArea.Height * 0.2F));
									// connect the two
									g.DrawLine(penEmployeeChangeLine, postedEmployeeStruct[j].floatAssignedX, rectBorder.Top - (rectEmployeeChangeArea.Height * 0.2F),
										postedEmployeeStruct[j].floatRemovedX, rectBorder.Top - (rectEmployeeChangeArea.Height * 0.2F));
		
									j++;
								}
									// found one who was hired before time span, but removed within
								else if ((pe.DateAssigned <= startDate && pe.DateRemoved > startDate && pe.DateRemoved < endDate))
								{
									// this employee filled the start date
									postedEmployeeStruct[j].floatAssignedX = -1;
									// floatAssignedX of −1 marks an employee already in post at
									// the start. Later placement code tests for this value and
									// right-aligns the name to the removal point.
									postedEmployeeStruct[j].floatRemovedX = this.DateToXPixel(pe.DateRemoved, numOfPeriods, startDate, endDate);
									postedEmployeeStruct[j].strEmployee = pe.Employee.EmployeeName;
		
									postedEmployeeStruct[j].rectText.Y = rectEmployeeChangeArea.Top + rectEmployeeChangeArea.Height * 0.5F;
									// The name ends exactly at the removal point, and the bracket
									// runs from there to the plot's left edge.
									postedEmployeeStruct[j].rectText.X = postedEmployeeStruct[j].floatRemovedX - g.MeasureString(postedEmployeeStruct[j].strEmployee, fontEmployeeChanges).Width;
									postedEmployeeStruct[j].rectText.Width = g.MeasureString(postedEmployeeStruct[j].strEmployee, fontEmployeeChanges).Width;
									postedEmployeeStruct[j].rectText.Height = g.MeasureString(postedEmployeeStruct[j].strEmployee, fontEmployeeChanges).Height;
		
									// Draw the line for removed employee
									g.DrawLine(penEmployeeChangeLine, postedEmployeeStruct[j].floatRemovedX, rectBorder.Top,
										postedEmployeeStruct[j].floatRemovedX, rectBorder.Bottom);
									g.DrawLine(penEmployeeChangeLine, postedEmployeeStruct[j].floatRemovedX, rectBorder.Top,
										postedEmployeeStruct[j].floatRemovedX, rectBorder.Top - (rectEmployeeChangeArea.Height * 0.2F));
									// Connect to left edge of graph
									g.DrawLine(penEmployeeChangeLine, postedEmployeeStruct[j].floatRemovedX, rectBorder.Top - (rectEmployeeChangeArea.Height * 0.2F),
										rectBorder.Left, rectBorder.Top - (rectEmployeeChangeArea.Height * 0.2F));
							
									j++;
								}
								// found one who was hired in time span.
								else if (pe.DateAssigned > startDate && pe.DateAssigned < endDate && pe.DateRemoved >= endDate)
								{
									// floatRemovedX of −1 marks an employee still in post at the
									// end. The name starts at the assignment point, and the
									// bracket runs to the right edge.
									postedEmployeeStruct[j].floatAssignedX = this.DateToXPixel(pe.DateAssigned, numOfPeriods, startDate, endDate);
									postedEmployeeStruct[j].floatRemovedX = -1;
									postedEmployeeStruct[j].strEmployee = pe.Employee.EmployeeName;
		
									postedEmployeeStruct[j].rectText.Y = rectEmployeeChangeArea.Top + rectEmployeeChangeArea.Height * 0.5F;
									postedEmployeeStruct[j].rectText.X = postedEmployeeStruct[j].floatAssignedX;
									postedEmployeeStruct[j].rectText.Width = g.MeasureString(postedEmployeeStruct[j].strEmployee, fontEmployeeChanges).Width;
									postedEmployeeStruct[j].rectText.Height = g.MeasureString(postedEmployeeStruct[j].strEmployee, fontEmployeeChanges).Height;
		
									// Draw line for hiring employee
									g.DrawLine(penEmployeeChangeLine, postedEmployeeStruct[j].floatAssignedX, rectBorder.Top,
										postedEmployeeStruct[j].floatAssignedX, rectBorder.Bottom);
									g.DrawLine(penEmployeeChangeLine, postedEmployeeStruct[j].floatAssignedX, rectBorder.Top,
										postedEmployeeStruct[j].floatAssignedX, rectBorder.Top - (rectEmployeeChangeArea.Height * 0.2F));
									// connect to right edge of graph
									g.DrawLine(penEmployeeChangeLine, postedEmployeeStruct[j].floatAssignedX, rectBorder.Top - (rectEmployeeChangeArea.Height * 0.2F),
										rectBorder.Right, rectBorder.Top - (rectEmployeeChangeArea.Height * 0.2F));
		
									j++;
								}
							}
						}
					}
				}

				// Draw the graph - if there's data to draw
				m_infoPoints.Clear();

				// From here the plot is clipped to rectBorder. The previous clip is put back after
				// the plot lines are drawn.
				Region r = new Region(rectBorder);
				Region oldRegion = g.Clip;
				g.Clip = r;

				// If nothing, we're done
				if (graphScaleSettings0 == null) return;
				// A scale whose Top and Bottom are both zero has no range to map values onto, so
				// nothing more is drawn.
				if (graphScaleSettings0 != null && graphScaleSettings0.Top == 0 && graphScaleSettings0.Bottom == 0) return;
				if (numOfPeriods <= 0) return;

				// if we don't have our y points, we're done
				if (graphY0 == null) return;

				// The loops below read values and points at indices up to numOfPeriods + 1, for
				// the segment to the next point. The arrays are therefore expected to hold at
				// least numOfPeriods + 2 entries.
				if (numOfPeriods > graphY0.Length) return;
	
	
				if (m_statistic.GraphType != Statistic.StatGraphType.Combination)
				{
					// Each point's x is its index times dx from the left edge. y is updated only
					// where a value exists, so a null period keeps whatever y its point had
					// before; segments and dots need non-null values, so it is not drawn.
					for(int i=0;i<=numOfPeriods;i++)
					{
						graphPoint0[i].X = rectBorder.X + dx*i;
						if (graphY0[i] != null) graphPoint0[i].Y = ValueToYPixel(m_statistic.UpsideDown, Convert.ToDecimal(graphY0[i]), graphScaleSettings0);
					}
				}
				else
				{
					// Determine whether the combined scale is upside down
					if (comboStat0 != null && comboStat0.StatisticID > 0)
					{
						// The first member that has a saved statistic decides the direction of the
						// combined scale.
						combinedUpsideDown = comboStat0.UpsideDown;
					}
					else if (comboStat1 != null && comboStat1.StatisticID > 0)
					{
						combinedUpsideDown = comboStat1.UpsideDown;
					}
					else if (comboStat2 != null && comboStat2.StatisticID > 0)
					{
						combinedUpsideDown = comboStat2.UpsideDown;
					}
					else if (comboStat3 != null && comboStat3.StatisticID > 0)
					{
						combinedUpsideDown = comboStat3.UpsideDown;
					}


					if (comboStat0 != null && comboStat0.StatisticID > 0)
					{
						for(int i=0;i<=numOfPeriods;i++)
						{
							graphPoint0[i].X = rectBorder.X + dx*i;
							// With matched scales every member is mapped through the combined
							// scale and the combined direction. Otherwise each member uses its own
							// scale setting and its own UpsideDown flag.
							if (graphY0[i] != null) 
								if (m_statistic.CombinationGraphSettings.MatchScales)
									graphPoint0[i].Y = ValueToYPixel(combinedUpsideDown, Convert.ToDecimal(graphY0[i]), graphScaleSettingsCombined);
								else
									graphPoint0[i].Y = ValueToYPixel(comboStat0.UpsideDown, Convert.ToDecimal(graphY0[i]), graphScaleSettings0);
						}
					}

					if (comboStat1 != null && comboStat1.StatisticID > 0)
					{
						for(int i=0;i<=numOfPeriods;i++)
						{
							graphPoint1[i].X = rectBorder.X + dx*i;
							if (graphY1[i] != null) 
								if (m_statistic.CombinationGraphSettings.MatchScales)
									graphPoint1[i].Y = ValueToYPixel(combinedUpsideDown, Convert.ToDecimal(graphY1[i]), graphScaleSettingsCombined);
								else
									graphPoint1[i].Y = ValueToYPixel(comboStat1.UpsideDown, Convert.ToDecimal(graphY1[i]), graphScaleSettings1);
						}
					}

					if (comboStat2 != null && comboStat2.StatisticID > 0)
					{
						for(int i=0;i<=numOfPeriods;i++)
						{
							graphPoint2[i].X = rectBorder.X + dx*i;
							if (graphY2[i] != null) 
								if (m_statistic.CombinationGraphSettings.MatchScales)
									graphPoint2[i].Y = ValueToYPixel(combinedUpsideDown, Convert.ToDecimal(graphY2[i]), graphScaleSettingsCombined);
								else
									graphPoint2[i].Y = ValueToYPixel(comboStat2.UpsideDown, Convert.ToDecimal(graphY2[i]), graphScaleSettings2);
						}
					}

					if (comboStat3 != null && comboStat3.StatisticID > 0)
					{
						for(int i=0;i<=numOfPeriods;i++)
						{
							graphPoint3[i].X = rectBorder.X + dx*i;
							if (graphY3[i] != null) 
								if (m_statistic.CombinationGraphSettings.MatchScales)
									graphPoint3[i].Y = ValueToYPixel(combinedUpsideDown, Convert.ToDecimal(graphY3[i]), graphScaleSettingsCombined);
								else
									graphPoint3[i].Y = ValueToYPixel(comboStat3.UpsideDown, Convert.ToDecimal(graphY3[i]), graphScaleSettings3);
						}
					}
				}




				// Draw the grey shadow
				if (shadow)
				{
					// Shadow pass: the same segments are drawn first in translucent grey, shifted
					// by shadowOffset, so the coloured lines drawn afterwards lie on top.
					if (m_statistic.GraphType != Statistic.StatGraphType.Combination)
					{
						for(int returnI = 0; returnI <= numOfPeriods; returnI++)
						{
							// A segment needs values at both ends. Segments whose next point has
							// an x of 2 or less are skipped.
							if (graphY0[returnI] != null && graphY0[returnI + 1] != null && graphPoint0[returnI + 1].X > 2.0F)
							{
								DrawLineSafe(g, penGrey,
									graphPoint0[returnI].X + shadowOffset, graphPoint0[returnI].Y + shadowOffset,  
									graphPoint0[returnI + 1].X + shadowOffset, graphPoint0[returnI + 1].Y + shadowOffset,
									rectBounding);
							}
							else if (graphY0[returnI] != null && graphY0[returnI + 1] == null)
							{
								// A value with no neighbour on either side gets a dot. The left
								// and top are offset by a third of the pen width and the size is
								// two thirds of it, so a 3-wide pen gives a 2-wide dot centred on
								// the point.
								if (returnI == 0 || (returnI > 0 && graphY0[returnI - 1] == null))
								{
									// draw single dot at start
									DrawEllipseSafe(g, penGrey, graphPoint0[returnI].X + shadowOffset - (float)(penGrey.Width/3.0)
										, graphPoint0[returnI].Y + shadowOffset - (float)(penGrey.Width/3.0), penGrey.Width*0.667F, penGrey.Width*0.667F,
										rectBounding);
								}
							}
						}
					}
					else
					{
						if (comboStat0 != null)
						{
							// Each member's shadow uses that member's dash style, set on the
							// shared grey pen before its loop.
							penGrey.DashStyle = dashStyle0;
							for(int returnI = 0; returnI <= numOfPeriods; returnI++)
							{
								if (graphY0[returnI] != null && graphY0[returnI + 1] != null)
								{
									DrawLineSafe(g, penGrey,
										graphPoint0[returnI].X + shadowOffset, graphPoint0[returnI].Y + shadowOffset,  
										graphPoint0[returnI + 1].X + shadowOffset, graphPoint0[returnI + 1].Y + shadowOffset,
										rectBounding);
								}
								else if (graphY0[returnI] != null && graphY0[returnI + 1] == null)
								{
									if (returnI == 0 || (returnI > 0 && graphY0[returnI - 1] == null))
									{
										// draw single dot at start
										DrawEllipseSafe(g, penGrey, graphPoint0[returnI].X + shadowOffset - (float)(penGrey.Width/3.0)
											, graphPoint0[returnI].Y + shadowOffset - (float)(penGrey.Width/3.0), penGrey.Width*0.667F, penGrey.Width*0.667F,
											rectBounding);
									}
								}
							}
						}
						if (comboStat1 != null)
						{
							penGrey.DashStyle = dashStyle1;
							// Shadow widths step down per member: ptsBase, then 0.9, 0.8 and 0.7
							// of it, matching the widths of the coloured lines.
							penGrey.Width = ptsBase * 0.9F;
							for(int returnI = 0; returnI <= numOfPeriods; returnI++)
							{
								if (graphY1[returnI] != null && graphY1[returnI + 1] != null)
								{
									DrawLineSafe(g, penGrey,
										graphPoint1[returnI].X + shadowOffset, graphPoint1[returnI].Y + shadowOffset,  
										graphPoint1[returnI + 1].X + shadowOffset, graphPoint1[returnI + 1].Y + shadowOffset,
										rectBounding);
								}
								else if (graphY1[returnI] != null && graphY1[returnI + 1] == null)
								{
									if (returnI == 0 || (returnI > 0 && graphY1[returnI - 1] == null))
									{
										// draw single dot at start
										DrawEllipseSafe(g, penGrey, graphPoint1[returnI].X + shadowOffset - (float)(penGrey.Width/3.0)
											, graphPoint1[returnI].Y + shadowOffset - (float)(penGrey.Width/3.0), penGrey.Width*0.667F, penGrey.Width*0.667F,
											rectBounding);
									}
								}
							}
						}
						if (comboStat2 != null)
						{
							penGrey.DashStyle = dashStyle2;
							penGrey.Width = ptsBase * 0.8F;
							for(int returnI = 0; returnI <= numOfPeriods; returnI++)
							{
								if (graphY2[returnI] != null && graphY2[returnI + 1] != null)
								{
									DrawLineSafe(g, penGrey,
										graphPoint2[returnI].X + shadowOffset, graphPoint2[returnI].Y + shadowOffset,  
										graphPoint2[returnI + 1].X + shadowOffset, graphPoint2[returnI + 1].Y + shadowOffset,
										rectBounding);
								}
								else if (graphY2[returnI] != null && graphY2[returnI + 1] == null)
								{
									if (returnI == 0 || (returnI > 0 && graphY2[returnI - 1] == null))
									{
										// draw single dot at start
										DrawEllipseSafe(g, penGrey, graphPoint2[returnI].X + shadowOffset - (float)(penGrey.Width/3.0)
											, graphPoint2[returnI].Y + shadowOffset - (float)(penGrey.Width/3.0), penGrey.Width*0.667F, penGrey.Width*0.667F,
											rectBounding);
									}
								}
							}
						}
						if (comboStat3 != null)
						{
							penGrey.DashStyle = dashStyle3;
							penGrey.Width = ptsBase * 0.7F;
							for(int returnI = 0; returnI <= numOfPeriods; returnI++)
							{
								if (graphY3[returnI] != null && graphY3[returnI + 1] != null)
								{
									DrawLineSafe(g, penGrey,
										graphPoint3[returnI].X + shadowOffset, graphPoint3[returnI].Y + shadowOffset,  
										graphPoint3[returnI + 1].X + shadowOffset, graphPoint3[returnI + 1].Y + shadowOffset,
										rectBounding);
								}
								else if (graphY3[returnI] != null && graphY3[returnI + 1] == null)
								{
									if (returnI == 0 || (returnI > 0 && graphY3[returnI - 1] == null))
									{
										// draw single dot at start
										DrawEllipseSafe(g, penGrey, graphPoint3[returnI].X + shadowOffset - (float)(penGrey.Width/3.0)
											, graphPoint3[returnI].Y + shadowOffset - (float)(penGrey.Width/3.0), penGrey.Width*0.667F, penGrey.Width*0.667F,
											rectBounding);
									}
								}
							}
						}
					}
	
				}

				// Draw the actual graph
				if (m_statistic.GraphType != Statistic.StatGraphType.Combination)
				{
					for(int returnI = 0; returnI <= numOfPeriods; returnI++)
					{
						// Segment colour: black when the value rises on a normal statistic or
						// falls on an upside-down one, otherwise red. Equal values are black
						// either way, so 5 → 7 on a normal statistic is black and 7 → 5 is red.
						if (graphY0[returnI] != null && graphY0[returnI + 1] != null && graphPoint0[returnI + 1].X > 2.0F)
						{
							// graphTop and graphBottom are simply this period's value and the next
							// one.
							float graphTop = System.Convert.ToSingle(graphY0[returnI]);
							float graphBottom = System.Convert.ToSingle(graphY0[returnI + 1]);

							if ((graphTop <= graphBottom && !m_statistic.UpsideDown)||(graphTop >= graphBottom && m_statistic.UpsideDown))
							{
								DrawLineSafe(g, penBlack,
									graphPoint0[returnI].X, graphPoint0[returnI].Y,  
									graphPoint0[returnI + 1].X, graphPoint0[returnI + 1].Y,
									rectBounding);
							}
							else
							{
								DrawLineSafe(g, penRed,
									graphPoint0[returnI].X, graphPoint0[returnI].Y,  
									graphPoint0[returnI + 1].X, graphPoint0[returnI + 1].Y,
									rectBounding);
							}

							// Add data point to collection for tooltip
							m_infoPoints.Add(new GraphInfoPoint(graphPoint0[returnI].X-dx*0.5F,rectBorder.Y,dx,rectBorder.Height,
								graphDate0[returnI].ToString("dd MMM yyyy, ddd") + ":  " + m_statistic.NumberPrefix + m_statistic.FormatEntryValue(graphY0[returnI], false) + "",
								graphNote0[returnI]));
						}
						else if (graphY0[returnI] != null && graphY0[returnI + 1] == null)
						{
							// draw single dot somehow
							if (returnI == 0 || (returnI > 0 && graphY0[returnI - 1] == null))
							{
								// A point with no neighbour on either side is drawn as a small dot
								// centred on it, two thirds of the pen width across.
								DrawEllipseSafe(g, penBlack, graphPoint0[returnI].X - (float)(penBlack.Width/3.0)
									, graphPoint0[returnI].Y - (float)(penBlack.Width/3.0), penBlack.Width*0.667F, penBlack.Width*0.667F,
									rectBounding);
							}
														
							// Each hover rectangle is dx wide, centred on its point and as tall as
							// the plot. Its text holds the date, the number prefix and the
							// formatted value, and the period's note is passed separately.
							m_infoPoints.Add(new GraphInfoPoint(graphPoint0[returnI].X-dx*0.5F,rectBorder.Y,dx,rectBorder.Height,
								graphDate0[returnI].ToString("dd MMM yyyy, ddd") + ":  " + m_statistic.NumberPrefix + m_statistic.FormatEntryValue(graphY0[returnI], false) + "",
								graphNote0[returnI]));

						}
						else if (graphY0[returnI] == null)
						{
							// Nothing to draw
							m_infoPoints.Add(new GraphInfoPoint(graphPoint0[returnI].X-dx*0.5F,rectBorder.Y,dx,rectBorder.Height,
								graphDate0[returnI].ToString("dd MMM yyyy, ddd") + ":   " + "--",""));
						}
					}




					// This is the log point information
					m_changesLogPoints.Clear();
					// Change-log notes dated within startDate..endDate, both ends included, become
					// hover points on the bottom edge of the plot.
					foreach(Note n in mChangesLog)
					{
						if (n.NoteDate >= startDate && n.NoteDate <= endDate)
						{
							float left = DateToXPixel(n.NoteDate,numOfPeriods,startDate,endDate);

							// The hover text starts with the date. It adds the statistic, post and
							// employee names on new lines only when their IDs are above zero.
							string toolTip = n.NoteDate.ToShortDateString();
							if (n.StatisticID > 0) toolTip += "\r\n" + n.StatisticName;
							if (n.PostID > 0) toolTip += "\r\n" + n.PostTitle;
							if (n.EmployeeID > 0) toolTip += "\r\n" + n.EmployeeName;

							// The icon rectangle is centred on the note's x, and its top is a
							// third of its height above the plot bottom.
							m_changesLogPoints.Add(new GraphInfoPoint(left-changesLogCircleWidth/2,rectBorder.Bottom - changesLogCircleHeight/3, changesLogCircleWidth, changesLogCircleHeight,
								toolTip, n.Text));
						}
					}

					// move neighbouring log points apart when they overlap
					for(int i=0;i<m_changesLogPoints.Count;i++)
					{
						// One pass over neighbouring pairs in list order: when two icons overlap,
						// the first moves up 2 and the second down 2. Each check sees earlier
						// moves, so with three overlapping icons the middle one can end where it
						// started.
						if (i < m_changesLogPoints.Count - 1)
						{
							RectangleF r1 = new RectangleF(m_changesLogPoints[i].X, m_changesLogPoints[i].Y, m_changesLogPoints[i].Width, m_changesLogPoints[i].Height);
							RectangleF r2 = new RectangleF(m_changesLogPoints[i+1].X, m_changesLogPoints[i+1].Y, m_changesLogPoints[i+1].Width, m_changesLogPoints[i+1].Height);
							if (r1.IntersectsWith(r2))
							{
								m_changesLogPoints[i].Y = m_changesLogPoints[i].Y - 2;
								m_changesLogPoints[i+1].Y = m_changesLogPoints[i+1].Y + 2;
							}
						}
					}					

				}
				else
				{
					// Add data point to collection for tooltip
					for(int returnI = 0; returnI <= numOfPeriods; returnI++)
					{
						// Combination mode first adds one hover point per period holding the
						// statistic abbreviation. Each member then writes or appends its own line
						// at the same index, so the list index must equal the period index.
						m_infoPoints.Add(new GraphInfoPoint(graphPoint0[returnI].X-dx*0.5F,rectBorder.Y,dx,rectBorder.Height,
							m_statistic.Abbreviation, ""));

					}

					if (comboStat0 != null)
					{
						// Dash style and width are set per member so each line matches its legend
						// sample. Later members use 0.9, 0.8 and 0.7 of ptsBase.
						penBlack.DashStyle = dashStyle0;
						penRed.DashStyle = dashStyle0;
						penBlack.Width = ptsBase;
						penRed.Width = ptsBase;

						for(int returnI = 0; returnI <= numOfPeriods; returnI++)
						{
							if (graphY0[returnI] != null && graphY0[returnI + 1] != null)
							{
								// The first member sets the hover text with plain assignment,
								// replacing the abbreviation placed earlier. The later members
								// append to it.
								float thisGraphTop = System.Convert.ToSingle(graphY0[returnI]);
								float nextGraphBottom = System.Convert.ToSingle(graphY0[returnI + 1]);

								// With a normal combined scale: rising is black for a normal
								// member, falling is black for an upside-down member, equal values
								// are black, and anything else is red.
								if (!combinedUpsideDown)
								{
									if ((thisGraphTop <= nextGraphBottom && !comboStat0.UpsideDown)||(thisGraphTop >= nextGraphBottom && comboStat0.UpsideDown))
									{
										DrawLineSafe(g, penBlack,
											graphPoint0[returnI].X, graphPoint0[returnI].Y,  
											graphPoint0[returnI + 1].X, graphPoint0[returnI + 1].Y,
											rectBounding);
									}
									else
									{
										DrawLineSafe(g, penRed,
											graphPoint0[returnI].X, graphPoint0[returnI].Y,  
											graphPoint0[returnI + 1].X, graphPoint0[returnI + 1].Y,
											rectBounding);
									}
								}
								else
								{
									// With an upside-down combined scale, red is chosen for a rise
									// on an upside-down member or a fall on a normal one.
									// Everything else, equal values included, is black.
									if ((thisGraphTop < nextGraphBottom && comboStat0.UpsideDown)||(thisGraphTop > nextGraphBottom && !comboStat0.UpsideDown))
									{
										DrawLineSafe(g, penRed,
											graphPoint0[returnI].X, graphPoint0[returnI].Y,  
											graphPoint0[returnI + 1].X, graphPoint0[returnI + 1].Y,
											rectBounding);
									}
									else
									{
										DrawLineSafe(g, penBlack,
											graphPoint0[returnI].X, graphPoint0[returnI].Y,  
											graphPoint0[returnI + 1].X, graphPoint0[returnI + 1].Y,
											rectBounding);
									}
								}

								// Add data point to collection for tooltip						
								m_infoPoints[returnI].Text = " ● " + comboStat0.Abbreviation + " " + graphDate0[returnI].ToString("dd MMM yyyy, ddd") + ":  " + comboStat0.NumberPrefix + comboStat0.FormatEntryValue(graphY0[returnI], false) + " " + graphNote0[returnI] + "\r\n";

							}
							else if (graphY0[returnI] != null && graphY0[returnI + 1] == null)
							{
								// draw single dot somehow
								if (returnI == 0 || (returnI > 0 && graphY0[returnI - 1] == null))
								{
									DrawEllipseSafe(g, penBlack, graphPoint0[returnI].X - (float)(penBlack.Width/3.0)
										, graphPoint0[returnI].Y - (float)(penBlack.Width/3.0), penBlack.Width*0.667F, penBlack.Width*0.667F,
										rectBounding);
								}
														


								// Add data point to collection for tooltip
								m_infoPoints[returnI].Text = " ● " + comboStat0.Abbreviation + " " + graphDate0[returnI].ToString("dd MMM yyyy, ddd") + ":  " + comboStat0.NumberPrefix + comboStat0.FormatEntryValue(graphY0[returnI], false) + " " + graphNote0[returnI] + "\r\n";

							}
							else if (graphY0[returnI] == null)
							{
								// Add data point to collection for tooltip
								m_infoPoints[returnI].Text = " ● " + comboStat0.Abbreviation + " " + graphDate0[returnI].ToString("dd MMM yyyy, ddd") + ":   " + "--" + "\r\n";
							}
						}
					}
					
					if (comboStat1 != null)
					{
						penBlack.DashStyle = dashStyle1;
						penRed.DashStyle = dashStyle1;
						penBlack.Width = ptsBase * 0.9F;
						penRed.Width = ptsBase * 0.9F;

						for(int returnI = 0; returnI <= numOfPeriods; returnI++)
						{
							if (graphY1[returnI] != null && graphY1[returnI + 1] != null)
							{
								float thisGraphTop = System.Convert.ToSingle(graphY1[returnI]);
								float nextGraphBottom = System.Convert.ToSingle(graphY1[returnI + 1]);

								if (!combinedUpsideDown)
								{
									if ((thisGraphTop <= nextGraphBottom && !comboStat1.UpsideDown)||(thisGraphTop >= nextGraphBottom && comboStat1.UpsideDown))
									{
										DrawLineSafe(g, penBlack,
											graphPoint1[returnI].X, graphPoint1[returnI].Y,  
											graphPoint1[returnI + 1].X, graphPoint1[returnI + 1].Y,
											rectBounding);
									}
									else
									{
										DrawLineSafe(g, penRed,
											graphPoint1[returnI].X, graphPoint1[returnI].Y,  
											graphPoint1[returnI + 1].X, graphPoint1[returnI + 1].Y,
											rectBounding);
									}
								}
								else
								{
									if ((thisGraphTop < nextGraphBottom && comboStat1.UpsideDown)||(thisGraphTop > nextGraphBottom && !comboStat1.UpsideDown))
									{
										DrawLineSafe(g, penRed,
											graphPoint1[returnI].X, graphPoint1[returnI].Y,  
											graphPoint1[returnI + 1].X, graphPoint1[returnI + 1].Y,
											rectBounding);
									}
									else
									{
										DrawLineSafe(g, penBlack,
											graphPoint1[returnI].X, graphPoint1[returnI].Y,  
											graphPoint1[returnI + 1].X, graphPoint1[returnI + 1].Y,
											rectBounding);
									}
								}
								
								// The second member appends its own line to the same period's
								// hover text.
								m_infoPoints[returnI].Text += " ● " + comboStat1.Abbreviation + " " + graphDate1[returnI].ToString("dd MMM yyyy, ddd") + ":  " + comboStat1.NumberPrefix + comboStat1.FormatEntryValue(graphY1[returnI], false) + " " + graphNote1[returnI] + "\r\n";

							}
							else if (graphY1[returnI] != null && graphY1[returnI + 1] == null)
							{
								// draw single dot somehow
								if (returnI == 0 || (returnI > 0 && graphY1[returnI - 1] == null))
								{
									DrawEllipseSafe(g, penBlack, graphPoint1[returnI].X - (float)(penBlack.Width/3.0)
										, graphPoint1[returnI].Y - (float)(penBlack.Width/3.0), penBlack.Width*0.667F, penBlack.Width*0.667F,
										rectBounding);
								}
														

								// Add data point to collection for tooltip
								m_infoPoints[returnI].Text += " ● " + comboStat1.Abbreviation + " " + graphDate1[returnI].ToString("dd MMM yyyy, ddd") + ":  " + comboStat1.NumberPrefix + comboStat1.FormatEntryValue(graphY1[returnI], false) + " " + graphNote1[returnI] + "\r\n";

							}
							else if (graphY1[returnI] == null)
							{
								// Add data point to collection for tooltip
								m_infoPoints[returnI].Text += " ● " + comboStat1.Abbreviation + " " + graphDate1[returnI].ToString("dd MMM yyyy, ddd") + ":   " + "--" + "\r\n";
							}
						}
					}

					if (comboStat2 != null)
					{
						penBlack.DashStyle = dashStyle2;
						penRed.DashStyle = dashStyle2;
						penBlack.Width = ptsBase * 0.8F;
						penRed.Width = ptsBase * 0.8F;

						for(int returnI = 0; returnI <= numOfPeriods; returnI++)
						{
							if (graphY2[returnI] != null && graphY2[returnI + 1] != null)
							{
								float thisGraphTop = System.Convert.ToSingle(graphY2[returnI]);
								float nextGraphBottom = System.Convert.ToSingle(graphY2[returnI + 1]);

								if (!combinedUpsideDown)
								{
									if ((thisGraphTop <= nextGraphBottom && !comboStat2.UpsideDown)||(thisGraphTop >= nextGraphBottom && comboStat2.UpsideDown))
									{
										DrawLineSafe(g, penBlack,
											graphPoint2[returnI].X, graphPoint2[returnI].Y,  
											graphPoint2[returnI + 1].X, graphPoint2[returnI + 1].Y,
											rectBounding);
									}
									else
									{
										DrawLineSafe(g, penRed,
											graphPoint2[returnI].X, graphPoint2[returnI].Y,  
											graphPoint2[returnI + 1].X, graphPoint2[returnI + 1].Y,
											rectBounding);
									}
								}
								else
								{
									if ((thisGraphTop < nextGraphBottom && comboStat2.UpsideDown)||(thisGraphTop > nextGraphBottom && !comboStat2.UpsideDown))
									{
										DrawLineSafe(g, penRed,
											graphPoint2[returnI].X, graphPoint2[returnI].Y,  
											graphPoint2[returnI + 1].X, graphPoint2[returnI + 1].Y,
											rectBounding);
									}
									else
									{
										DrawLineSafe(g, penBlack,
											graphPoint2[returnI].X, graphPoint2[returnI].Y,  
											graphPoint2[returnI + 1].X, graphPoint2[returnI + 1].Y,
											rectBounding);
									}
								}

								m_infoPoints[returnI].Text += " ● " + comboStat2.Abbreviation + " " + graphDate2[returnI].ToString("dd MMM yyyy, ddd") + ":  " + comboStat2.NumberPrefix + comboStat2.FormatEntryValue(graphY2[returnI], false) + " " + graphNote2[returnI] + "\r\n";

							}
							else if (graphY2[returnI] != null && graphY2[returnI + 1] == null)
							{
								// draw single dot somehow
								if (returnI == 0 || (returnI > 0 && graphY2[returnI - 1] == null))
								{
									DrawEllipseSafe(g, penBlack, graphPoint2[returnI].X - (float)(penBlack.Width/3.0)
										, graphPoint2[returnI].Y - (float)(penBlack.Width/3.0), penBlack.Width*0.667F, penBlack.Width*0.667F,
										rectBounding);
								}
														

								// Add data point to collection for tooltip
								m_infoPoints[returnI].Text += " ● " + comboStat2.Abbreviation + " " + graphDate2[returnI].ToString("dd MMM yyyy, ddd") + ":  " + comboStat2.NumberPrefix + comboStat2.FormatEntryValue(graphY2[returnI], false) + " " + graphNote2[returnI] + "\r\n";

							}
							else if (graphY2[returnI] == null)
							{
								// Add data point to collection for tooltip
								m_infoPoints[returnI].Text += " ● " + comboStat2.Abbreviation + " " + graphDate2[returnI].ToString("dd MMM yyyy, ddd") + ":   " + "--" + "\r\n";
							}
						}
					}

					if (comboStat3 != null)
					{
						penBlack.DashStyle = dashStyle3;
						penRed.DashStyle = dashStyle3;
						penBlack.Width = ptsBase * 0.7F;
						penRed.Width = ptsBase * 0.7F;

						for(int returnI = 0; returnI <= numOfPeriods; returnI++)
						{
							if (graphY3[returnI] != null && graphY3[returnI + 1] != null)
							{
								float thisGraphTop = System.Convert.ToSingle(graphY3[returnI]);
								float nextGraphBottom = System.Convert.ToSingle(graphY3[returnI + 1]);

								if (!combinedUpsideDown)
								{
									if ((thisGraphTop <= nextGraphBottom && !comboStat3.UpsideDown)||(thisGraphTop >= nextGraphBottom && comboStat3.UpsideDown))
									{
										DrawLineSafe(g, penBlack,
											graphPoint3[returnI].X, graphPoint3[returnI].Y,  
											graphPoint3[returnI + 1].X, graphPoint3[returnI + 1].Y,
											rectBounding);
									}
									else
									{
										DrawLineSafe(g, penRed,
											graphPoint3[returnI].X, graphPoint3[returnI].Y,  
											graphPoint3[returnI + 1].X, graphPoint3[returnI + 1].Y,
											rectBounding);
									}
								}
								else
								{
									if ((thisGraphTop < nextGraphBottom && comboStat3.UpsideDown)||(thisGraphTop > nextGraphBottom && !comboStat3.UpsideDown))
									{
										DrawLineSafe(g, penRed,
											graphPoint3[returnI].X, graphPoint3[returnI].Y,  
											graphPoint3[returnI + 1].X, graphPoint3[returnI + 1].Y,
											rectBounding);
									}
									else
									{
										DrawLineSafe(g, penBlack,
											graphPoint3[returnI].X, graphPoint3[returnI].Y,  
											graphPoint3[returnI + 1].X, graphPoint3[returnI + 1].Y,
											rectBounding);
									}
								}

								// The last member's lines end without a line break, so the hover
								// text has no trailing empty line.
								m_infoPoints[returnI].Text += " ● " + comboStat3.Abbreviation + " " + graphDate3[returnI].ToString("dd MMM yyyy, ddd") + ":  " + comboStat3.NumberPrefix + comboStat3.FormatEntryValue(graphY3[returnI], false) + " " + graphNote3[returnI];

							}
							else if (graphY3[returnI] != null && graphY3[returnI + 1] == null)
							{
								// draw single dot somehow
								if (returnI == 0 || (returnI > 0 && graphY3[returnI - 1] == null))
								{
									DrawEllipseSafe(g, penBlack, graphPoint3[returnI].X - (float)(penBlack.Width/3.0)
										, graphPoint3[returnI].Y - (float)(penBlack.Width/3.0), penBlack.Width*0.667F, penBlack.Width*0.667F,
										rectBounding);
								}
														

								// Add data point to collection for tooltip
								m_infoPoints[returnI].Text += " ● " + comboStat3.Abbreviation + " " + graphDate3[returnI].ToString("dd MMM yyyy, ddd") + ":  " + comboStat3.NumberPrefix + comboStat3.FormatEntryValue(graphY3[returnI], false) + " " + graphNote3[returnI];

							}
							else if (graphY3[returnI] == null)
							{
								// Add data point to collection for tooltip
								m_infoPoints[returnI].Text += " ● " + comboStat3.Abbreviation + " " + graphDate3[returnI].ToString("dd MMM yyyy, ddd") + ":   " + "--";
							}
						}
					}
				}

				// The original clip is restored before axes and text are drawn, because those lie
				// outside rectBorder.
				g.Clip = oldRegion;
				r.Dispose();
				oldRegion.Dispose();

				if (gridStyle == Statistic.GraphGridStyle.Full)
				{
					// A full grid gets a closed frame. Coordinates are truncated to whole units
					// and widened by one, so a plot at 72.6 with width 500.4 becomes 72 and 501.
					Rectangle rr = new Rectangle((int)rectBorder.X, (int)rectBorder.Y, (int)rectBorder.Width+1, (int)rectBorder.Height+1);
					g.DrawRectangle(penBorder, rr);
				}
				else
				{
					// Otherwise only the left axis and the bottom axis are drawn.
					g.DrawLine(penBorder, rectBorder.X,rectBorder.Y,
						rectBorder.X, rectBorder.Y+rectBorder.Height);
					g.DrawLine(penBorder, rectBorder.X, rectBorder.Y+rectBorder.Height,
						rectBorder.X+rectBorder.Width, rectBorder.Y+rectBorder.Height);
				}

				// Draw the Strings
				string strMul = "";

				// Date labels are rotated 60 degrees anticlockwise. Value labels later switch to
				// −90.
				float rotateAngle = -60f;
				float transformXDates;
				float transformYDates = 0f;
				float valueOffset = 0F;

				if (m_statistic.GraphType != Statistic.StatGraphType.Combination)
				{
					// Draw the company name and stat name above the line graph
					if (mShowCompanyName) g.DrawString(strCompanyName[0], fontHeader, brushTitle, rectCompanyName0, formatCenter);
					// The title row uses the title font. Post and employee below are right-aligned
					// within their half-width rectangles.
					g.DrawString(strStatistic[0], fontTitle, brushTitle, rectStatName0, formatCenter);

					// Draw the post name and employee name to the bottom left of the graph
					g.DrawString(strPost[0], fontHeader, brushHeader, rectPost0, formatRight);
					g.DrawString(strEmployee[0], fontHeader, brushHeader, rectEmployee0, formatRight);

					// Draw the changed employee info if we need to
					if (postedEmployeeStruct != null && postedEmployeeStruct.Length > 0)
					{
						// First, move the changes employee names to prevent overlap
						bool topDown = true;
						// The first pass keeps each change label 1% inside the graph's left and
						// right edges. It then alternates overlapping neighbours between rows: the
						// first overlap lifts the later label to the band top, the next lifts the
						// earlier one, and so on.
						for(int i=0;i<postedEmployeeStruct.Length;i++)
						{
							// works fine if these employees happen to be the first or last ones
							if (postedEmployeeStruct[i].rectText.Left < rectBounding.Left + rectBounding.Width*0.01F)
							{
								postedEmployeeStruct[i].rectText.X = rectBounding.Left + rectBounding.Width*0.01f;
							}
							if (postedEmployeeStruct[i].rectText.Right > rectBounding.Right - rectBounding.Width*0.01F)
							{
								postedEmployeeStruct[i].rectText.X = rectBounding.Right - postedEmployeeStruct[i].rectText.Width - rectBounding.Width*0.01f;
							}


							// in the middle we shift left 'earlier' employee if needed
							if (i+1 < postedEmployeeStruct.Length)
							{
								// Overlap here means label i starts left of where label i + 1
								// ends. This relies on later labels lying further right.
								if (postedEmployeeStruct[i].rectText.Left < postedEmployeeStruct[i+1].rectText.Right)
								{
									// see if we need to move the top or bottom
									if (topDown)
									{
										postedEmployeeStruct[i+1].rectText.Y = rectEmployeeChangeArea.Top;
										topDown = false;
									} 
									else
									{
										postedEmployeeStruct[i].rectText.Y = rectEmployeeChangeArea.Top;
										topDown = true;
									}
								}
							}
						}

						// If the names are still too wide, auto shrink
						if (fontAutoShrinkHeader)
						{
							// collision detection
							bool needShrink = true;
							// When labels two apart still overlap (they share a row after
							// alternating), the change font shrinks in 0.5 steps while its trial
							// size is above 1. Each label's x and width is recomputed from its
							// sentinel: right-aligned to the removal point when floatAssignedX is
							// −1, left-aligned to the assignment when floatRemovedX is −1, and
							// centred otherwise.
							float sizeToTry;

							sizeToTry = fontEmployeeChanges.Size;
				
							// Repeats until a full pass finds no overlap or the size stops above
							// 1. One pass can shrink several times, once for each overlapping pair
							// it meets.
							while(needShrink)
							{
								needShrink = false;
								for(int i=0;i<postedEmployeeStruct.Length;i++)
								{
									if (i+2 < postedEmployeeStruct.Length)
									{
										if (postedEmployeeStruct[i].rectText.Left < postedEmployeeStruct[i+2].rectText.Right && sizeToTry > 1)
										{
											needShrink = true;
											// The old font is disposed before the smaller one
											// replaces it in the field. rectText heights keep
											// their earlier values.
											fontEmployeeChanges.Dispose();
											// shrink the size
											sizeToTry -= 0.5F;
											fontEmployeeChanges = new Font(fontNameHeader, sizeToTry,fontStyleHeader);
				
											// redraw the boxes
											for(int j=0;j<postedEmployeeStruct.Length;j++)
											{
												if (postedEmployeeStruct[j].floatAssignedX == -1)
												{
													postedEmployeeStruct[j].rectText.X = postedEmployeeStruct[j].floatRemovedX - g.MeasureString(postedEmployeeStruct[j].strEmployee, fontEmployeeChanges).Width;
													postedEmployeeStruct[j].rectText.Width = g.MeasureString(postedEmployeeStruct[j].strEmployee, fontEmployeeChanges).Width;	 
													if (postedEmployeeStruct[j].rectText.X < rectBounding.Left)
														postedEmployeeStruct[j].rectText.X = rectBounding.Left + rectBounding.Width*0.01F;
												}
												else if (postedEmployeeStruct[j].floatRemovedX == -1)
												{
													postedEmployeeStruct[j].rectText.X = postedEmployeeStruct[j].floatAssignedX;
													postedEmployeeStruct[j].rectText.Width = g.MeasureString(postedEmployeeStruct[j].strEmployee, fontEmployeeChanges).Width;
													if (postedEmployeeStruct[j].rectText.Right > rectBounding.Right) 
														postedEmployeeStruct[j].rectText.X = rectBounding.Right - postedEmployeeStruct[j].rectText.Width - rectBounding.Width*0.01F;
												}
												else
												{
													postedEmployeeStruct[j].rectText.X = postedEmployeeStruct[j].floatAssignedX + (postedEmployeeStruct[j].floatRemovedX - postedEmployeeStruct[j].floatAssignedX)/2F - g.MeasureString(postedEmployeeStruct[j].strEmployee, fontEmployeeChanges).Width/2F;
													postedEmployeeStruct[j].rectText.Width = g.MeasureString(postedEmployeeStruct[j].strEmployee, fontEmployeeChanges).Width;
												}
											}
										}
									}
								}
							}
						}

						// Lifted labels sit away from their brackets, so a pointer line joins the
						// bracket height to 45% down the band. A label pushed against an edge
						// points from that plot edge instead of from its own centre.
						for(int i=0;i<postedEmployeeStruct.Length;i++)
						{
							// if this employee is in the segment above
							if (postedEmployeeStruct[i].rectText.Top == rectEmployeeChangeArea.Top)
							{
								// and one time actually happened in the graph, re-draw its pointer line
								if (postedEmployeeStruct[i].floatAssignedX == -1)
								{
									if(postedEmployeeStruct[i].rectText.Left < rectBorder.Left + rectBounding.Width*0.01F)
										g.DrawLine(penEmployeeChangeLine, rectBorder.Left, rectBorder.Top - (rectEmployeeChangeArea.Height * 0.2F),
											rectBorder.Left, rectEmployeeChangeArea.Top + (rectEmployeeChangeArea.Height * 0.45F));
									else
										g.DrawLine(penEmployeeChangeLine, postedEmployeeStruct[i].rectText.Left + (postedEmployeeStruct[i].rectText.Right - postedEmployeeStruct[i].rectText.Left)/2F, rectBorder.Top - (rectEmployeeChangeArea.Height * 0.2F),
											postedEmployeeStruct[i].rectText.Left + (postedEmployeeStruct[i].rectText.Right - postedEmployeeStruct[i].rectText.Left)/2F, rectEmployeeChangeArea.Top + (rectEmployeeChangeArea.Height * 0.45F));
								}
								else if (postedEmployeeStruct[i].floatRemovedX == -1)
								{
									if(postedEmployeeStruct[i].rectText.Right > rectBorder.Right - rectBounding.Width*0.01F)
										g.DrawLine(penEmployeeChangeLine, rectBorder.Right, rectBorder.Top - (rectEmployeeChangeArea.Height * 0.2F),
											rectBorder.Right, rectEmployeeChangeArea.Top + (rectEmployeeChangeArea.Height * 0.45F));
									else
										g.DrawLine(penEmployeeChangeLine, postedEmployeeStruct[i].rectText.Left + (postedEmployeeStruct[i].rectText.Right - postedEmployeeStruct[i].rectText.Left)/2F, rectBorder.Top - (rectEmployeeChangeArea.Height * 0.2F),
											postedEmployeeStruct[i].rectText.Left + (postedEmployeeStruct[i].rectText.Right - postedEmployeeStruct[i].rectText.Left)/2F, rectEmployeeChangeArea.Top + (rectEmployeeChangeArea.Height * 0.45F));
								} 
								else
								{
									// Employees with both dates in range point from the midpoint
									// between those two dates.
									g.DrawLine(penEmployeeChangeLine, postedEmployeeStruct[i].floatAssignedX + (postedEmployeeStruct[i].floatRemovedX - postedEmployeeStruct[i].floatAssignedX)/2F, rectBorder.Top - (rectEmployeeChangeArea.Height * 0.2F),
										postedEmployeeStruct[i].floatAssignedX + (postedEmployeeStruct[i].floatRemovedX - postedEmployeeStruct[i].floatAssignedX)/2F, rectEmployeeChangeArea.Top + (rectEmployeeChangeArea.Height * 0.45F));
								}
							}
						}
					
						// Finally draw the employee names
						for(int i=0;i<postedEmployeeStruct.Length;i++)
						{
							// Names are drawn last, after the bracket and pointer lines.
							g.DrawString(postedEmployeeStruct[i].strEmployee, fontEmployeeChanges, brushHeader,
								postedEmployeeStruct[i].rectText.X, 
								postedEmployeeStruct[i].rectText.Y);
						}
					}
				}
				else
				{
					// Title of stat
					g.DrawString(m_statistic.Name, fontTitle, brushTitle, rectTitle, formatCenter);
					
					// Middle line of the thing
					float middleY = 0F;
					// Legend samples are drawn at middleY. For a top header that is just under the
					// multiplier row; for a bottom header it is a quarter of the way from that row
					// to the graph bottom.
					if (headerTop) middleY = rectMulti0.Bottom;
					else middleY = rectMulti0.Bottom + (rectBounding.Bottom - rectMulti0.Bottom)*0.25F;
					// Legend samples use half the line width and each member's dash style, so they
					// show the same pattern as the plotted lines.
					penBlack.Width = ptsBase * 0.5F;
					switch(graphCount)
					{
						// One member: company and statistic on the left, post and employee
						// right-aligned, and the sample spans the left half of the statistic
						// column.
						case 1:
							if (mShowCompanyName) g.DrawString(strCompanyName[0], fontHeader, brushHeader, rectCompanyName0, formatLeft);
							g.DrawString(strStatistic[0], fontHeader, brushTitle, rectStatName0, formatLeft);
							g.DrawString(strPost[0], fontHeader, brushHeader, rectPost0, formatRight);
							g.DrawString(strEmployee[0], fontHeader, brushHeader, rectEmployee0, formatRight);

							// draw first line
							penBlack.DashStyle = dashStyle0;
							g.DrawLine(penBlack, rectStatName0.X, middleY, 
								rectStatName0.X + (rectStatName0.Width/2F), middleY);

							break;
						// Two members: the left column is left-aligned and the right column
						// right-aligned. Each sample runs from 3 units inside its column's outer
						// edge to the column's middle.
						case 2:

							if (mShowCompanyName) g.DrawString(strCompanyName[0], fontHeader, brushHeader, rectCompanyName0, formatLeft);
							g.DrawString(strStatistic[0], fontHeader, brushTitle, rectStatName0, formatLeft);
							g.DrawString(strPost[0], fontHeader, brushHeader, rectPost0, formatLeft);
							g.DrawString(strEmployee[0], fontHeader, brushHeader, rectEmployee0, formatLeft);
							
							// draw first line
							penBlack.DashStyle = dashStyle0;
							g.DrawLine(penBlack, rectStatName0.X + 3F, middleY, 
								rectStatName0.Left + (rectStatName0.Width/2F), middleY);

							if (mShowCompanyName) g.DrawString(strCompanyName[1], fontHeader, brushHeader, rectCompanyName1, formatRight);
							g.DrawString(strStatistic[1], fontHeader, brushTitle, rectStatName1, formatRight);
							g.DrawString(strPost[1], fontHeader, brushHeader, rectPost1, formatRight);
							g.DrawString(strEmployee[1], fontHeader, brushHeader, rectEmployee1, formatRight);
							
							// draw second line
							penBlack.DashStyle = dashStyle1;
							g.DrawLine(penBlack, rectStatName1.X+ rectStatName1.Width/2F, middleY, 
								rectStatName1.Right - 3F, middleY);

							break;
						// Three members: the first two columns are left-aligned and the last
						// right-aligned, and each sample spans its whole column.
						case 3:
							if (mShowCompanyName) g.DrawString(strCompanyName[0], fontHeader, brushHeader, rectCompanyName0, formatLeft);
							g.DrawString(strStatistic[0], fontHeader, brushTitle, rectStatName0, formatLeft);
							g.DrawString(strPost[0], fontHeader, brushHeader, rectPost0, formatLeft);
							g.DrawString(strEmployee[0], fontHeader, brushHeader, rectEmployee0, formatLeft);
							
							// draw first line
							penBlack.DashStyle = dashStyle0;
							g.DrawLine(penBlack, rectStatName0.X, middleY, 
								rectStatName0.Right, middleY);

							if (mShowCompanyName) g.DrawString(strCompanyName[1], fontHeader, brushHeader, rectCompanyName1, formatLeft);
							g.DrawString(strStatistic[1], fontHeader, brushTitle, rectStatName1, formatLeft);
							g.DrawString(strPost[1], fontHeader, brushHeader, rectPost1, formatLeft);
							g.DrawString(strEmployee[1], fontHeader, brushHeader, rectEmployee1, formatLeft);
							
							// draw second line
							penBlack.DashStyle = dashStyle1;
							g.DrawLine(penBlack, rectStatName1.X, middleY, 
								rectStatName1.Right, middleY);

							if (mShowCompanyName) g.DrawString(strCompanyName[2], fontHeader, brushHeader, rectCompanyName2, formatRight);
							g.DrawString(strStatistic[2], fontHeader, brushTitle, rectStatName2, formatRight);
							g.DrawString(strPost[2], fontHeader, brushHeader, rectPost2, formatRight);
							g.DrawString(strEmployee[2], fontHeader, brushHeader, rectEmployee2, formatRight);
							
							// draw third line
							penBlack.DashStyle = dashStyle2;
							g.DrawLine(penBlack, rectStatName2.X, middleY, 
								rectStatName2.Right, middleY);
							break;
						// Four members: two left-aligned columns, then two right-aligned ones, on
						// the same sides as the members' scale columns.
						case 4:
							if (mShowCompanyName) g.DrawString(strCompanyName[0], fontHeader, brushHeader, rectCompanyName0, formatLeft);
							g.DrawString(strStatistic[0], fontHeader, brushTitle, rectStatName0, formatLeft);
							g.DrawString(strPost[0], fontHeader, brushHeader, rectPost0, formatLeft);
							g.DrawString(strEmployee[0], fontHeader, brushHeader, rectEmployee0, formatLeft);
							
							// draw first line
							penBlack.DashStyle = dashStyle0;
							g.DrawLine(penBlack, rectStatName0.X, middleY, 
								rectStatName0.Right, middleY);

							if (mShowCompanyName) g.DrawString(strCompanyName[1], fontHeader, brushHeader, rectCompanyName1, formatLeft);
							g.DrawString(strStatistic[1], fontHeader, brushTitle, rectStatName1, formatLeft);
							g.DrawString(strPost[1], fontHeader, brushHeader, rectPost1, formatLeft);
							g.DrawString(strEmployee[1], fontHeader, brushHeader, rectEmployee1, formatLeft);
							
							// draw second line
							penBlack.DashStyle = dashStyle1;
							g.DrawLine(penBlack, rectStatName1.X, middleY, 
								rectStatName1.Right, middleY);

							if (mShowCompanyName) g.DrawString(strCompanyName[2], fontHeader, brushHeader, rectCompanyName2, formatRight);
							g.DrawString(strStatistic[2], fontHeader, brushTitle, rectStatName2, formatRight);
							g.DrawString(strPost[2], fontHeader, brushHeader, rectPost2, formatRight);
							g.DrawString(strEmployee[2], fontHeader, brushHeader, rectEmployee2, formatRight);
							
							// draw third line
							penBlack.DashStyle = dashStyle2;
							g.DrawLine(penBlack, rectStatName2.X, middleY, 
								rectStatName2.Right, middleY);

							if (mShowCompanyName) g.DrawString(strCompanyName[3], fontHeader, brushHeader, rectCompanyName3, formatRight);
							g.DrawString(strStatistic[3], fontHeader, brushTitle, rectStatName3, formatRight);
							g.DrawString(strPost[3], fontHeader, brushHeader, rectPost3, formatRight);
							g.DrawString(strEmployee[3], fontHeader, brushHeader, rectEmployee3, formatRight);
							
							// draw fourth line
							penBlack.DashStyle = dashStyle3;
							g.DrawLine(penBlack, rectStatName3.X, middleY, 
								rectStatName3.Right, middleY);
							break;
					}

					// put things back
					penBlack.DashStyle = DashStyle.Solid;
					// penBlack is shared with the date-row legend lines below, so its dash style
					// and width are set back here.
					penBlack.Width = ptsBase;
				}


				// Working variables shared by every scale block below; each block sets them again
				// before use.
				decimal theGraphStepUpDown;
				string scaleText;
				SizeF sizeString;
				PointF pointF;
				float scaleX;

				// This is the scale for normal graph
				if (m_statistic.GraphType != Statistic.StatGraphType.Combination)
				{
					// Get the number of lines to divide the graph into
					decimal c = graphScaleSettings0.VerticalDivisions;

					// Public divider for the development text
					decimal divideBy = (graphScaleSettings0.Top - graphScaleSettings0.Bottom)/c;

					// start multiplier, increment it up to a maximum of 10,000
					decimal mult = ComputeMultiplier(graphScaleSettings0, ref strMul);

					// Draw multiplier if greater than 1
					if (mult > 1.0M)
					{
						// The multiplier text, filled in through strMul by ComputeMultiplier, is
						// drawn only when mult is above 1. With mult 1000, a scale top of 100000
						// is labelled 100.
						g.DrawString(strMul, fontHeader, brushHeader, rectMulti0);
					}

					// The division text joins a localized label with the size of one division. Top
					// 100, Bottom 0 and 10 divisions give 10.
					g.DrawString(LocalizationFunctions.GetLocalizedText(langID,"Common","1Division") + m_statistic.FormatEntryValue(divideBy, true), fontHeader, brushHeader, rectDiv0, formatLeft);

					// Cache the string we use before auto-shrink
					string firstPart = m_statistic.NumberPrefix + "";

					// auto-shrink scale
					if  (fontAutoShrinkScale)
					{
						// The first pass measures the current fontScales. On each failure
						// fontScales is rebuilt one point smaller, counting down from the
						// configured fontSizeScale, and all labels are measured again. The loop
						// ends when every label fits left of axis0 with 2% spare, or once the
						// trial size is 5 or below, where the test always passes.
						bool scaleFits = true;
						float sizeToTry = (float)fontSizeScale;

						// Do the loop until either we've shrunk it too much or we found at most one that is too wide
						while(true)
						{
							scaleFits = true;

							if (!m_statistic.UpsideDown)
								theGraphStepUpDown = graphScaleSettings0.Top;
							else
								theGraphStepUpDown = graphScaleSettings0.Bottom;

							// We're re-divide by the multiplier for display
							theGraphStepUpDown = theGraphStepUpDown/mult;

							// c + 1 labels cover both ends: 10 divisions give 11 labels, from Top
							// down to Bottom.
							for(int returnI = 0; returnI <= c; returnI++)
							{
								// Determine the size of the text to see where to put it
								scaleText = firstPart + m_statistic.FormatEntryValue(theGraphStepUpDown, true);
								sizeString = g.MeasureString(scaleText, fontScales);
			
								// if we're really close to the the edge of the screen, and we haven't shrunk the text too much
								if (axis0 - (sizeString.Width*1.02F) < rectBounding.Left && sizeToTry > 5F)
								{
									// This means we're too close to the edge
									scaleFits = false;
				
									// shrink the size
									sizeToTry--;
									fontScales.Dispose();
									fontScales = new Font(fontNameScale, sizeToTry,fontStyleScale);
									// break out of the 'for' loop
									break;

								} 
								else
								{
									// Increment the graph by the divider
									if (!m_statistic.UpsideDown)
										theGraphStepUpDown -= divideBy/mult;
									else
										theGraphStepUpDown += divideBy/mult;
								}
							}

							// if we're here, all our text is good now
							if (scaleFits)
							{
								break;
							}
						}
					}

					// Normal Draw - fits
					if (!m_statistic.UpsideDown)
						theGraphStepUpDown = graphScaleSettings0.Top;
					else
						theGraphStepUpDown = graphScaleSettings0.Bottom;

					// We're re-divide by the multiplier for display
					theGraphStepUpDown = theGraphStepUpDown/mult;

					// Labels are right-aligned to axis0 and vertically centred on their grid
					// lines. A normal statistic starts at Top and steps down by divideBy / mult;
					// an upside-down one starts at Bottom and steps up, so its top row shows the
					// smallest value.
					for(int returnI = 0; returnI <= c; returnI++)
					{
						// Determine the size of the text to see where to put it
						scaleText = firstPart + m_statistic.FormatEntryValue(theGraphStepUpDown, true);
						sizeString = g.MeasureString(scaleText, fontScales);
			
						// Put it in the right place
						scaleX = axis0 - sizeString.Width;

						// Move right to draw
						pointF = new PointF(scaleX, rectBorder.Y + dy0 * returnI - sizeString.Height/2F);

						// Do it
						g.DrawString(scaleText, fontScales, brushScale, pointF);


						// Increment the graph by the divider
						if (!m_statistic.UpsideDown)
							theGraphStepUpDown -= divideBy/mult;
						else
							theGraphStepUpDown += divideBy/mult;
					}
				}
				// This is the scale for Combination Graph
				else
				{
					// gssp holds the scale of the block being drawn. The blocks run from the
					// fourth member down to the first and are independent, each with its own
					// divisions, multiplier, auto-shrink loop and label column.
					Statistic.GraphScaleSetting.PeriodScaleSetting gssp;
					/* ----------------------------- COMBINATION NO.4 ------------------------------*/
					if (scaleCount == 4)
					{
						// The fourth scale is the outer right column. Its labels start at axis3
						// and reach right, so the fit test is against the graph's right edge.
						gssp = graphScaleSettings3;

						// Get the number of lines to divide the graph into
						decimal c = gssp.VerticalDivisions;

						// Public divider for the development text
						decimal divideBy = (gssp.Top - gssp.Bottom)/c;

						// start multiplier, increment it up to a maximum of 10,000
						decimal mult = ComputeMultiplier(gssp, ref strMul);

						// Draw multiplier if greater than 1
						if (mult > 1.0M)
						{
							// Multiplier and division text go into the fourth member's header
							// column, right-aligned.
							g.DrawString(strMul, fontHeader, brushHeader, rectMulti3);
						}

						g.DrawString(LocalizationFunctions.GetLocalizedText(langID,"Common","1Division") + comboStat3.FormatEntryValue(divideBy, true), fontHeader, brushHeader, rectDiv3, formatRight);

						// Cache the string we use before auto-shrink
						string firstPart = comboStat3.NumberPrefix + "";

						// auto-shrink scale
						// Each stat or set of stats get its own
						if  (fontAutoShrinkScale)
						{
							bool scaleFits = true;
							float sizeToTry = (float)fontSizeScale;

							// Do the loop until either we've shrunk it too much or we found at most one that is too wide
							while(true)
							{
								scaleFits = true;

								if (!comboStat3.UpsideDown)
									theGraphStepUpDown = gssp.Top;
								else
									theGraphStepUpDown = gssp.Bottom;

								// We're re-divide by the multiplier for display
								theGraphStepUpDown = theGraphStepUpDown/mult;

								for(int returnI = 0; returnI <= c; returnI++)
								{
									// Determine the size of the text to see where to put it
									scaleText = firstPart + comboStat3.FormatEntryValue(theGraphStepUpDown, true);
									sizeString = g.MeasureString(scaleText, fontScales);
			
									// if we're really close to the the edge of the screen, and we haven't shrunk the text too much
									if (axis3 + (sizeString.Width*1.02F) > rectBounding.Right && sizeToTry > 5F)
									{
										// This means we're too close to the edge
										scaleFits = false;
				
										// shrink the size
										sizeToTry--;
										fontScales.Dispose();
										fontScales = new Font(fontNameScale, sizeToTry,fontStyleScale);
										// break out of the 'for' loop
										break;

									} 
									else
									{
										// Increment the graph by the divider
										if (!comboStat3.UpsideDown)
											theGraphStepUpDown -= divideBy/mult;
										else
											theGraphStepUpDown += divideBy/mult;
									}
								}

								// if we're here, all our text is good now
								if (scaleFits)
								{
									break;
								}
								// otherwise, we loop around and try shrinking again
							}
						}

						// Normal Draw - fits
						if (!comboStat3.UpsideDown)
							theGraphStepUpDown = gssp.Top;
						else
							theGraphStepUpDown = gssp.Bottom;

						// We're re-divide by the multiplier for display
						theGraphStepUpDown = theGraphStepUpDown/mult;

						// Labels start at axis3 and step by dy3, the fourth member's own division
						// spacing.
						for(int returnI = 0; returnI <= c; returnI++)
						{
							// Determine the size of the text to see where to put it
							scaleText = firstPart + comboStat3.FormatEntryValue(theGraphStepUpDown, true);
							sizeString = g.MeasureString(scaleText, fontScales);
			
							// Put it in the right place
							scaleX = axis3;

							// Move right to draw
							pointF = new PointF(scaleX, rectBorder.Y + dy3 * returnI - sizeString.Height/2F);

							// Do it
							g.DrawString(scaleText, fontScales, brushScale, pointF);


							// Increment the graph by the divider
							if (!comboStat3.UpsideDown)
								theGraphStepUpDown -= divideBy/mult;
							else
								theGraphStepUpDown += divideBy/mult;
						}



					}

					/* ----------------------------- COMBINATION NO.3 ------------------------------*/
					if (scaleCount >= 3)
					{
						// The third scale is the inner right column with four scales, or the only
						// right column with three. Its labels start at axis2.
						gssp = graphScaleSettings2;

						// Get the number of lines to divide the graph into
						decimal c = gssp.VerticalDivisions;

						// Public divider for the development text
						decimal divideBy = (gssp.Top - gssp.Bottom)/c;

						// start multiplier, increment it up to a maximum of 10,000
						decimal mult = ComputeMultiplier(gssp, ref strMul);

						// Draw multiplier if greater than 1
						if (mult > 1.0M)
						{
							g.DrawString(strMul, fontHeader, brushHeader, rectMulti2);
						}
						g.DrawString(LocalizationFunctions.GetLocalizedText(langID,"Common","1Division") + comboStat2.FormatEntryValue(divideBy, true), fontHeader, brushHeader, rectDiv2, formatRight);

						// Cache the string we use before auto-shrink
						string firstPart = comboStat2.NumberPrefix + "";

						// auto-shrink scale
						// Each stat or set of stats get its own
						if  (fontAutoShrinkScale)
						{
							bool scaleFits = true;
							float sizeToTry = (float)fontSizeScale;

							// Do the loop until either we've shrunk it too much or we found at most one that is too wide
							while(true)
							{
								scaleFits = true;

								if (!comboStat2.UpsideDown)
									theGraphStepUpDown = gssp.Top;
								else
									theGraphStepUpDown = gssp.Bottom;

								// We're re-divide by the multiplier for display
								theGraphStepUpDown = theGraphStepUpDown/mult;

								for(int returnI = 0; returnI <= c; returnI++)
								{
									// Determine the size of the text to see where to put it
									scaleText = firstPart + comboStat2.FormatEntryValue(theGraphStepUpDown, true);
									sizeString = g.MeasureString(scaleText, fontScales);
			
									// if we're really close to the the edge of the screen, and we haven't shrunk the text too much
									if (axis2 + (sizeString.Width*1.02F) > rectBounding.Right && sizeToTry > 5F)
									{
										// This means we're too close to the edge
										scaleFits = false;
				
										// shrink the size
										sizeToTry--;
										fontScales.Dispose();
										fontScales = new Font(fontNameScale, sizeToTry,fontStyleScale);
										// break out of the 'for' loop
										break;

									} 
									else
									{
										// Increment the graph by the divider
										if (!comboStat2.UpsideDown)
											theGraphStepUpDown -= divideBy/mult;
										else
											theGraphStepUpDown += divideBy/mult;
									}
								}

								// if we're here, all our text is good now
								if (scaleFits)
								{
									break;
								}
								// otherwise, we loop around and try shrinking again
							}
						}

						// Normal Draw - fits
						if (!comboStat2.UpsideDown)
							theGraphStepUpDown = gssp.Top;
						else
							theGraphStepUpDown = gssp.Bottom;

						// We're re-divide by the multiplier for display
						theGraphStepUpDown = theGraphStepUpDown/mult;

						for(int returnI = 0; returnI <= c; returnI++)
						{
							// Determine the size of the text to see where to put it
							scaleText = firstPart + comboStat2.FormatEntryValue(theGraphStepUpDown, true);
							sizeString = g.MeasureString(scaleText, fontScales);
			
							// Put it in the right place
							scaleX = axis2;

							// Move right to draw
							pointF = new PointF(scaleX, rectBorder.Y + dy2 * returnI - sizeString.Height/2F);

							// Do it
							g.DrawString(scaleText, fontScales, brushScale, pointF);


							// Increment the graph by the divider
							if (!comboStat2.UpsideDown)
								theGraphStepUpDown -= divideBy/mult;
							else
								theGraphStepUpDown += divideBy/mult;
						}
					}

					/* ----------------------------- COMBINATION NO.2 ------------------------------*/
					if (scaleCount >= 2)
					{
						// The second scale is on the right when there are exactly two scales, and
						// becomes the inner left column with three or more. The alignment of its
						// texts and labels switches with scaleCount.
						gssp = graphScaleSettings1;

						// Get the number of lines to divide the graph into
						decimal c = gssp.VerticalDivisions;

						// Public divider for the development text
						decimal divideBy = (gssp.Top - gssp.Bottom)/c;

						// start multiplier, increment it up to a maximum of 10,000
						decimal mult = ComputeMultiplier(gssp, ref strMul);

						// Draw multiplier if greater than 1
						if (mult > 1.0M)
						{
							// Its header column is on the left for more than two scales and on the
							// right otherwise, so the alignment follows.
							if (scaleCount > 2)
								g.DrawString(strMul, fontHeader, brushHeader, rectMulti1, formatLeft);						
							else
								g.DrawString(strMul, fontHeader, brushHeader, rectMulti1, formatRight);						
						}
						if (scaleCount > 2)
							g.DrawString(LocalizationFunctions.GetLocalizedText(langID,"Common","1Division") + comboStat1.FormatEntryValue(divideBy, true), fontHeader, brushHeader, rectDiv1, formatLeft);
						else
							g.DrawString(LocalizationFunctions.GetLocalizedText(langID,"Common","1Division") + comboStat1.FormatEntryValue(divideBy, true), fontHeader, brushHeader, rectDiv1, formatRight);

						// Cache the string we use before auto-shrink
						string firstPart = comboStat1.NumberPrefix + "";

						// auto-shrink scale
						// Each stat or set of stats get its own
						if  (fontAutoShrinkScale)
						{
							bool scaleFits = true;
							float sizeToTry = (float)fontSizeScale;

							// Do the loop until either we've shrunk it too much or we found at most one that is too wide
							while(true)
							{
								scaleFits = true;

								if (!comboStat1.UpsideDown)
									theGraphStepUpDown = gssp.Top;
								else
									theGraphStepUpDown = gssp.Bottom;

								// We're re-divide by the multiplier for display
								theGraphStepUpDown = theGraphStepUpDown/mult;

								for(int returnI = 0; returnI <= c; returnI++)
								{
									// Determine the size of the text to see where to put it
									scaleText = firstPart + comboStat1.FormatEntryValue(theGraphStepUpDown, true);
									sizeString = g.MeasureString(scaleText, fontScales);
			
									// if we're really close to the the edge of the screen, and we haven't shrunk the text too much
									if (axis1 - (sizeString.Width*1.02F) < rectBounding.Left && sizeToTry > 5F)
									{
										// This means we're too close to the edge
										scaleFits = false;
				
										// shrink the size
										sizeToTry--;
										fontScales.Dispose();
										fontScales = new Font(fontNameScale, sizeToTry,fontStyleScale);
										// break out of the 'for' loop
										break;

									} 
									else
									{
										// Increment the graph by the divider
										if (!comboStat1.UpsideDown)
											theGraphStepUpDown -= divideBy/mult;
										else
											theGraphStepUpDown += divideBy/mult;
									}
								}

								// if we're here, all our text is good now
								if (scaleFits)
								{
									break;
								}
								// otherwise, we loop around and try shrinking again
							}
						}

						// Normal Draw - fits
						if (!comboStat1.UpsideDown)
							theGraphStepUpDown = gssp.Top;
						else
							theGraphStepUpDown = gssp.Bottom;

						// We're re-divide by the multiplier for display
						theGraphStepUpDown = theGraphStepUpDown/mult;

						for(int returnI = 0; returnI <= c; returnI++)
						{
							// Determine the size of the text to see where to put it
							scaleText = firstPart + comboStat1.FormatEntryValue(theGraphStepUpDown, true);
							// With more than two scales its labels end at axis1; with exactly two
							// they start at axis1 and reach right.
							sizeString = g.MeasureString(scaleText, fontScales);
			
							// Put it in the right place
							if (scaleCount > 2)
								scaleX = axis1 - sizeString.Width;
							else
								scaleX = axis1;

							// Move right to draw
							pointF = new PointF(scaleX, rectBorder.Y + dy1 * returnI - sizeString.Height/2F);

							// Do it
							g.DrawString(scaleText, fontScales, brushScale, pointF);


							// Increment the graph by the divider
							if (!comboStat1.UpsideDown)
								theGraphStepUpDown -= divideBy/mult;
							else
								theGraphStepUpDown += divideBy/mult;
						}
					}

					/* ----------------------------- COMBINATION NO.1 ------------------------------*/
					if (scaleCount >= 1)
					{
						// The first scale uses the combined settings when scales are matched.
						// scaleCount is then 1, so this is the only scale drawn.
						if (!m_statistic.CombinationGraphSettings.MatchScales)
							gssp = graphScaleSettings0;
						else
							gssp = graphScaleSettingsCombined;

						// Get the number of lines to divide the graph into
						decimal c = gssp.VerticalDivisions;

						// Public divider for the development text
						decimal divideBy = (gssp.Top - gssp.Bottom)/c;

						// start multiplier, increment it up to a maximum of 10,000
						decimal mult = ComputeMultiplier(gssp, ref strMul);

						// Draw multiplier if greater than 1
						if (mult > 1.0M)
						{
							g.DrawString(strMul, fontHeader, brushHeader, rectMulti0);						
						}
						// Its division text is formatted by the first member even when the
						// combined scale is shown.
						g.DrawString(LocalizationFunctions.GetLocalizedText(langID,"Common","1Division") + comboStat0.FormatEntryValue(divideBy, true), fontHeader, brushHeader, rectDiv0, formatLeft);

						// Cache the string we use before auto-shrink
						string firstPart = comboStat0.NumberPrefix + "";

						// auto-shrink scale
						// Each stat or set of stats get its own
						if  (fontAutoShrinkScale)
						{
							bool scaleFits = true;
							float sizeToTry = (float)fontSizeScale;

							// Do the loop until either we've shrunk it too much or we found at most one that is too wide
							while(true)
							{
								scaleFits = true;

								if (!comboStat0.UpsideDown)
									theGraphStepUpDown = gssp.Top;
								else
									theGraphStepUpDown = gssp.Bottom;

								// We're re-divide by the multiplier for display
								theGraphStepUpDown = theGraphStepUpDown/mult;

								for(int returnI = 0; returnI <= c; returnI++)
								{
									// Determine the size of the text to see where to put it
									scaleText = firstPart + comboStat0.FormatEntryValue(theGraphStepUpDown, true);
									sizeString = g.MeasureString(scaleText, fontScales);
			
									// if we're really close to the the edge of the screen, and we haven't shrunk the text too much
									if (axis0 - (sizeString.Width*1.02F) < rectBounding.Left && sizeToTry > 5F)
									{
										// This means we're too close to the edge
										scaleFits = false;
				
										// shrink the size
										sizeToTry--;
										fontScales.Dispose();
										fontScales = new Font(fontNameScale, sizeToTry,fontStyleScale);
										// break out of the 'for' loop
										break;

									} 
									else
									{
										// Increment the graph by the divider
										if (!comboStat0.UpsideDown)
											theGraphStepUpDown -= divideBy/mult;
										else
											theGraphStepUpDown += divideBy/mult;
									}
								}

								// if we're here, all our text is good now
								if (scaleFits)
								{
									break;
								}
								// otherwise, we loop around and try shrinking again
							}
						}

						// Normal Draw - fits
						if (!comboStat0.UpsideDown)
							theGraphStepUpDown = gssp.Top;
						else
							theGraphStepUpDown = gssp.Bottom;

						// We're re-divide by the multiplier for display
						theGraphStepUpDown = theGraphStepUpDown/mult;

						for(int returnI = 0; returnI <= c; returnI++)
						{
							// Determine the size of the text to see where to put it
							scaleText = firstPart + comboStat0.FormatEntryValue(theGraphStepUpDown, true);
							sizeString = g.MeasureString(scaleText, fontScales);
			
							// Put it in the right place
							scaleX = axis0 - sizeString.Width;

							// Move right to draw
							pointF = new PointF(scaleX, rectBorder.Y + dy0 * returnI - sizeString.Height/2F);

							// Do it
							g.DrawString(scaleText, fontScales, brushScale, pointF);


							// Increment the graph by the divider
							if (!comboStat0.UpsideDown)
								theGraphStepUpDown -= divideBy/mult;
							else
								theGraphStepUpDown += divideBy/mult;
						}
					}
				}
				
				/* ------------------------- Dates on the x-axis --------------------------- */
				int dateStep = 1;
				// dateStep is how many periods apart date labels are placed, and dateNumber counts
				// periods since the last label.
				int dateNumber;
				// Single mode: dateStep is the label height divided by dx, rounded. A 15-high
				// label with dx 6 gives 2.5, which Math.Round takes to the even value 2; dx 20
				// gives 0.75, rounded to 1. Results that round to 0 are raised to 1.
				if (m_statistic.GraphType != Statistic.StatGraphType.Combination)
				{
					// Only every so many periods get a date, so that the dates don't overlap
					dateStep = (int)System.Math.Round(g.MeasureString("My", fontDates).Height/dx);
					if (!(dateStep > 0)) dateStep = 1;
				
					if  (fontAutoShrinkDate)
					{
						// used to auto-shrink the dates on the x-axis
						SizeF testSize;
						// Shrinks the date font in 0.5 steps while three quarters of its height is
						// larger than dx × dateStep, stopping once the size is no longer above 2.
						float sizeToTry = fontDates.Size;

						// shrink until we find one that matches, and won't shrink too much
						while(true)
						{
							testSize = g.MeasureString(testStringDate, fontDates);
							if (testSize.Height*0.75F > dx*dateStep && sizeToTry > 2F )
							{
								sizeToTry = sizeToTry - 0.5F;
								fontDates.Dispose();
								fontDates = new Font(fontNameDate, sizeToTry,fontStyleDate);
							}
							else
							{
								break;
							}
						}
					}

					// used to draw the dates on the x-axis
					RectangleF dateRectangle = new RectangleF();
					// Walking from the last period back to the first, dateNumber starts equal to
					// dateStep, so the last period is always labelled and then every dateStep-th
					// one. Ten periods with step 3 label periods 10, 7, 4 and 1.
					dateNumber = dateStep;

					// start from the end, going backwards to the front 
					for(int returnI=numOfPeriods;returnI>=0;returnI--)
					{
						// if it's the first period, then draw the previous year to the left
						if (returnI == 0 && period != Statistic.StatPeriodType.OneHour)
						{
							// The leftmost period also gets the year of its date minus five days,
							// placed left of the plot. Dates not later than the project's
							// minimum-date constant are treated as empty and skipped.
							if (graphDate0[returnI] > ProjectConstants.SQL_SERVER_MINIMUM_DATE)
							{
								sizeStringDate = g.MeasureString(graphDate0[returnI].AddDays(-5).Year.ToString(), fontDates);

								dateRectangle.Height = sizeStringDate.Height;
								dateRectangle.Width = sizeStringDate.Width;
								// Each label is drawn in a rectangle that ends at the origin (X =
								// −width), right-aligned. The origin is then moved to the tick and
								// rotated, so the label reaches down and to the left and ends at
								// the tick.
								dateRectangle.X = -sizeStringDate.Width;
								dateRectangle.Y = -sizeStringDate.Height*0.45F;
								transformXDates = (rectBorder.Left - sizeStringDate.Height*1.5F) ;
								transformYDates = rectBorder.Bottom   + sizeStringDate.Height*0.5F;

								g.TranslateTransform(transformXDates, transformYDates);

								g.RotateTransform(rotateAngle);

								g.DrawString(graphDate0[returnI].AddDays(-5).Year.ToString(), 
									fontDates, brushDate, dateRectangle, formatRight);

								// ResetTransform clears both translation and rotation before the
								// next label.
								g.ResetTransform();
							}
						}

						// Draw actual text
						if (dateNumber == dateStep)
						{
							// Short periods (per hour to per month, or any period type ordered
							// before Rolling3Months) show day and month, such as 7 Mar, without
							// moving the date.
							if (period == Statistic.StatPeriodType.PerHour ||
								period == Statistic.StatPeriodType.PerDay ||
								period == Statistic.StatPeriodType.PerWeek ||
								period == Statistic.StatPeriodType.PerMonth || period < Statistic.StatPeriodType.Rolling3Months)
							{
								sizeStringDate = g.MeasureString(graphDate0[returnI].Day.ToString() + " " + graphDate0[returnI].ToString("MMM"), fontDates);

								dateRectangle.Height = sizeStringDate.Height;
								dateRectangle.Width = sizeStringDate.Width;
								dateRectangle.X = -sizeStringDate.Width;
								dateRectangle.Y = -sizeStringDate.Height*0.35F;
								transformXDates = rectBorder.Left + dx*returnI;
								transformYDates = rectBorder.Bottom   + sizeStringDate.Height*0.5F;

								g.TranslateTransform(transformXDates, transformYDates);

								g.RotateTransform(rotateAngle);

								g.DrawString(  graphDate0[returnI].Day.ToString() + " " + graphDate0[returnI].ToString("MMM"), 
									fontDates, brushDate, dateRectangle, formatRight);
							}
							else if (period == Statistic.StatPeriodType.PerQuarter ||
								period == Statistic.StatPeriodType.PerYear || period >= Statistic.StatPeriodType.Rolling3Months)
							{
								// Quarterly, yearly and rolling periods show the month and
								// two-digit year of the date five days earlier, so 3 Jan 2020 is
								// labelled Dec 19.
								if (graphDate0[returnI] > ProjectConstants.SQL_SERVER_MINIMUM_DATE)
								{
									sizeStringDate = g.MeasureString( graphDate0[returnI].AddDays(-5).ToString("MMM") + " " + graphDate0[returnI].AddDays(-5).ToString("yy"), fontDates);

									dateRectangle.Height = sizeStringDate.Height;
									dateRectangle.Width = sizeStringDate.Width;
									dateRectangle.X = -sizeStringDate.Width;
									dateRectangle.Y = -sizeStringDate.Height*0.7F;
									transformXDates = rectBorder.Left + dx*returnI;
									transformYDates = rectBorder.Bottom   + sizeStringDate.Height*0.5F;

									g.TranslateTransform(transformXDates, transformYDates);

									g.RotateTransform(rotateAngle);

									g.DrawString(   graphDate0[returnI].AddDays(-5).ToString("MMM") + " " + 
										graphDate0[returnI].AddDays(-5).ToString("yy"), 
										fontDates, brushScale, dateRectangle, formatCenter);
								}
							}
							else
							{
								if (graphDate0[returnI] > ProjectConstants.SQL_SERVER_MINIMUM_DATE)
								{
									sizeStringDate = g.MeasureString( graphDate0[returnI].AddDays(-5).ToString("yyyy"), fontDates);

									dateRectangle.Height = sizeStringDate.Height;
									dateRectangle.Width = sizeStringDate.Width;
									dateRectangle.X = -sizeStringDate.Width;
									dateRectangle.Y = -sizeStringDate.Height*0.7F;
									transformXDates = rectBorder.Left + dx*returnI;
									transformYDates = rectBorder.Bottom   + sizeStringDate.Height*0.5F;

									g.TranslateTransform(transformXDates, transformYDates);

									g.RotateTransform(rotateAngle);

									g.DrawString(   graphDate0[returnI].AddDays(-5).ToString("yyyy"), 
										fontDates, brushScale, dateRectangle, formatCenter);
								}
							}
							g.ResetTransform();

							// After a label the counter restarts. A labelled period gets a tick
							// 40% of the latest date height long; other periods get 20%.
							dateNumber = 0;
							g.DrawLine(penDateLine, rectBorder.Left + dx*returnI, rectBorder.Bottom   ,
								rectBorder.Left + dx*returnI, rectBorder.Bottom   + sizeStringDate.Height*0.4F);
						} 
						else
						{
							g.DrawLine(penDateLine, rectBorder.Left + dx*returnI, rectBorder.Bottom   ,
								rectBorder.Left + dx*returnI, rectBorder.Bottom   + sizeStringDate.Height*0.2F);
						}


						// if this is the last date and we're not viewing one hour, draw year
						// on right side of graph
						if (returnI == numOfPeriods && period != Statistic.StatPeriodType.OneHour)
						{
							// if its not the first date shown
							if (graphDate0[returnI] > ProjectConstants.SQL_SERVER_MINIMUM_DATE)
							{
								// The rightmost period also gets the year, placed just right of
								// the plot.
								sizeStringDate = g.MeasureString( graphDate0[returnI].AddDays(-5).Year.ToString(), fontDates);

								dateRectangle.Height = sizeStringDate.Height;
								dateRectangle.Width = sizeStringDate.Width;
								dateRectangle.X = -sizeStringDate.Width;
								dateRectangle.Y = -sizeStringDate.Height*0.35F;
								transformXDates = rectBorder.Right + sizeStringDate.Height*1.1F;
								transformYDates = rectBorder.Bottom   + sizeStringDate.Height*0.5F;

								g.TranslateTransform(transformXDates, transformYDates);

								g.RotateTransform(rotateAngle);

								g.DrawString(   graphDate0[returnI].AddDays(-5).Year.ToString(), 
									fontDates, brushDate, dateRectangle, formatRight);

								g.ResetTransform();
							}
						}
			
						dateNumber ++;
					}

					// Change-log icons are drawn after the dates, last point first. The bitmap is
					// picked by the snapped circle size: 12, 9 or 7.
					if (m_changesLogPoints.Count > 0)
					{
						Image noteIcon = null;
						try
						{
							if(changesLogCircleWidth > 10F)
							{
								noteIcon = Properties.Resources.NoteIcon12;
							}
							else if(changesLogCircleWidth <= 7F)
							{
								noteIcon = Properties.Resources.NoteIcon7;
							}
							else
							{
								noteIcon = Properties.Resources.NoteIcon9;
							}

							for(int returnI=m_changesLogPoints.Count-1;returnI>=0;returnI--)
							{
								// Icon rectangles use truncated integer coordinates from the hover
								// points, after the overlap shift.
								Rectangle iconRect = new Rectangle((int)m_changesLogPoints[returnI].X, (int)m_changesLogPoints[returnI].Y, (int)changesLogCircleWidth, (int)changesLogCircleHeight);
								g.DrawImage(noteIcon, iconRect);
							}
						}
						catch(Exception ex)
						{
							throw ex;
						}
						finally
						{
							// The image fetched above is disposed once all icons are drawn.
							noteIcon.Dispose();
						}
					}
				}
				else
				{
					// Determine if there are enough rows for them shift to the right
					// by this much
					float shiftLeft = rectBorder.Left - rectBounding.Left - g.MeasureString(testStringDate, fontDates).Width*0.9F;

					// Only every so many periods get a date, so that the dates don't overlap
					dateStep = (int)System.Math.Round(g.MeasureString("My", fontDates).Height/dx*1.3F);
					// Combination mode spaces labels 1.3 times further apart and tests the date
					// font against half of dx per step, with a floor of size 6. shiftLeft,
					// computed above, is the left margin minus 0.9 of the sample date width: the x
					// at which each row's legend line ends.
					if (!(dateStep > 0)) dateStep = 1;

					if  (fontAutoShrinkDate)
					{
						SizeF testSize;
						float sizeToTry = fontDates.Size;

						// shrink until we find one that matches, and won't shrink too much
						while(true)
						{
							testSize = g.MeasureString(testStringDate, fontDates);
							if (testSize.Height*0.75F > dx/2*dateStep && sizeToTry > 6F )
							{
								sizeToTry = sizeToTry - 0.5F;
								fontDates.Dispose();
								fontDates = new Font(fontNameDate, sizeToTry,fontStyleDate);
							}
							else
							{
								break;
							}
						}
					}

					// used to draw the dates on the x-axis
					RectangleF dateRectangle = new RectangleF();
					dateNumber = dateStep;

					// Each date row repeats the single-mode drawing for one member's dates. The
					// first row uses graphDate0 and also draws the tick marks.
					if (dateRowCount >= 1)
					{
						// start from the end, going backwards to the front 
						for(int returnI=numOfPeriods;returnI>=0;returnI--)
						{
							// if it's the first period, then draw the previous year to the left
							if (returnI == 0 && period != Statistic.StatPeriodType.OneHour)
							{
								if (graphDate0[returnI] > ProjectConstants.SQL_SERVER_MINIMUM_DATE)
								{
									sizeStringDate = g.MeasureString(graphDate0[returnI].AddDays(-5).Year.ToString(), fontDates);

									dateRectangle.Height = sizeStringDate.Height;
									// Label rectangles here are 10% longer than the text and still
									// end at the origin.
									dateRectangle.Width = sizeStringDate.Width*1.1F;
									dateRectangle.X = -sizeStringDate.Width*1.1F;
									dateRectangle.Y = -sizeStringDate.Height*0.45F;
									transformXDates = (rectBorder.Left - sizeStringDate.Height*1.5F) ;
									transformYDates = rectBorder.Bottom   + sizeStringDate.Height*0.5F;

									g.TranslateTransform(transformXDates, transformYDates);

									g.RotateTransform(rotateAngle);

									g.DrawString(graphDate0[returnI].AddDays(-5).Year.ToString(), 
										fontDates, brushDate, dateRectangle, formatRight);

									g.ResetTransform();
								}
							}

							// Draw actual text
							if (dateNumber == dateStep)
							{
								if (period == Statistic.StatPeriodType.PerHour ||
									period == Statistic.StatPeriodType.PerDay ||
									period == Statistic.StatPeriodType.PerWeek ||
									period == Statistic.StatPeriodType.PerMonth || period < Statistic.StatPeriodType.Rolling3Months)
								{
									sizeStringDate = g.MeasureString(graphDate0[returnI].Day.ToString() + " " + graphDate0[returnI].ToString("MMM"), fontDates);

									dateRectangle.Height = sizeStringDate.Height;
									dateRectangle.Width = sizeStringDate.Width*1.1F;
									dateRectangle.X = -sizeStringDate.Width*1.1F;
									dateRectangle.Y = -sizeStringDate.Height*0.35F;
									transformXDates = rectBorder.Left + dx*returnI;
									transformYDates = rectBorder.Bottom   + sizeStringDate.Height*0.5F;

									g.TranslateTransform(transformXDates, transformYDates);

									g.RotateTransform(rotateAngle);

									g.DrawString(  graphDate0[returnI].Day.ToString() + " " + graphDate0[returnI].ToString("MMM"), 
										fontDates, brushDate, dateRectangle, formatRight);
								}
								else if (period == Statistic.StatPeriodType.PerQuarter ||
									period == Statistic.StatPeriodType.PerYear || period >= Statistic.StatPeriodType.Rolling3Months)
								{
									if (graphDate0[returnI] > ProjectConstants.SQL_SERVER_MINIMUM_DATE)
									{
										sizeStringDate = g.MeasureString( graphDate0[returnI].AddDays(-5).ToString("MMM") + " " + graphDate0[returnI].AddDays(-5).ToString("yy"), fontDates);

										dateRectangle.Height = sizeStringDate.Height;
										dateRectangle.Width = sizeStringDate.Width*1.1F;
										dateRectangle.X = -sizeStringDate.Width*1.1F;
										dateRectangle.Y = -sizeStringDate.Height*0.7F;
										transformXDates = rectBorder.Left + dx*returnI;
										transformYDates = rectBorder.Bottom   + sizeStringDate.Height*0.5F;

										g.TranslateTransform(transformXDates, transformYDates);

										g.RotateTransform(rotateAngle);

										g.DrawString(   graphDate0[returnI].AddDays(-5).ToString("MMM") + " " + 
											graphDate0[returnI].AddDays(-5).ToString("yy"), 
											fontDates, brushScale, dateRectangle, formatCenter);
									}
								}
								else
								{
									if (graphDate0[returnI] > ProjectConstants.SQL_SERVER_MINIMUM_DATE)
									{
										sizeStringDate = g.MeasureString( graphDate0[returnI].AddDays(-5).ToString("yyyy"), fontDates);

										dateRectangle.Height = sizeStringDate.Height;
										dateRectangle.Width = sizeStringDate.Width*1.1F;
										dateRectangle.X = -sizeStringDate.Width*1.1F;
										dateRectangle.Y = -sizeStringDate.Height*0.7F;
										transformXDates = rectBorder.Left + dx*returnI;
										transformYDates = rectBorder.Bottom   + sizeStringDate.Height*0.5F;

										g.TranslateTransform(transformXDates, transformYDates);

										g.RotateTransform(rotateAngle);

										g.DrawString(   graphDate0[returnI].AddDays(-5).ToString("yyyy"), 
											fontDates, brushScale, dateRectangle, formatCenter);
									}
								}
								g.ResetTransform();
								dateNumber = 0;
								g.DrawLine(penDateLine, rectBorder.Left + dx*returnI, rectBorder.Bottom   ,
									rectBorder.Left + dx*returnI, rectBorder.Bottom   + sizeStringDate.Height*0.4F);
							}
							else
							{
								g.DrawLine(penDateLine, rectBorder.Left + dx*returnI, rectBorder.Bottom   ,
									rectBorder.Left + dx*returnI, rectBorder.Bottom   + sizeStringDate.Height*0.2F);
							}

							// if this is the last date and we're not viewing one hour, draw year
							// on right side of graph
							if (returnI == numOfPeriods && period != Statistic.StatPeriodType.OneHour && graphDate0[returnI] > DateTime.MinValue.AddYears(1))
							{
								// if its not the first date shown
								if (graphDate0[returnI] > ProjectConstants.SQL_SERVER_MINIMUM_DATE)
								{
									sizeStringDate = g.MeasureString( graphDate0[returnI].AddDays(-5).Year.ToString(), fontDates);

									dateRectangle.Height = sizeStringDate.Height;
									dateRectangle.Width = sizeStringDate.Width*1.1F;
									dateRectangle.X = -sizeStringDate.Width*1.1F;
									dateRectangle.Y = -sizeStringDate.Height*0.35F;
									transformXDates = rectBorder.Right + sizeStringDate.Height*1.5F;
									transformYDates = rectBorder.Bottom   + sizeStringDate.Height*0.5F;

									g.TranslateTransform(transformXDates, transformYDates);

									g.RotateTransform(rotateAngle);

									g.DrawString(   graphDate0[returnI].AddDays(-5).Year.ToString(), 
										fontDates, brushDate, dateRectangle, formatRight);

									g.ResetTransform();
								}
							}
			
							dateNumber++;
						}

						// if we have more than one stat
						if (dateRowCount > 1)
						{
							// With several rows, a short legend line in the first member's dash
							// style lies in the left margin 1.5 date heights below the plot,
							// marking which row belongs to it.
							penBlack.Width = ptsBase * 0.45F;
							penBlack.DashStyle = dashStyle0;
							g.DrawLine(penBlack, rectBounding.Left + rectBounding.Width*0.01F, 
								rectBorder.Bottom + sizeStringDate.Height*1.5F, 
								rectBounding.Left + shiftLeft, 
								rectBorder.Bottom + sizeStringDate.Height*1.5F);
						}
					}
		
					// now for the second stat, if there are two or more date rows
					if (dateRowCount >= 2)
					{
						// start from the end, going backwards to the front 
						for(int returnI=numOfPeriods;returnI>=0;returnI--)
						{
							// if it's the first period, then draw the previous year to the left
							if (returnI == 0 && period != Statistic.StatPeriodType.OneHour)
							{
								// The second row uses graphDate1 at 2 date heights below the plot,
								// and no ticks are drawn for it. dateNumber is not reset between
								// rows, so this row's label positions carry on the count where the
								// previous row stopped.
								if (graphDate1[returnI] > ProjectConstants.SQL_SERVER_MINIMUM_DATE)
								{
									sizeStringDate = g.MeasureString( graphDate1[returnI].AddDays(-5).Year.ToString(), fontDates);

									dateRectangle.Height = sizeStringDate.Height;
									dateRectangle.Width = sizeStringDate.Width*1.1F;
									dateRectangle.X = -sizeStringDate.Width*1.1F;
									dateRectangle.Y = -sizeStringDate.Height*0.45F;
									transformXDates = (rectBorder.Left - sizeStringDate.Height*1.5F) ;
									transformYDates = rectBorder.Bottom   + sizeStringDate.Height*2F;

									g.TranslateTransform(transformXDates, transformYDates);

									g.RotateTransform(rotateAngle);

									g.DrawString(graphDate1[returnI].AddDays(-5).Year.ToString(), 
										fontDates, brushDate, dateRectangle, formatRight);

									g.ResetTransform();
								}
							}

							// Draw actual text
							if (dateNumber == dateStep)
							{
								if (period == Statistic.StatPeriodType.PerHour ||
									period == Statistic.StatPeriodType.PerDay ||
									period == Statistic.StatPeriodType.PerWeek ||
									period == Statistic.StatPeriodType.PerMonth || period < Statistic.StatPeriodType.Rolling3Months)
								{
									sizeStringDate = g.MeasureString(graphDate1[returnI].Day.ToString() + " " + graphDate1[returnI].ToString("MMM"), fontDates);

									dateRectangle.Height = sizeStringDate.Height;
									dateRectangle.Width = sizeStringDate.Width*1.1F;
									dateRectangle.X = -sizeStringDate.Width*1.1F;
									dateRectangle.Y = -sizeStringDate.Height*0.35F;
									transformXDates = rectBorder.Left + dx*returnI;
									transformYDates = rectBorder.Bottom   + sizeStringDate.Height*2F;

									g.TranslateTransform(transformXDates, transformYDates);

									g.RotateTransform(rotateAngle);

									g.DrawString(  graphDate1[returnI].Day.ToString() + " " + graphDate1[returnI].ToString("MMM"), 
										fontDates, brushDate, dateRectangle, formatRight);
								}
								else if (period == Statistic.StatPeriodType.PerQuarter ||
									period == Statistic.StatPeriodType.PerYear || period >= Statistic.StatPeriodType.Rolling3Months)
								{
									if (graphDate1[returnI] > ProjectConstants.SQL_SERVER_MINIMUM_DATE)
									{
										sizeStringDate = g.MeasureString( graphDate1[returnI].AddDays(-5).ToString("MMM") + " " + graphDate1[returnI].AddDays(-5).ToString("yy"), fontDates);

										dateRectangle.Height = sizeStringDate.Height;
										dateRectangle.Width = sizeStringDate.Width*1.1F;
										dateRectangle.X = -sizeStringDate.Width*1.1F;
										dateRectangle.Y = -sizeStringDate.Height*0.7F;
										transformXDates = rectBorder.Left + dx*returnI;
										transformYDates = rectBorder.Bottom   + sizeStringDate.Height*2F;

										g.TranslateTransform(transformXDates, transformYDates);

										g.RotateTransform(rotateAngle);

										g.DrawString(   graphDate1[returnI].AddDays(-5).ToString("MMM") + " " + 
											graphDate1[returnI].AddDays(-5).ToString("yy"), 
											fontDates, brushScale, dateRectangle, formatCenter);
									}
								}
								else
								{
									if (graphDate1[returnI] > ProjectConstants.SQL_SERVER_MINIMUM_DATE)
									{
										sizeStringDate = g.MeasureString( graphDate1[returnI].AddDays(-5).ToString("yyyy"), fontDates);

										dateRectangle.Height = sizeStringDate.Height;
										dateRectangle.Width = sizeStringDate.Width*1.1F;
										dateRectangle.X = -sizeStringDate.Width*1.1F;
										dateRectangle.Y = -sizeStringDate.Height*0.7F;
										transformXDates = rectBorder.Left + dx*returnI;
										transformYDates = rectBorder.Bottom   + sizeStringDate.Height*2F;

										g.TranslateTransform(transformXDates, transformYDates);

										g.RotateTransform(rotateAngle);

										g.DrawString(   graphDate1[returnI].AddDays(-5).ToString("yyyy"), 
											fontDates, brushScale, dateRectangle, formatCenter);
									}
								}
								g.ResetTransform();
								dateNumber = 0;
							}

							// if this is the last date and we're not viewing one hour, draw year
							// on right side of graph
							if (returnI == numOfPeriods && period != Statistic.StatPeriodType.OneHour)
							{
								// if its not the first date shown
								if (graphDate1[returnI] > ProjectConstants.SQL_SERVER_MINIMUM_DATE)
								{
									sizeStringDate = g.MeasureString( graphDate1[returnI].AddDays(-5).Year.ToString(), fontDates);

									dateRectangle.Height = sizeStringDate.Height;
									dateRectangle.Width = sizeStringDate.Width*1.1F;
									dateRectangle.X = -sizeStringDate.Width*1.1F;
									dateRectangle.Y = -sizeStringDate.Height*0.35F;
									transformXDates = rectBorder.Right + sizeStringDate.Height*1.5F;
									transformYDates = rectBorder.Bottom   + sizeStringDate.Height*2F;

									g.TranslateTransform(transformXDates, transformYDates);

									g.RotateTransform(rotateAngle);

									g.DrawString(   graphDate1[returnI].AddDays(-5).Year.ToString(), 
										fontDates, brushDate, dateRectangle, formatRight);

									g.ResetTransform();
								}
							}
			
							dateNumber ++;
						}
						// The second row's legend line lies 3 date heights below the plot, in the
						// second member's dash style.
						penBlack.Width = ptsBase * 0.45F;
						penBlack.DashStyle = dashStyle1;
						g.DrawLine(penBlack, rectBounding.Left + rectBounding.Width*0.01F, 
							rectBorder.Bottom + sizeStringDate.Height*3F, 
							rectBounding.Left + shiftLeft, 
							rectBorder.Bottom + sizeStringDate.Height*3F);
					}
					
					// now for the third stat, draw it like the above two
					// only line it up correctly
					if (dateRowCount >= 3)
					{
						// start from the end, going backwards to the front 
						for(int returnI=numOfPeriods;returnI>=0;returnI--)
						{
							// if it's the first period, then draw the previous year to the left
							if (returnI == 0 && period != Statistic.StatPeriodType.OneHour)
							{
								// The third row uses graphDate2 at 3.5 date heights below the
								// plot; its legend line follows at 4.5.
								if (graphDate2[returnI] > ProjectConstants.SQL_SERVER_MINIMUM_DATE)
								{
									sizeStringDate = g.MeasureString( graphDate2[returnI].AddDays(-5).Year.ToString(), fontDates);

									dateRectangle.Height = sizeStringDate.Height;
									dateRectangle.Width = sizeStringDate.Width*1.1F;
									dateRectangle.X = -sizeStringDate.Width*1.1F;
									dateRectangle.Y = -sizeStringDate.Height*0.45F;
									transformXDates = (rectBorder.Left - sizeStringDate.Height*1.5F) ;
									transformYDates = rectBorder.Bottom   + sizeStringDate.Height*3.5F;

									g.TranslateTransform(transformXDates, transformYDates);

									g.RotateTransform(rotateAngle);

									g.DrawString(graphDate2[returnI].AddDays(-5).Year.ToString(), 
										fontDates, brushDate, dateRectangle, formatRight);

									g.ResetTransform();
								}
							}

							// Draw actual text
							if (dateNumber == dateStep)
							{
								if (period == Statistic.StatPeriodType.PerHour ||
									period == Statistic.StatPeriodType.PerDay ||
									period == Statistic.StatPeriodType.PerWeek ||
									period == Statistic.StatPeriodType.PerMonth || period < Statistic.StatPeriodType.Rolling3Months)
								{
									sizeStringDate = g.MeasureString(graphDate2[returnI].Day.ToString() + " " + graphDate2[returnI].ToString("MMM"), fontDates);

									dateRectangle.Height = sizeStringDate.Height;
									dateRectangle.Width = sizeStringDate.Width*1.1F;
									dateRectangle.X = -sizeStringDate.Width*1.1F;
									dateRectangle.Y = -sizeStringDate.Height*0.35F;
									transformXDates = rectBorder.Left + dx*returnI;
									transformYDates = rectBorder.Bottom   + sizeStringDate.Height*3.5F;

									g.TranslateTransform(transformXDates, transformYDates);

									g.RotateTransform(rotateAngle);

									g.DrawString(  graphDate2[returnI].Day.ToString() + " " + graphDate2[returnI].ToString("MMM"), 
										fontDates, brushDate, dateRectangle, formatRight);
								}
								else if (period == Statistic.StatPeriodType.PerQuarter ||
									period == Statistic.StatPeriodType.PerYear || period >= Statistic.StatPeriodType.Rolling3Months)
								{
									if (graphDate2[returnI] > ProjectConstants.SQL_SERVER_MINIMUM_DATE)
									{
										sizeStringDate = g.MeasureString( graphDate2[returnI].AddDays(-5).ToString("MMM") + " " + graphDate2[returnI].AddDays(-5).ToString("yy"), fontDates);

										dateRectangle.Height = sizeStringDate.Height;
										dateRectangle.Width = sizeStringDate.Width*1.1F;
										dateRectangle.X = -sizeStringDate.Width*1.1F;
										dateRectangle.Y = -sizeStringDate.Height*0.7F;
										transformXDates = rectBorder.Left + dx*returnI;
										transformYDates = rectBorder.Bottom   + sizeStringDate.Height*3.5F;

										g.TranslateTransform(transformXDates, transformYDates);

										g.RotateTransform(rotateAngle);

										g.DrawString(   graphDate2[returnI].AddDays(-5).ToString("MMM") + " " + 
											graphDate2[returnI].AddDays(-5).ToString("yy"), 
											fontDates, brushScale, dateRectangle, formatCenter);
									}
								}
								else
								{
									if (graphDate2[returnI] > ProjectConstants.SQL_SERVER_MINIMUM_DATE)
									{
										sizeStringDate = g.MeasureString( graphDate2[returnI].AddDays(-5).ToString("yyyy"), fontDates);

										dateRectangle.Height = sizeStringDate.Height;
										dateRectangle.Width = sizeStringDate.Width*1.1F;
										dateRectangle.X = -sizeStringDate.Width*1.1F;
										dateRectangle.Y = -sizeStringDate.Height*0.7F;
										transformXDates = rectBorder.Left + dx*returnI;
										transformYDates = rectBorder.Bottom   + sizeStringDate.Height*3.5F;

										g.TranslateTransform(transformXDates, transformYDates);

										g.RotateTransform(rotateAngle);

										g.DrawString(   graphDate2[returnI].AddDays(-5).ToString("yyyy"), 
											fontDates, brushScale, dateRectangle, formatCenter);
									}
								}
								g.ResetTransform();
								dateNumber = 0;
							}

							// if this is the last date and we're not viewing one hour, draw year
							// on right side of graph
							if (returnI == numOfPeriods && period != Statistic.StatPeriodType.OneHour)
							{
								// if its not the first date shown
								if (graphDate2[returnI] > ProjectConstants.SQL_SERVER_MINIMUM_DATE)
								{
									sizeStringDate = g.MeasureString( graphDate2[returnI].AddDays(-5).Year.ToString(), fontDates);

									dateRectangle.Height = sizeStringDate.Height;
									dateRectangle.Width = sizeStringDate.Width*1.1F;
									dateRectangle.X = -sizeStringDate.Width*1.1F;
									dateRectangle.Y = -sizeStringDate.Height*0.35F;
									transformXDates = rectBorder.Right + sizeStringDate.Height*1.5F;
									transformYDates = rectBorder.Bottom   + sizeStringDate.Height*3.5F;

									g.TranslateTransform(transformXDates, transformYDates);

									g.RotateTransform(rotateAngle);

									g.DrawString(   graphDate2[returnI].AddDays(-5).Year.ToString(), 
										fontDates, brushDate, dateRectangle, formatRight);

									g.ResetTransform();
								}
							}
			
							dateNumber ++;
						}
						penBlack.Width = ptsBase * 0.45F;
						penBlack.DashStyle = dashStyle2;
						g.DrawLine(penBlack, rectBounding.Left + rectBounding.Width*0.01F, 
							rectBorder.Bottom + sizeStringDate.Height*4.5F, 
							rectBounding.Left + shiftLeft, 
							rectBorder.Bottom + sizeStringDate.Height*4.5F);
					}

					// and finally for the 4th row
					if (dateRowCount >= 4)
					{
						// start from the end, going backwards to the front 
						for(int returnI=numOfPeriods;returnI>=0;returnI--)
						{
							// if it's the first period, then draw the previous year to the left
							if (returnI == 0 && period != Statistic.StatPeriodType.OneHour)
							{
								// The fourth row uses graphDate3 at 5 date heights below the plot;
								// its legend line follows at 6.
								if (graphDate3[returnI] > ProjectConstants.SQL_SERVER_MINIMUM_DATE)
								{
									sizeStringDate = g.MeasureString( graphDate3[returnI].AddDays(-5).Year.ToString(), fontDates);

									dateRectangle.Height = sizeStringDate.Height;
									dateRectangle.Width = sizeStringDate.Width*1.1F;
									dateRectangle.X = -sizeStringDate.Width*1.1F;
									dateRectangle.Y = -sizeStringDate.Height*0.45F;
									transformXDates = (rectBorder.Left - sizeStringDate.Height*1.5F) ;
									transformYDates = (rectBorder.Bottom + (sizeStringDate.Height*5F));

									g.TranslateTransform(transformXDates, transformYDates);

									g.RotateTransform(rotateAngle);

									g.DrawString(graphDate3[returnI].AddDays(-5).Year.ToString(), 
										fontDates, brushDate, dateRectangle, formatRight);

									g.ResetTransform();
								}
							}

							// Draw actual text
							if (dateNumber == dateStep)
							{
								if (period == Statistic.StatPeriodType.PerHour ||
									period == Statistic.StatPeriodType.PerDay ||
									period == Statistic.StatPeriodType.PerWeek ||
									period == Statistic.StatPeriodType.PerMonth || period < Statistic.StatPeriodType.Rolling3Months)
								{
									sizeStringDate = g.MeasureString(graphDate3[returnI].Day.ToString() + " " + graphDate3[returnI].ToString("MMM"), fontDates);

									dateRectangle.Height = sizeStringDate.Height;
									dateRectangle.Width = sizeStringDate.Width*1.1F;
									dateRectangle.X = -sizeStringDate.Width*1.1F;
									dateRectangle.Y = -sizeStringDate.Height*0.35F;
									transformXDates = rectBorder.Left + dx*returnI;
									transformYDates = rectBorder.Bottom   + (sizeStringDate.Height*5F);

									g.TranslateTransform(transformXDates, transformYDates);

									g.RotateTransform(rotateAngle);

									g.DrawString(  graphDate3[returnI].Day.ToString() + " " + graphDate3[returnI].ToString("MMM"), 
										fontDates, brushDate, dateRectangle, formatRight);
								}
								else if (period == Statistic.StatPeriodType.PerQuarter ||
									period == Statistic.StatPeriodType.PerYear || period >= Statistic.StatPeriodType.Rolling3Months)
								{
									if (graphDate3[returnI] > ProjectConstants.SQL_SERVER_MINIMUM_DATE)
									{
										sizeStringDate = g.MeasureString( graphDate3[returnI].AddDays(-5).ToString("MMM") + " " + graphDate3[returnI].AddDays(-5).ToString("yy"), fontDates);

										dateRectangle.Height = sizeStringDate.Height;
										dateRectangle.Width = sizeStringDate.Width*1.1F;
										dateRectangle.X = -sizeStringDate.Width*1.1F;
										dateRectangle.Y = -sizeStringDate.Height*0.7F;
										transformXDates = rectBorder.Left + dx*returnI;
										transformYDates = rectBorder.Bottom   + (sizeStringDate.Height*5F);

										g.TranslateTransform(transformXDates, transformYDates);

										g.RotateTransform(rotateAngle);

										g.DrawString(   graphDate3[returnI].AddDays(-5).ToString("MMM") + " " + 
											graphDate3[returnI].AddDays(-5).ToString("yy"), 
											fontDates, brushScale, dateRectangle, formatCenter);
									}
								}
								else
								{
									if (graphDate3[returnI] > ProjectConstants.SQL_SERVER_MINIMUM_DATE)
									{
										sizeStringDate = g.MeasureString( graphDate3[returnI].AddDays(-5).ToString("yyyy"), fontDates);

										dateRectangle.Height = sizeStringDate.Height;
										dateRectangle.Width = sizeStringDate.Width*1.1F;
										dateRectangle.X = -sizeStringDate.Width*1.1F;
										dateRectangle.Y = -sizeStringDate.Height*0.7F;
										transformXDates = rectBorder.Left + dx*returnI;
										transformYDates = rectBorder.Bottom   + (sizeStringDate.Height*5F);

										g.TranslateTransform(transformXDates, transformYDates);

										g.RotateTransform(rotateAngle);

										g.DrawString(   graphDate3[returnI].AddDays(-5).ToString("yyyy"), 
											fontDates, brushScale, dateRectangle, formatCenter);
									}
								}
								g.ResetTransform();
								dateNumber = 0;
							}

							// if this is the last date and we're not viewing one hour, draw year
							// on right side of graph
							if (returnI == numOfPeriods && period != Statistic.StatPeriodType.OneHour)
							{
								// if its not the first date shown
								if (graphDate3[returnI] > ProjectConstants.SQL_SERVER_MINIMUM_DATE)
								{
									sizeStringDate = g.MeasureString( graphDate3[returnI].AddDays(-5).Year.ToString(), fontDates);

									dateRectangle.Height = sizeStringDate.Height;
									dateRectangle.Width = sizeStringDate.Width*1.1F;
									dateRectangle.X = -sizeStringDate.Width*1.1F;
									dateRectangle.Y = -sizeStringDate.Height*0.35F;
									transformXDates = rectBorder.Right + sizeStringDate.Height*1.5F;
									transformYDates = rectBorder.Bottom   + (sizeStringDate.Height*5F);

									g.TranslateTransform(transformXDates, transformYDates);

									g.RotateTransform(rotateAngle);

									g.DrawString(   graphDate3[returnI].AddDays(-5).Year.ToString(), 
										fontDates, brushDate, dateRectangle, formatRight);

									g.ResetTransform();
								}
							}
			
							dateNumber ++;
						}
						penBlack.Width = ptsBase * 0.45F;
						penBlack.DashStyle = dashStyle3;
						g.DrawLine(penBlack, rectBounding.Left + rectBounding.Width*0.01F, 
							rectBorder.Bottom + sizeStringDate.Height*6F, 
							rectBounding.Left + shiftLeft, 
							rectBorder.Bottom + sizeStringDate.Height*6F);
					}
				}

			
				// Draw the values at each point of the graph
				if ( mShowValues && m_statistic.GraphType != Statistic.StatGraphType.Combination)
				{
					// Value labels appear only on single-statistic graphs with mShowValues set.
					// They are written vertically beside each point.
					float theHeight;
					SizeF sizeStringValue;

					// this should also change if we draw the vertical values
					if  (fontAutoShrinkValue)
					{
						// The value font field is rebuilt on every call, so the previous one is
						// disposed first.
						if (fontValues != null) fontValues.Dispose();
						if (rectBounding.Height > rectBounding.Width)
						{
							// The starting size follows the shorter side: side × fontSizeValue /
							// 700 × fontMultiplier. A 400-high graph with fontSizeValue 10 gives
							// about 5.7.
							theHeight = rectBounding.Width * fontSizeValue / 700.0F * fontMultiplier;
						} 
						else
						{
							theHeight = rectBounding.Height * fontSizeValue / 700.0F * fontMultiplier;
						}

						// The widest value is estimated by the longest formatted string, with a
						// four-character sample as the minimum. String length, not measured width,
						// picks the candidate.
						string testStringValue = "$1,0";

						for(int i = 0; i <= numOfPeriods; i++)
						{
							if (graphY0[i] != null)
							{
								string testString = m_statistic.FormatEntryValue(graphY0[i], false);
								if (testString.Length > testStringValue.Length) testStringValue = testString;
							}
						}

						// Shrinks by 0.25 until the text height fits in 80% of dx (the labels are
						// vertical, so height is their horizontal extent) and the width fits in
						// 28% of the plot height, or the size reaches 3. With dx 20 the height may
						// be at most 16.
						while(true)
						{
							fontValues = new Font(fontNameValue, theHeight, fontStyleValue);
							sizeStringValue = g.MeasureString(testStringValue, fontValues);
							if ( (sizeStringValue.Height > dx*0.8F || sizeStringValue.Width > rectBorder.Height*0.28) && theHeight > 3)
							{
								// The loop's next pass makes the font in the smaller size.
								theHeight = theHeight - 0.25F;
								fontValues.Dispose();
							}
							else
							{
								break;
							}
						}
					}
					else
					{
						// Without auto-shrink, the same reference of 700 is used but without the
						// multiplier.
						if (rectBounding.Height > rectBounding.Width)
						{
							fontValues = new Font(fontNameValue, rectBounding.Width * fontSizeValue / 700.0F, fontStyleValue);
						} 
						else
						{
							fontValues = new Font(fontNameValue, rectBounding.Height * fontSizeValue / 700.0F, fontStyleValue);
						}
					}

					// Draw vertical values
					RectangleF newRect = new RectangleF();

					// −90 turns the text to read upwards. transformYDates becomes the lower end of
					// a label and transformYDates minus the text width its upper end.
					rotateAngle = -90.0F;

					for(int i=0;i<=numOfPeriods;i++)
					{
						if (graphY0[i] != null)
						{
							string valueText = m_statistic.NumberPrefix + m_statistic.FormatEntryValue(graphY0[i], false);
							SizeF sizeText = g.MeasureString(valueText, fontValues);

							// if we're not on the first box, use a smart rotation method
							if (i > 0)
							{
								// x is 0.8 text heights left of the point, so after rotation the
								// label spans from 0.8 heights left of the point to 0.2 heights
								// right of it.
								transformXDates = graphPoint0[i].X - sizeText.Height*0.8F;
								// default is y + text.height / 3, this value adjusts that

								if (i==numOfPeriods || graphY0[i + 1] == null)
								{
									// Last point or end of a run with no neighbour on the left
									// either: the label goes above the point. If it would cross
									// the top it moves below, or just inside the top when the
									// point lies above the plot. If it then ends below the plot it
									// goes back above.
									if (graphY0[i - 1] == null)
									{
										transformYDates = graphPoint0[i].Y - sizeText.Height*0.6F;

										if (transformYDates - sizeText.Width <= rectBorder.Top)
										{
											if (graphPoint0[i].Y < rectBorder.Top)
											{
												transformYDates = rectBorder.Top + sizeText.Width + sizeText.Height*0.6F;
											}
											else
											{
												transformYDates = graphPoint0[i].Y + sizeText.Width + sizeText.Height*0.6F;
											}
										} 

										if (transformYDates > rectBorder.Bottom)
										{
											if (graphPoint0[i].Y > rectBorder.Bottom)
											{
												transformYDates = rectBorder.Bottom - sizeText.Height * 0.6F;
											} 
											else
											{
												transformYDates = graphPoint0[i].Y - sizeText.Height * 0.6F;
											}
										}
									} 
									else
									{
										// End of a run where the point is at or above the previous
										// one: the label goes above. If there is no room at the
										// top it moves below, shifted by an offset that grows with
										// the slope |ΔY| / (dx − ptsBase), and it is then kept
										// inside the plot.
										if (graphPoint0[i].Y <= graphPoint0[i-1].Y)
										{
											transformYDates = graphPoint0[i].Y - sizeText.Height*0.6F;

											if (transformYDates - sizeText.Width  - sizeText.Height*0.6F <= rectBorder.Top)
											{
												valueOffset = System.Math.Abs(graphPoint0[i].Y - graphPoint0[i - 1].Y) / (dx-ptsBase) * sizeText.Height*0.8F;

												if (valueOffset < sizeText.Height*0.6F)
												{
													transformYDates = graphPoint0[i].Y + sizeText.Width + sizeText.Height*0.6F;
												} 
												else if (graphPoint0[i].Y + valueOffset > graphPoint0[i - 1].Y)
												{
													transformYDates = graphPoint0[i-1].Y + sizeText.Width;
												}
												else
												{
													transformYDates = graphPoint0[i].Y + valueOffset + sizeText.Width;
												}

												if (transformYDates >= rectBorder.Bottom - sizeText.Height*0.6F ) 
												{
													transformYDates = rectBorder.Bottom   - sizeText.Height*0.6F;
												}

												if (transformYDates - sizeText.Width - sizeText.Height*0.6F <= rectBorder.Top)
													transformYDates = rectBorder.Top + sizeText.Width + sizeText.Height*0.6F;

											} 
											else  
											{
												if (transformYDates > rectBorder.Bottom)
												{
													transformYDates = rectBorder.Bottom - sizeText.Height * 0.6F;
												}
											}
										}
										else
										{
											// End of a run where the point is below the previous
											// one: the label goes above, lifted by the slope
											// offset but no higher than the previous point's y.
											valueOffset = System.Math.Abs(graphPoint0[i].Y - graphPoint0[i - 1].Y) / (dx-ptsBase) * sizeText.Height;

											// closer map - prevents from lines going off graph
											if (graphPoint0[i].Y - valueOffset < graphPoint0[i - 1].Y)
											{
												transformYDates = graphPoint0[i-1].Y;
											} 
											else if (valueOffset < sizeText.Height*0.6F)
											{
												transformYDates = graphPoint0[i].Y - sizeText.Height*0.6F;
											}
											else
											{
												transformYDates = graphPoint0[i].Y - valueOffset;
											}

											// If that reaches the top, the label goes below the
											// point, unless it would then run past the bottom, in
											// which case it is pinned just under the top.
											if (transformYDates - sizeText.Width  <= rectBorder.Top + sizeText.Height*0.6F)
											{
												if (graphPoint0[i].Y + sizeText.Width + sizeText.Height*0.6F >= rectBorder.Bottom) 
												{
													transformYDates = rectBorder.Top + sizeText.Width + sizeText.Height*0.6F;
												} 
												else
												{
													if (graphPoint0[i].Y < rectBorder.Top)
													{
														transformYDates = rectBorder.Top + sizeText.Width + sizeText.Height*0.6F;
													} 
													else
													{
														transformYDates = graphPoint0[i].Y +sizeText.Width + sizeText.Height*0.6F;
													}
												}
											} 
											else
											{
												if (transformYDates > rectBorder.Bottom)
												{
													transformYDates = rectBorder.Bottom - sizeText.Height * 0.6F;
												}
											}
										}
									}
								} 
								// the next point exists, but the previous one doesn't
								else if (i < numOfPeriods && graphY0[i+1] != null && graphY0[i-1] == null)
								{
									// bottom right
									if (graphPoint0[i].Y > graphPoint0[i+1].Y)
									{
										// Start of a run (no previous value, next present) with
										// the next point higher: the label goes above. If the top
										// is too close it goes below by 0.2 of the slope, or 0.6
										// text heights when that is larger.
										transformYDates = graphPoint0[i].Y - sizeText.Height*0.6F;
										if (transformYDates - sizeText.Width - sizeText.Height*0.5F <= rectBorder.Top)
										{
											valueOffset = System.Math.Abs(graphPoint0[i].Y - graphPoint0[i + 1].Y) / (dx-ptsBase) * 0.2F;
											if (valueOffset < sizeText.Height*0.6F)
											{
												transformYDates = graphPoint0[i].Y + sizeText.Height*0.6F;
											}
											else 
											{
												transformYDates = graphPoint0[i].Y + valueOffset;
											}
										}
										else
										{
											if (transformYDates > rectBorder.Bottom)
											{
												transformYDates = rectBorder.Bottom - sizeText.Height*0.6F;
											}
										}
									}
									else
									{
										// Start of a run with the next point lower or level: the
										// label sits above, raised by the slope offset when that
										// exceeds 0.6 text heights, and is then kept inside the
										// top and bottom.
										valueOffset = System.Math.Abs(graphPoint0[i].Y - graphPoint0[i + 1].Y) / (dx-ptsBase) * 0.2F;
										if (valueOffset < sizeText.Height*0.6F)
										{
											transformYDates = graphPoint0[i].Y - sizeText.Height*0.6F;
										}
										else 
										{
											transformYDates = graphPoint0[i].Y - valueOffset;
										}

										if (transformYDates - sizeText.Width - sizeText.Height*0.5F <= rectBorder.Top)
										{
											transformYDates = rectBorder.Top + sizeText.Width + sizeText.Height*0.5F;
										}

										if (transformYDates > rectBorder.Bottom)
										{
											transformYDates = rectBorder.Bottom - sizeText.Height * 0.6F;
										}
									}
								}
								else
								{
									//middle
									if (graphPoint0[i].Y < graphPoint0[i-1].Y)
									{
										// middle top
										if (graphPoint0[i].Y > graphPoint0[i+1].Y)
										{
											// Rising through the point (previous lower, next
											// higher): the label goes above, lifted by 1.25 × the
											// slope to the next point but not above the next
											// point's y. If the top is reached it moves below,
											// shifted by the slope to the previous point and
											// capped at that point's y.
											valueOffset = System.Math.Abs(graphPoint0[i].Y - graphPoint0[i + 1].Y) / (dx-ptsBase) * 1.25F;
											if (valueOffset < sizeText.Height*0.6F)
											{
												transformYDates = graphPoint0[i].Y - sizeText.Height*0.6F;
											} 
											else if (graphPoint0[i].Y - valueOffset < graphPoint0[i + 1].Y)
											{
												transformYDates = graphPoint0[i+1].Y;
											} 
											else
											{
												transformYDates = graphPoint0[i].Y - valueOffset;
											}
											

											if (transformYDates - sizeText.Width - sizeText.Height*0.6F <= rectBorder.Top)
											{
												valueOffset = System.Math.Abs(graphPoint0[i].Y - graphPoint0[i - 1].Y) / (dx-ptsBase) * sizeText.Height*0.8F;

												if (valueOffset < sizeText.Height*0.6F)
												{
													transformYDates = graphPoint0[i].Y + sizeText.Width + sizeText.Height*0.6F;
												} 
												else if (graphPoint0[i].Y + valueOffset > graphPoint0[i - 1].Y)
												{
													transformYDates = graphPoint0[i-1].Y + sizeText.Width;
												}
												else
												{
													transformYDates = graphPoint0[i].Y + valueOffset + sizeText.Width;
												}

												if (transformYDates - sizeText.Width < rectBorder.Top && graphPoint0[i].Y < rectBorder.Top)
												{
													transformYDates = rectBorder.Top + sizeText.Width + sizeText.Height*0.6F;
												} 

												if (transformYDates > rectBorder.Bottom - sizeText.Height*0.6F) 
												{
													transformYDates = rectBorder.Bottom - sizeText.Height*0.6F;
												}
											}
											else
											{
												if (graphPoint0[i].Y > rectBorder.Bottom) 
												{
													transformYDates = rectBorder.Bottom - sizeText.Height*0.5F;
												}
											}
										} 
										else
										{
											// Peak (at or above both neighbours): the label goes
											// directly above. If there is no room it moves below,
											// using the slope to the previous point.
											transformYDates = graphPoint0[i].Y - sizeText.Height*0.6F;
											if (transformYDates - sizeText.Width - sizeText.Height*0.6F <= rectBorder.Top)
											{
												valueOffset = System.Math.Abs(graphPoint0[i].Y - graphPoint0[i - 1].Y) / (dx-ptsBase) * sizeText.Height*0.8F;

												if (valueOffset < sizeText.Height*0.6F)
												{
													transformYDates = graphPoint0[i].Y + sizeText.Width + sizeText.Height*0.6F;
												} 
												else if (graphPoint0[i].Y + valueOffset > graphPoint0[i - 1].Y)
												{
													transformYDates = graphPoint0[i-1].Y + sizeText.Width;
												}
												else
												{
													transformYDates = graphPoint0[i].Y + valueOffset + sizeText.Width;
												}
										
												if (transformYDates - sizeText.Width < rectBorder.Top && graphPoint0[i].Y < rectBorder.Top)
												{
													transformYDates = rectBorder.Top + sizeText.Width + sizeText.Height*0.6F;
												} 

												if (transformYDates > rectBorder.Bottom - sizeText.Height*0.6F) 
												{
													transformYDates = rectBorder.Bottom - sizeText.Height*0.6F;
												}
											}
											else
											{
												if (transformYDates > rectBorder.Bottom)
												{
													transformYDates = rectBorder.Bottom - sizeText.Height*0.6F;
												}
											}
										}
									} 
									else
									{
										// Valley (no higher than either neighbour): the label goes
										// above, lifted by the larger of two slope offsets, 0.7
										// text heights per unit slope on the left or 1.25 on the
										// right, and capped at the y of the neighbour that set it.
										if (graphPoint0[i].Y >= graphPoint0[i+1].Y)
										{
											valueOffset = System.Math.Abs(graphPoint0[i].Y - graphPoint0[i - 1].Y) / (dx-ptsBase) * sizeText.Height*0.7F;
											float valueOffset2 = System.Math.Abs(graphPoint0[i].Y - graphPoint0[i + 1].Y) / (dx-ptsBase) * 1.25F;

											if (valueOffset2 > valueOffset) 
											{
												valueOffset = valueOffset2;
												if (valueOffset < sizeText.Height*0.6F)
												{
													transformYDates = graphPoint0[i].Y - sizeText.Height*0.6F;
												} 
												else if (graphPoint0[i].Y - valueOffset < graphPoint0[i + 1].Y)
												{
													transformYDates = graphPoint0[i+1].Y;
												} 
												else
												{
													transformYDates = graphPoint0[i].Y - valueOffset;
												}
											}
											else
											{
												if (valueOffset < sizeText.Height*0.6F)
												{
													transformYDates = graphPoint0[i].Y - sizeText.Height*0.6F;
												} 
												else if (graphPoint0[i].Y - valueOffset < graphPoint0[i - 1].Y)
												{
													transformYDates = graphPoint0[i-1].Y;
												} 
												else
												{
													transformYDates = graphPoint0[i].Y - valueOffset;
												}
											}
											if (transformYDates - sizeText.Width - sizeText.Height*0.5F <= rectBorder.Top)
											{
												if (graphPoint0[i].Y + sizeText.Width + sizeText.Height*0.5F >= rectBorder.Bottom) 
												{
													transformYDates = rectBorder.Top + sizeText.Width + sizeText.Height*0.6F;
												} 
												else
												{
													if (graphPoint0[i].Y < rectBorder.Top)
													{
														transformYDates = rectBorder.Top + sizeText.Width + sizeText.Height*0.6F;
													} 
													else
													{
														transformYDates = graphPoint0[i].Y +sizeText.Width + sizeText.Height*0.6F;
													}
												}
											} 
											else
											{
												if (transformYDates > rectBorder.Bottom && graphPoint0[i].Y > rectBorder.Bottom)
												{
													transformYDates = rectBorder.Bottom - sizeText.Height*0.5F;
												}
											}
										}
										else
										{
											// Falling through the point (previous higher, next
											// lower): the label is lifted by the left slope and
											// capped at the previous point. If the top is hit it
											// moves below using 2.5 × the right slope, capped at
											// the next point's y.
											valueOffset = System.Math.Abs(graphPoint0[i].Y - graphPoint0[i - 1].Y) / (dx-ptsBase) * sizeText.Height*0.7F;
											if (valueOffset < sizeText.Height*0.6F)
											{
												transformYDates = graphPoint0[i].Y - sizeText.Height*0.6F;
											} 
											else if (graphPoint0[i].Y - valueOffset < graphPoint0[i - 1].Y)
											{
												transformYDates = graphPoint0[i-1].Y;
											} 
											else
											{
												transformYDates = graphPoint0[i].Y - valueOffset;
											}

											if (transformYDates - sizeText.Width - sizeText.Height*0.6F <= rectBorder.Top)
											{
												valueOffset = System.Math.Abs(graphPoint0[i].Y - graphPoint0[i + 1].Y) / (dx-ptsBase) * 2.5F;

												if (valueOffset < sizeText.Height*0.6F)
												{
													transformYDates = graphPoint0[i].Y + sizeText.Width + sizeText.Height*0.6F;
												} 
												else if (graphPoint0[i].Y + valueOffset > graphPoint0[i + 1].Y)
												{
													transformYDates = graphPoint0[i+1].Y + sizeText.Width;
												}
												else
												{
													transformYDates = graphPoint0[i].Y + valueOffset + sizeText.Width;
												}

												if (graphPoint0[i].Y < rectBorder.Top)
												{
													transformYDates = rectBorder.Top + sizeText.Width + sizeText.Height*0.6F;
												}

												// If the label would then start beyond the bottom,
												// it is pinned just under the top instead.
												if (transformYDates >= rectBorder.Bottom )
												{
													transformYDates = rectBorder.Top + sizeText.Width + sizeText.Height*0.6F;
												}
											}
											else
											{
												if (transformYDates > rectBorder.Bottom)
												{
													transformYDates = rectBorder.Bottom - sizeText.Height * 0.6F;
												}
											}
										}
									}
								}
							}
							else
							{
								// The first value is placed left of the plot, 0.1 text height left
								// of its edge, and is joined to its point by a bent leader line
								// drawn below.
								transformXDates = rectBorder.Left - sizeText.Height*0.1F;

								// With no second value the label is level with the point. Within
								// 25 units of the top it is pinned low enough to fit; if it is too
								// long for the space above it goes below the point; within 25
								// units of the bottom it is lifted.
								if (graphY0[i + 1] == null)
								{
									// Put the item on the same altitude as the first point
									transformYDates = graphPoint0[i].Y - sizeText.Height * 0.6F;

									// If it is out of bounds, put in bounds
									if (transformYDates <= rectBorder.Top + 25F)
									{
										transformYDates = rectBorder.Top + sizeText.Width + sizeText.Height*2F;
									}
									else if (transformYDates - sizeText.Width - sizeText.Height*2F <= rectBorder.Top)
									{
										transformYDates = graphPoint0[i].Y + sizeText.Width + sizeText.Height*2F;
									}
									else if (transformYDates >= rectBorder.Bottom   - 25F)
									{
										transformYDates = rectBorder.Bottom   - sizeText.Height*2F;
									}
								} 
								else
								{
									// With a second value, that value's text is measured too,
									// because its label sits close by and the first label must
									// keep clear of it.
									SizeF sTextNext = g.MeasureString(m_statistic.FormatEntryValue(graphY0[i + 1], false), fontValues);
									// Put it on the majority side
									if (graphPoint0[i].Y <= (rectBorder.Top + 1) &&
										graphPoint0[i + 1].Y <= (rectBorder.Top + 1))
									{
										// Both points pinned at the top: the label goes low enough
										// to leave room for both labels. Both at the bottom: it
										// goes above both.
										transformYDates = (rectBorder.Top + sizeText.Width + sTextNext.Width + sizeText.Height*2F);
									}
									else if (graphPoint0[i].Y >= (rectBorder.Bottom - 1) &&
										graphPoint0[i + 1].Y >= (rectBorder.Bottom - 1))
									{
										transformYDates = (rectBorder.Bottom   - sTextNext.Width - sizeText.Height*2F);
									}
									else if (graphPoint0[i].Y > graphPoint0[i + 1].Y)
									{
										// Rising start that would not fit below: the label goes
										// above, under the second point's label. Where the labels
										// could collide, the third point decides how high it goes.
										if (graphPoint0[i].Y + sizeText.Width + sizeText.Height*2F > rectBorder.Bottom) 
										{
											valueOffset = System.Math.Abs(graphPoint0[i].Y - graphPoint0[i + 1].Y) / (dx-ptsBase) * sizeText.Height*0.7F;

											if (graphPoint0[i].Y - valueOffset < graphPoint0[i + 1].Y)
											{
												transformYDates = graphPoint0[i + 1].Y - sTextNext.Width - (sTextNext.Height*1.6F);
											} 
											else if (valueOffset < sizeText.Height*0.6F)
											{
												transformYDates = graphPoint0[i].Y - sizeText.Height*0.6F;
											}
											else
											{
												transformYDates = graphPoint0[i].Y - valueOffset;
											}

											if (transformYDates - sizeText.Width  < rectBorder.Top)
											{
												transformYDates = rectBorder.Top + sizeText.Width;
											}

											if ( valueOffset <= sizeText.Width*3F)
											{
												
												// If the third point is more than 2.2 label widths
												// higher, the label sits 2.2 text heights above this
												// point; otherwise it goes under the second point's
												// label. If either leaves no room at the top, it is
												// placed midway between the first two points.
												if (graphY0[i+2] != null)
												{
													if (graphPoint0[i].Y - graphPoint0[i + 2].Y > sizeText.Width*2.2F)
													{
														transformYDates = graphPoint0[i].Y - sizeText.Height *2.2F;
													}
													else
													{
														transformYDates = graphPoint0[i + 1].Y - sTextNext.Width- (sizeText.Height*2F);
													}
													if (transformYDates - sizeText.Width - sizeText.Height *0.6F < rectBorder.Top)
													{
														transformYDates = graphPoint0[i].Y - (graphPoint0[i].Y - graphPoint0[i + 1].Y)/2 + sizeText.Width;
													}

												} else 
												{
													if (graphPoint0[i+1].Y < graphPoint0[i].Y && graphPoint0[i+1].Y > transformYDates - sizeText.Width - sizeText.Height)
													{
														transformYDates = graphPoint0[i + 1].Y - sTextNext.Width - (sizeText.Height*1.6F);
														if (transformYDates - sizeText.Width - sizeText.Height*0.6F < rectBorder.Top)
														{
															transformYDates = graphPoint0[i].Y - (graphPoint0[i].Y - graphPoint0[i + 1].Y)/2 + sizeText.Width;
														}
													}
												}
											}

											if (transformYDates > rectBorder.Bottom && graphPoint0[i].Y > rectBorder.Bottom)
											{
												if (graphPoint0[i + 1].Y > rectBorder.Bottom)
													transformYDates = rectBorder.Bottom - sizeText.Height *0.5F - sizeText.Width;
												else
													transformYDates = rectBorder.Bottom - sizeText.Height*2F;
											}

										}
										else
										{
											// Rising start with room below: the label goes below
											// the point, far enough down to leave space for both
											// labels.
											if (graphPoint0[i].Y + sizeText.Width + sTextNext.Width + sizeText.Height*0.6F < rectBorder.Bottom)
											{
												transformYDates = graphPoint0[i].Y + sizeText.Width + sTextNext.Width + sizeText.Height*0.6F;
											}
											else
											{
												transformYDates = rectBorder.Bottom - sizeText.Height*1.6F;
											}

											if (transformYDates - sizeText.Width - sizeText.Height *0.6F < rectBorder.Top)
											{
												transformYDates = rectBorder.Top + sizeText.Width + sizeText.Height*1.6F;
											}
										}
									}
									else
									{
										// Falling or level start: the label goes below, shifted by
										// 0.65 × the slope, with its upper end at most at the
										// second point's y. If it then runs past the bottom, it
										// moves to just above the bottom or above the second
										// point's label, depending on the room at the top.
										valueOffset = System.Math.Abs(graphPoint0[i].Y - graphPoint0[i + 1].Y) / (dx-ptsBase) * sizeText.Height*0.65F;
										if (graphPoint0[i].Y + valueOffset > graphPoint0[i + 1].Y)
										{
											transformYDates = graphPoint0[i + 1].Y + sizeText.Width;
										}
										else if (valueOffset < sizeText.Height*0.6F)
										{
											transformYDates = graphPoint0[i].Y + sizeText.Width + sizeText.Height*0.6F;
										}
										else 
										{
											transformYDates = graphPoint0[i].Y + sizeText.Width + valueOffset;
										}

										if (graphPoint0[i].Y < rectBorder.Top)
										{
											transformYDates = rectBorder.Top + sizeText.Width + valueOffset;
										}

										if (transformYDates >= rectBorder.Bottom )
										{
											if (graphPoint0[i].Y - sizeText.Width - sTextNext.Width - sizeText.Height*1.6F < rectBorder.Top)
											{
												transformYDates = rectBorder.Bottom   - sizeText.Height*0.6F;
											}
											else
											{
												if (graphPoint0[i].Y > rectBorder.Bottom)
												{
													transformYDates = rectBorder.Bottom - 20F - sizeText.Height*0.6F;
												} else
												{
													transformYDates = graphPoint0[i + 1].Y - sTextNext.Width- (sizeText.Height*3F);
												}
											}
										}
									}
								}
							}

							// The label rectangle sits at the rotated origin and is 10% of the
							// text height longer than the text.
							newRect.X = 0.0F;
							newRect.Y = 0.0F;
							newRect.Width = sizeText.Width + sizeText.Height*0.1F;
							newRect.Height = sizeText.Height;


							// Rotate and translate to the new location
							g.TranslateTransform(transformXDates, transformYDates);
							g.RotateTransform(rotateAngle);

							// Draw the String
							g.DrawString(valueText, fontValues, brushValue, newRect);

							// Undo the rotation and translation
							g.ResetTransform();

							// it determines whether to draw the line under or over the text
							bool out_up = false;
							bool out_down = false;
							float endPoint;
							// endPoint is the point's y clamped to the plot. out_up and out_down
							// mark values beyond the scale, which get arrow heads instead of dots.
							if  (graphPoint0[i].Y < rectBorder.Top)
							{
								endPoint = rectBorder.Top;
								out_up = true;
							}
							else if (graphPoint0[i].Y > rectBorder.Bottom)
							{
								endPoint = rectBorder.Bottom;
								out_down = true;
							}
							else
							{
								endPoint = graphPoint0[i].Y;
							}

							// For every point after the first, a vertical leader at the point's x
							// runs from the far end of the label to endPoint: the upper end when
							// the label is above the point, the lower end when it is below.
							if (i > 0) 
							{	
								// this draws lines down from text to starting point of square
								if (transformYDates < graphPoint0[i].Y)
									g.DrawLine(penValueLine, graphPoint0[i].X, transformYDates - sizeText.Width, graphPoint0[i].X, endPoint  );
								else
									g.DrawLine(penValueLine, graphPoint0[i].X, transformYDates   , graphPoint0[i].X, endPoint  );
							}
							else
							{
								// the first value sits left of the graph, so connect it
								// to its point with a bent line
								if  (transformYDates < endPoint)
								{
									// For the first value with its label above endPoint, a short
									// vertical runs 0.85 text heights right of the label's x. A
									// diagonal then reaches the point directly if the gap is under
									// 0.85 text heights; otherwise it reaches 0.85 heights below
									// the label end and a vertical continues down to the point.
									g.DrawLine(penValueLine, transformXDates + sizeText.Height*0.85F, transformYDates - sizeText.Width  , 
										transformXDates + sizeText.Height*0.85F, transformYDates);

									if (endPoint - transformYDates < sizeText.Height*0.85F)
									{
										g.DrawLine(penValueLine, transformXDates + sizeText.Height*0.85F, transformYDates  , 
											graphPoint0[i].X, endPoint) ;
									} 
									else
									{
										g.DrawLine(penValueLine, transformXDates + sizeText.Height*0.85F, transformYDates  , 
											graphPoint0[i].X, transformYDates + sizeText.Height*0.85F) ;
										g.DrawLine(penValueLine, graphPoint0[i].X, transformYDates + sizeText.Height*0.85F, graphPoint0[i].X, endPoint) ;
									}
								} 
								else
								{
									// When the label lies below endPoint, the same bent line is
									// drawn upwards from the label's upper end.
									g.DrawLine(penValueLine, transformXDates + sizeText.Height*0.85F, transformYDates - sizeText.Width  , 
										transformXDates + sizeText.Height*0.85F, transformYDates);

									if (transformYDates - sizeText.Width - endPoint < sizeText.Height*0.85F)
									{
										g.DrawLine(penValueLine, transformXDates + sizeText.Height*0.85F, transformYDates - sizeText.Width  , 
											graphPoint0[i].X, endPoint) ;
									} 
									else
									{
										g.DrawLine(penValueLine, transformXDates + sizeText.Height*0.85F, transformYDates - sizeText.Width  , 
											graphPoint0[i].X, transformYDates - sizeText.Width - sizeText.Height*0.85F) ;
										g.DrawLine(penValueLine, graphPoint0[i].X, transformYDates - sizeText.Width - sizeText.Height*0.85F, graphPoint0[i].X, endPoint) ;
									}

								}
							}

							// arrow heads for values outside the graph, otherwise a dot
							if (out_up)
							{
								// Arrow heads are two strokes from the plot edge, reaching H/300
								// to each side and H/60 deep, where H is the plot height. A
								// 300-high plot gives ±1 unit and 5 units deep.
								g.DrawLine(penValueLine, graphPoint0[i].X, rectBorder.Top,
									graphPoint0[i].X - rectBorder.Height/300F, rectBorder.Top + rectBorder.Height/60F);
								g.DrawLine(penValueLine, graphPoint0[i].X, rectBorder.Top,
									graphPoint0[i].X + rectBorder.Height/300F, rectBorder.Top + rectBorder.Height/60F);
							}
							else if (out_down)
							{
								g.DrawLine(penValueLine, graphPoint0[i].X, rectBorder.Bottom,
									graphPoint0[i].X - rectBorder.Height/300F, rectBorder.Bottom - rectBorder.Height/60F);
								g.DrawLine(penValueLine, graphPoint0[i].X, rectBorder.Bottom,
									graphPoint0[i].X + rectBorder.Height/300F, rectBorder.Bottom - rectBorder.Height/60F);
							}
							else
							{
								// Values inside the scale get a filled dot half the line
								// width across, centred on the point.
								g.FillEllipse(brushValue, graphPoint0[i].X - (float)(ptsBase/4.0), endPoint - (float)(ptsBase/4.0),
									ptsBase / 2.0F,
									ptsBase / 2.0F);
							}
						}
					}
				}
			}
			catch(Exception exc)
			{
				// Errors are logged with the class name, the method name and the current user,
				// then shown in a dialog. Whatever was drawn before the failure stays on the
				// surface.
				EventLog.SaveExceptionEntry(exc, "Graph", "DrawGraphNormal", mUser);
				ExceptionDialog(exc);
			}
			finally
			{
				// Runs on every exit, including the early returns and after an exception.
				DisposeOfFontsAndPens();
			}
		}


	}
}
