/*
 * A user control that pairs a date combo with an integer spinner to edit one date, held in mValue.
 * When a Calendars object is set, each way of changing the date (the Value and Period setters, a
 * pick in the combo, or a spinner click) moves the date to the end of the period that contains it.
 * It then stores that period's first day in mStartDate, bolds the period-end days between the two
 * in the drop-down, and raises ValueChanged if the stored date moved. The shared
 * mboolMidValueUpdate flag keeps the combo's own ValueChanged, set off by these writes, from
 * starting a second update. The spinner's number is used only for its direction. Colour scheme
 * properties pass through to the inner VisualStyleManager, and an outside manager can be attached
 * to push its scheme changes in.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Prisanor.RENNENEX.Localization;
using Janus.Windows.GridEX;
using Prisanor.RENNENEX.Platform;
using Prisanor.RENNENEX.Common;
using static Prisanor.RENNENEX.Platform.Statistic;
using Janus.Data;
using Janus.Windows.Common;
using Janus.Windows.CalendarCombo;
using Janus.Windows.GridEX.EditControls;

namespace Prisanor.RENNENEX.WindowsClient.Controls
{
	/// <summary>
	/// Summary description for MyCalendarDropDown.
	/// </summary>
	public class MyCalendarDropDown : System.Windows.Forms.UserControl
	{

        public MyCalendarDropDown()
        {
            InitializeComponent();
            // Keeps the spinner and mPreviousUpDownValue at the same value, so the first click is
            // measured from 50000, with room up to the spinner's Maximum of 100000.
            integerUpDown1.Value = mPreviousUpDownValue;
            // The combo shows its null state for the same date that Text and
            // HighlightCalendarRange treat as "no date set".
            calendarCombo1.NullValue = mDateNotSetDate;
		}

		public event valueChanged ValueChanged;

		/// <summary>
		/// Called only after mValue is stored and the highlight is refreshed, so handlers that read
		/// Value see the new date.
		/// </summary>
		protected virtual void OnValueChanged	()
		{
			if(ValueChanged != null)
			{
				ValueChanged(this, mValue);
			}
		}
		#region "Members"
        /// <summary>
        /// First day of the period that ends at mValue; it is the lower bound of the bolded range.
        /// </summary>
        private DateTime mStartDate;
		private Prisanor.RENNENEX.Platform.Calendars mCalendars = null;
		private Prisanor.RENNENEX.Platform.Statistic.StatPeriodType mPeriod = Prisanor.RENNENEX.Platform.Statistic.StatPeriodType.Day;
		private string mDateNotSetText = "";
		/// <summary>
		/// When mValue equals this date, Text returns mDateNotSetText; dates at or before it are
		/// never highlighted.
		/// </summary>
		private DateTime mDateNotSetDate = ProjectConstants.SQL_SERVER_MINIMUM_DATE;
		private DateTime mValue = DateTime.Today;
		/// <summary>
		/// Re-entrancy guard shared by the Value and Period setters and both child ValueChanged
		/// handlers; while it is set, each of them does nothing.
		/// </summary>
		private bool mboolMidValueUpdate = false;
		/// <summary>
		/// Last spinner value seen; only whether the new value is lower or higher than this
		/// matters.
		/// </summary>
		int mPreviousUpDownValue = 50000;
		long mLanguageID;
		/// <summary>
		/// The part of the date where the combo's edit cursor lands when the control is entered;
		/// set from the period and saved from the combo on Leave.
		/// </summary>
		DatePortion datePortion = DatePortion.Day;

		Janus.Windows.Common.SuperTipSettings superTipSettingsCalendar = new Janus.Windows.Common.SuperTipSettings();
		Janus.Windows.Common.SuperTipSettings superTipSettingsUpDown = new Janus.Windows.Common.SuperTipSettings();
		/// <summary>
		/// Localized tooltip texts, filled by the Language setter and copied into the settings on
		/// mouse enter.
		/// </summary>
		string superTipTextUpDown = "";
		string superTipTextCalendar = "";

		private Janus.Windows.Common.VisualStyleManager visualStyleManager1;
		private Janus.Windows.GridEX.EditControls.IntegerUpDown integerUpDown1;
		private Janus.Windows.CalendarCombo.CalendarCombo calendarCombo1;
		private Janus.Windows.Common.JanusSuperTip janusSuperTip1;
		private Janus.Windows.Common.JanusSuperTip janusSuperTip2;
		private System.ComponentModel.IContainer components = null;

		#endregion

		private void MyCalendarDropDown_Load(object sender, System.EventArgs e)
		{
			superTipSettingsCalendar.ToolTipStyle = ToolTipStyle.Standard;
			superTipSettingsUpDown.ToolTipStyle = ToolTipStyle.Standard;
		}


		string office2007ColorScheme = "CornflowerBlue";
		public string Office2007ColorScheme
		{
			get
			{
				return office2007ColorScheme;
			}
			set
			{
				office2007ColorScheme = value;
				// Black, Blue and Silver are named schemes in visualStyleManager1; any other name,
				// including the default CornflowerBlue, selects the Custom scheme painted with
				// office2007CustomColor.
				switch (office2007ColorScheme)
				{
					case "Black":
						visualStyleManager1.DefaultColorScheme = office2007ColorScheme;
						break;
					case "Blue":
						visualStyleManager1.DefaultColorScheme = office2007ColorScheme;
						break;
					case "Silver":
						visualStyleManager1.DefaultColorScheme = office2007ColorScheme;
						break;
					default:
						visualStyleManager1.DefaultColorScheme = "Custom";
						visualStyleManager1.ColorSchemes["Custom"].Office2007CustomColor = office2007CustomColor;
						break;
				}
			}
		}
		Color office2007CustomColor = Color.CornflowerBlue;
		public Color Office2007CustomColor
		{
			get
			{
				return office2007CustomColor;
			}
			set
			{
				office2007CustomColor = value;
				// Writes to the Custom scheme even when another scheme is active, so the colour
				// shows whenever Custom is selected.
				visualStyleManager1.ColorSchemes["Custom"].Office2007CustomColor = office2007CustomColor;
			}
		}


		private Janus.Windows.Common.VisualStyleManager mVisualStyleManager;
		public Janus.Windows.Common.VisualStyleManager VisualStyleManager
		{
			get
			{
				return mVisualStyleManager;
			}
			set
			{
				// The old manager is let go, so it neither calls this control again nor keeps it alive.
				if (mVisualStyleManager != null)
					mVisualStyleManager.ColorSchemeChanged -= new ColorSchemeChangedEventHandler(mVisualStyleManager_ColorSchemeChanged);
				mVisualStyleManager = value;
				if (mVisualStyleManager != null)
					mVisualStyleManager.ColorSchemeChanged+=new ColorSchemeChangedEventHandler(mVisualStyleManager_ColorSchemeChanged);
			}
		}

		public void mVisualStyleManager_ColorSchemeChanged(object sender, ColorSchemeChangedEventArgs e)
		{
			// The colour is set before the name because the name setter's fallback branch reads
			// office2007CustomColor.
			Office2007CustomColor = e.ColorScheme.Office2007CustomColor;
			Office2007ColorScheme = e.ColorScheme.Name;
		}

		public Prisanor.RENNENEX.Platform.Calendars Calendar
		{
			get
			{
				return mCalendars;
			}
			set
			{
				mCalendars = value;
				if(mCalendars != null)
				{
					// Goes through the Value setter, so the current date is moved to its period
					// end and the highlight and event follow.
					Value = mCalendars.ThisPeriodEndDate(Value, mPeriod);
				}
			}
		}

		public Prisanor.RENNENEX.Platform.Statistic.StatPeriodType Period
		{
			get
			{
				return mPeriod;
			}
			set
			{
				DateTime dtmNewPeriodEndDate;
				bool boolPeriodEndDateChanged = false;
				// The period is stored even during an update, but the date is only moved and the
				// date portion only updated when no update is running.
				mPeriod = value;
				if (!mboolMidValueUpdate)
				{
					mboolMidValueUpdate = true;

					if(mCalendars != null)
					{
						dtmNewPeriodEndDate = mCalendars.ThisPeriodEndDate(mValue, mPeriod);
						calendarCombo1.Value = dtmNewPeriodEndDate;
                        mStartDate = mCalendars.GetStartDate(dtmNewPeriodEndDate, mPeriod, 1);
						if (dtmNewPeriodEndDate != mValue)
						{
							boolPeriodEndDateChanged = true;
						}
						mValue = dtmNewPeriodEndDate;
						HighlightCalendarRange();
						if (boolPeriodEndDateChanged) 
						{
							OnValueChanged();
						}

					}

                    // Day periods put the cursor on the day, week-based periods on the month, and
                    // month or quarter periods on the year; other period types keep the current
                    // datePortion.
                    switch (mPeriod)
                    {
                        case StatPeriodType.Day:
                        case StatPeriodType.CustomDay:
                            datePortion = DatePortion.Day;
                            break;
                        case StatPeriodType.Week:
                        case StatPeriodType.TwoWeeks:
                        case StatPeriodType.ThreeWeeks:
                        case StatPeriodType.FourWeeks:
                            datePortion = DatePortion.Month;
                            break;
                        case StatPeriodType.Month:
                        case StatPeriodType.Quarter:
                            datePortion = DatePortion.Year;
                            break;
                    }
					mboolMidValueUpdate = false;
				}
			}
		}
		public long Language
		{
			get
			{
				return mLanguageID;
			}
			set
			{
				// Texts are fetched only on a change, so assigning the starting value 0 loads
				// nothing and the tooltip texts stay empty.
				if (mLanguageID != value)
				{
					mLanguageID = value;
					calendarCombo1.TodayButtonText = LocalizationFunctions.GetLocalizedText(mLanguageID, "Common", "Date.Today");
					superTipTextCalendar = LocalizationFunctions.GetLocalizedText(mLanguageID, "Common", "Calendar.Tooltip");
					superTipTextUpDown = LocalizationFunctions.GetLocalizedText(mLanguageID, "Common", "CalendarUpDown.Tooltip");
				}
			}
		}

		public string DateNotSetText
		{
			get
			{
				return mDateNotSetText;
			}
			set
			{
				mDateNotSetText = value;
			}
		}
		public DateTime DateNotSetDate
		{
			get
			{
				return mDateNotSetDate;
			}
			set
			{
				mDateNotSetDate = value;
			}
		}

		public DateTime Value
		{
			get
			{
				return mValue;
			}
			set
			{
                bool boolPeriodEndDateChanged;
				DateTime dtmNewPeriodEndDate;

				boolPeriodEndDateChanged = false;
				// Assignments made while another update is running, such as from a ValueChanged
				// handler, are dropped.
				if(!mboolMidValueUpdate)
				{
					mboolMidValueUpdate = true;

					if(mCalendars != null)
					{
						dtmNewPeriodEndDate = mCalendars.ThisPeriodEndDate(value, mPeriod);

						// Assign value to calendar combo before hilighting the range
						calendarCombo1.Value = dtmNewPeriodEndDate;
                        mStartDate = mCalendars.GetStartDate(dtmNewPeriodEndDate, mPeriod, 1);
						if (dtmNewPeriodEndDate != mValue)
						{
							boolPeriodEndDateChanged = true;
						}
						mValue = dtmNewPeriodEndDate;
					}
					else
					{
						// Without calendars the date is stored as given, and its period is that
						// single day.
						if (mValue != value)
						{
							boolPeriodEndDateChanged = true;
						}
						mValue = value;
						calendarCombo1.Value = mValue;
						mStartDate = mValue;
					}

                    HighlightCalendarRange();
					if (boolPeriodEndDateChanged) 
					{ OnValueChanged(); }
					mboolMidValueUpdate = false;
				}
			}
		}

		public override string Text
		{
			get
			{
				// Otherwise the short date uses the current culture's format.
				if (mValue == mDateNotSetDate)
				{
					return mDateNotSetText;
				}
				else return mValue.ToShortDateString();
			}
		}
		/// <summary>
		/// Builds the bolded dates for the drop-down from the calendar's period-end days between
		/// mStartDate and mValue, inclusive.
		/// </summary>
		private void HighlightCalendarRange()
		{
			DateTime[] dtmPeriodEndDates = null;
			// Leaves BoldedDates as it was.
			if (mValue <= mDateNotSetDate)
			{
				// Don't bother hilighting
			}
            else if (mCalendars != null)
			{
                // just to be sure that this will not hang around
                if (mStartDate > mValue)
                    mStartDate = (mCalendars.ThisPeriodStartDate(mValue, mPeriod));

				// The array is sized from the day count plus two spare slots, and unused slots
				// keep DateTime's default.
				int intNumPeriodEndDates = mCalendars.NumberOfPeriodsBetween(mStartDate, mValue, StatPeriodType.Day);
				dtmPeriodEndDates = new DateTime[intNumPeriodEndDates + 2];
				int intDates = 0;
                // Visits each day once; with mStartDate six days before mValue, this loop runs
                // seven times.
                for (DateTime dtm = mStartDate; dtm <= mValue; dtm = dtm.AddDays(1))
				{
                    if (mCalendars.IsPeriodEnding(dtm, StatPeriodType.Day))
					{
						dtmPeriodEndDates[intDates] = dtm;
						intDates++;
					}
				}
			}
			if(dtmPeriodEndDates == null)
			{
				// Dont bother hilighting
			}
			else
			{
                calendarCombo1.DropDownCalendar.BoldedDates = dtmPeriodEndDates;
			}
		}

		private void integerUpDown1_ValueChanged(object sender, System.EventArgs e)
		{
			bool boolPeriodEndDateChanged = false;
			// Only a real change counts, so setting the spinner to its current value does not step
			// the date.
			if (integerUpDown1.Value != mPreviousUpDownValue)
			{
				if(!mboolMidValueUpdate)
				{
					mboolMidValueUpdate = true;
					// A date that is not set is replaced by today before stepping, and the change
					// is always reported.
					if (mValue == mDateNotSetDate)
					{
						mValue = DateTime.Today;
						boolPeriodEndDateChanged = true;
					}
					if (mCalendars != null)
					{
						DateTime dtmNewPeriodEndDate;
						// For example, 50000 to 49999 steps back one period, and 50000 to 50001
						// steps forward one period.
						if (integerUpDown1.Value < mPreviousUpDownValue)
						{
							dtmNewPeriodEndDate = mCalendars.PreviousPeriodEndDate(mValue, mPeriod);
						}
						else
						{
							dtmNewPeriodEndDate = mCalendars.NextPeriodEndDate(mValue, mPeriod);
						}
                        mStartDate = mCalendars.ThisPeriodStartDate(dtmNewPeriodEndDate, mPeriod);
						if (mValue != dtmNewPeriodEndDate)
						{
							boolPeriodEndDateChanged = true;
						}
						mValue = dtmNewPeriodEndDate;
					}
					else
					{
						// Without calendars, each click moves the date by one day.
						if (integerUpDown1.Value < mPreviousUpDownValue) mValue = mValue.AddDays(-1);
						else mValue = mValue.AddDays(1);
                        mStartDate = mValue;
						boolPeriodEndDateChanged = true;
					}
					// Recorded so the next click is compared with this value and not the starting
					// one.
					mPreviousUpDownValue = integerUpDown1.Value;
					// Any ValueChanged the combo raises from this write finds the guard set and
					// returns.
					calendarCombo1.Value = mValue;
					HighlightCalendarRange();
					if (boolPeriodEndDateChanged) { OnValueChanged(); }
				}
				mboolMidValueUpdate = false;
			}
		}

		private void calendarCombo1_ValueChanged(object sender, System.EventArgs e)
		{
			bool boolPeriodEndDateChanged = false;
			if(!mboolMidValueUpdate)
			{
				mboolMidValueUpdate = true;

				if(mCalendars != null)
				{
                    // A picked date is moved to its period end and written back, so the combo
                    // shows the end date.
                    DateTime dtmNewEndDate = mCalendars.ThisPeriodEndDate(calendarCombo1.Value, mPeriod);
					calendarCombo1.Value = dtmNewEndDate;
                    mStartDate = (mCalendars.ThisPeriodStartDate(dtmNewEndDate, mPeriod));
					if (mValue != dtmNewEndDate)
					{
						boolPeriodEndDateChanged = true;
					}
					mValue = dtmNewEndDate;
				}
				else
				{
					// Without calendars the pick is taken as it is and always reported.
					mValue = calendarCombo1.Value;
                    mStartDate = mValue;
					boolPeriodEndDateChanged = true;
				}
				HighlightCalendarRange();
				if (boolPeriodEndDateChanged) { OnValueChanged(); }
				mboolMidValueUpdate = false;
			}
		}

		private void visualStyleManager1_ColorSchemeChanged(object sender, Janus.Windows.Common.ColorSchemeChangedEventArgs e)
		{

		}

		private void calendarCombo1_Leave(object sender, System.EventArgs e)
		{
			// Saved so that MyCalendarDropDown_Enter can put the cursor back on the same part.
			datePortion = calendarCombo1.ActiveDatePortion;
		}

		private void integerUpDown1_MouseEnter(object sender, System.EventArgs e)
		{
				superTipSettingsUpDown.Text = superTipTextUpDown;
				superTipSettingsUpDown.WordWrap = true;
				janusSuperTip2.AutoPopDelay = 5000;
				janusSuperTip2.Show(superTipSettingsUpDown, integerUpDown1);
				// Focus follows the pointer so keyboard input goes to the spinner.
				integerUpDown1.Focus();
			
		}

		private void integerUpDown1_MouseLeave(object sender, System.EventArgs e)
		{
				janusSuperTip2.HideActiveToolTip();
		}

		private void calendarCombo1_MouseEnter(object sender, System.EventArgs e)
		{
			superTipSettingsCalendar.Text = superTipTextCalendar;
			superTipSettingsCalendar.WordWrap = true;
			janusSuperTip1.AutoPopDelay = 5000;
			janusSuperTip1.Show(superTipSettingsCalendar, calendarCombo1);
		}

		private void calendarCombo1_MouseLeave(object sender, System.EventArgs e)
		{
			janusSuperTip1.HideActiveToolTip();
		}

		private void MyCalendarDropDown_Enter(object sender, System.EventArgs e)
		{
			calendarCombo1.Focus();
			calendarCombo1.ActiveDatePortion = datePortion;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				// Uses the property setter so the handler on an outside manager is removed.
				VisualStyleManager = null;
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Creates the child controls and five colour schemes; the scheme names must match those
		/// the Office2007ColorScheme setter checks, with Custom as the fallback.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Janus.Windows.Common.JanusColorScheme janusColorScheme1 = new Janus.Windows.Common.JanusColorScheme();
            Janus.Windows.Common.JanusColorScheme janusColorScheme2 = new Janus.Windows.Common.JanusColorScheme();
            Janus.Windows.Common.JanusColorScheme janusColorScheme3 = new Janus.Windows.Common.JanusColorScheme();
            Janus.Windows.Common.JanusColorScheme janusColorScheme4 = new Janus.Windows.Common.JanusColorScheme();
            Janus.Windows.Common.JanusColorScheme janusColorScheme5 = new Janus.Windows.Common.JanusColorScheme();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MyCalendarDropDown));
            this.visualStyleManager1 = new Janus.Windows.Common.VisualStyleManager(this.components);
            this.integerUpDown1 = new Janus.Windows.GridEX.EditControls.IntegerUpDown();
            this.calendarCombo1 = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.janusSuperTip1 = new Janus.Windows.Common.JanusSuperTip(this.components);
            this.janusSuperTip2 = new Janus.Windows.Common.JanusSuperTip(this.components);
            this.SuspendLayout();
            // 
            // visualStyleManager1
            // 
            janusColorScheme1.HighlightTextColor = System.Drawing.SystemColors.HighlightText;
            janusColorScheme1.Name = "CornflowerBlue";
            janusColorScheme1.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
            janusColorScheme1.Office2007CustomColor = System.Drawing.Color.CornflowerBlue;
            janusColorScheme1.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
            janusColorScheme2.HighlightTextColor = System.Drawing.SystemColors.HighlightText;
            janusColorScheme2.Name = "Black";
            janusColorScheme2.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Black;
            janusColorScheme2.Office2007CustomColor = System.Drawing.Color.Empty;
            janusColorScheme2.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
            janusColorScheme3.HighlightTextColor = System.Drawing.SystemColors.HighlightText;
            janusColorScheme3.Name = "Blue";
            janusColorScheme3.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Blue;
            janusColorScheme3.Office2007CustomColor = System.Drawing.Color.Empty;
            janusColorScheme3.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
            janusColorScheme4.HighlightTextColor = System.Drawing.SystemColors.HighlightText;
            janusColorScheme4.Name = "Silver";
            janusColorScheme4.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Silver;
            janusColorScheme4.Office2007CustomColor = System.Drawing.Color.Empty;
            janusColorScheme4.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
            janusColorScheme5.HighlightTextColor = System.Drawing.SystemColors.HighlightText;
            janusColorScheme5.Name = "Custom";
            janusColorScheme5.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
            janusColorScheme5.Office2007CustomColor = System.Drawing.Color.CornflowerBlue;
            janusColorScheme5.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
            this.visualStyleManager1.ColorSchemes.Add(janusColorScheme1);
            this.visualStyleManager1.ColorSchemes.Add(janusColorScheme2);
            this.visualStyleManager1.ColorSchemes.Add(janusColorScheme3);
            this.visualStyleManager1.ColorSchemes.Add(janusColorScheme4);
            this.visualStyleManager1.ColorSchemes.Add(janusColorScheme5);
            this.visualStyleManager1.ColorSchemeChanged += new Janus.Windows.Common.ColorSchemeChangedEventHandler(this.visualStyleManager1_ColorSchemeChanged);
            // 
            // integerUpDown1
            // 
            resources.ApplyResources(this.integerUpDown1, "integerUpDown1");
            this.integerUpDown1.Maximum = 100000;
            this.integerUpDown1.Name = "integerUpDown1";
            this.integerUpDown1.Value = 50000;
            this.integerUpDown1.VisualStyleManager = this.visualStyleManager1;
            this.integerUpDown1.MouseLeave += new System.EventHandler(this.integerUpDown1_MouseLeave);
            this.integerUpDown1.ValueChanged += new System.EventHandler(this.integerUpDown1_ValueChanged);
            this.integerUpDown1.MouseEnter += new System.EventHandler(this.integerUpDown1_MouseEnter);
            // 
            // calendarCombo1
            // 
            resources.ApplyResources(this.calendarCombo1, "calendarCombo1");
            this.calendarCombo1.DropDownCalendar.Office2007ColorScheme = Janus.Windows.CalendarCombo.Office2007ColorScheme.Custom;
            this.calendarCombo1.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this.calendarCombo1.MaxDate = new System.DateTime(9000, 12, 31, 0, 0, 0, 0);
            this.calendarCombo1.MinDate = new System.DateTime(1800, 1, 1, 0, 0, 0, 0);
            this.calendarCombo1.Name = "calendarCombo1";
            this.calendarCombo1.Office2007ColorScheme = Janus.Windows.CalendarCombo.Office2007ColorScheme.Custom;
            this.calendarCombo1.Value = new System.DateTime(2008, 8, 4, 0, 0, 0, 0);
            this.calendarCombo1.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this.calendarCombo1.VisualStyleManager = this.visualStyleManager1;
            this.calendarCombo1.ValueChanged += new System.EventHandler(this.calendarCombo1_ValueChanged);
            this.calendarCombo1.Leave += new System.EventHandler(this.calendarCombo1_Leave);
            this.calendarCombo1.MouseEnter += new System.EventHandler(this.calendarCombo1_MouseEnter);
            this.calendarCombo1.MouseLeave += new System.EventHandler(this.calendarCombo1_MouseLeave);
            // 
            // janusSuperTip1
            // 
            this.janusSuperTip1.AutoPopDelay = 2000;
            this.janusSuperTip1.ImageList = null;
            // 
            // janusSuperTip2
            // 
            this.janusSuperTip2.AutoPopDelay = 2000;
            this.janusSuperTip2.ImageList = null;
            // 
            // MyCalendarDropDown
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.calendarCombo1);
            this.Controls.Add(this.integerUpDown1);
            this.Name = "MyCalendarDropDown";
            this.Load += new System.EventHandler(this.MyCalendarDropDown_Load);
            this.Enter += new System.EventHandler(this.MyCalendarDropDown_Enter);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		/// <summary>
		/// Date carries the stored mValue at the moment the event is raised.
		/// </summary>
		public delegate void valueChanged(object sender,  DateTime Date);
	}
}
