/*
 * Event handlers for the company setup wizard form. When a calendar is selected in the grid, its
 * fields are decoded into a multi-line summary of localized text in editBoxCalendarInfo. The other
 * handlers move the review calendar's displayed month, send start-date edits through the company's
 * calendar collection, enable Next only while a company name is entered, and record the chosen
 * state. They share form state: muiCalendars (the list behind the grid rows), mUser.Language for
 * text lookup, mTempCompany and mTempCalendar for the calendar being edited, the
 * mboolNewCalendar/mboolEditCalendar flags, and mtempstate.
 */
using System;
using System.Windows.Forms;

using Prisanor.RENNENEX.Platform;
using Prisanor.RENNENEX.Localization;

namespace Prisanor.RENNENEX.WindowsClient.Dialogs
{
    public partial class frmCompanyWizard : System.Windows.Forms.Form
    {
        /// <summary>
        /// Rebuilds the summary from scratch on each selection change. The sections are added in a
        /// fixed order: days open, week ending, biweekly ending, semimonthly, month, quarter and
        /// year ending. Every label comes from LocalizationFunctions.GetLocalizedText under the
        /// "Common" group in the user's language.
        /// </summary>
        private void uiListBoxCalendars_SelectionChanged(object sender, System.EventArgs e)
        {
            // The direct cast assumes the event comes from a GridEX. Any other sender type throws
            // InvalidCastException.
            Janus.Windows.GridEX.GridEX g = (Janus.Windows.GridEX.GridEX)sender;
            // With no calendars loaded, nothing is written and the text box keeps its previous
            // contents.
            if (muiCalendars.Count > 0)
            {
                // Guards the index into muiCalendars. A negative or too-large grid row exits
                // without touching the text. Grid row n is assumed to map to muiCalendars[n].
                if (g.Row < 0 || g.Row >= muiCalendars.Count)
                    return;

                Platform.Calendar cal = muiCalendars[g.Row].Calendar;
                // This is the only plain assignment in the method, and it clears the previous
                // calendar's summary. Every later line appends with +=.
                editBoxCalendarInfo.Text = LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "DaysOpen") + "\r\n";
                // DaysOpen is a bit mask in which bit 0 (0x01) is Monday and bit 6 (0x40) is
                // Sunday, and each set bit adds one indented weekday line. For example, 0x1F (31)
                // lists Monday through Friday, and 0x41 (65) lists Monday and Sunday. Bits above
                // 0x40 are not checked.
                if ((cal.DaysOpen & 0x01) > 0)
                    editBoxCalendarInfo.Text += "\t" + LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "WeekDay.Monday") + "\r\n";
                if ((cal.DaysOpen & 0x02) > 0)
                    editBoxCalendarInfo.Text += "\t" + LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "WeekDay.Tuesday") + "\r\n";
                if ((cal.DaysOpen & 0x04) > 0)
                    editBoxCalendarInfo.Text += "\t" + LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "WeekDay.Wednesday") + "\r\n";
                if ((cal.DaysOpen & 0x08) > 0)
                    editBoxCalendarInfo.Text += "\t" + LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "WeekDay.Thursday") + "\r\n";
                if ((cal.DaysOpen & 0x10) > 0)
                    editBoxCalendarInfo.Text += "\t" + LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "WeekDay.Friday") + "\r\n";
                if ((cal.DaysOpen & 0x20) > 0)
                    editBoxCalendarInfo.Text += "\t" + LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "WeekDay.Saturday") + "\r\n";
                if ((cal.DaysOpen & 0x40) > 0)
                    editBoxCalendarInfo.Text += "\t" + LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "WeekDay.Sunday") + "\r\n";

                // The weekday key is built from WeekEndingDay.ToString(), so that text must match
                // the suffixes of the "WeekDay.*" keys used above.
                editBoxCalendarInfo.Text += LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "WeekEnding") + "\r\n";
                editBoxCalendarInfo.Text += "\t" + LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "WeekDay." + cal.WeekEndingDay.ToString()) + "\r\n";
                editBoxCalendarInfo.Text += LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "BiweekEnding") + "\r\n";
                // The date comes from the calendar's own NextBiWeeklyEndingDate, measured from
                // today's date. ToShortDateString formats it with the thread's current culture,
                // not with mUser.Language.
                editBoxCalendarInfo.Text += "\t" + cal.NextBiWeeklyEndingDate(DateTime.Today).ToShortDateString() + "\r\n";
                // One heading is followed by two indented lines, one for SemiMonthlyDay1 and one
                // for SemiMonthlyDay2.
                editBoxCalendarInfo.Text += LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "SemimonthEnding") + "\r\n";
                // Day codes are decoded here as follows. A value up to 28 becomes the key "Day"
                // plus the number, so 15 looks up "Day15". 99 is the last day of the month, 101 to
                // 105 are the first to fourth and last week ending, and 109 is the week ending
                // nearest the end of the month. Any other code, such as 30 or 100, adds no line at
                // all.
                if (cal.SemiMonthlyDay1 <= 28)
                    editBoxCalendarInfo.Text += "\t" + LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "Day" + cal.SemiMonthlyDay1.ToString()) + "\r\n";
                else if (cal.SemiMonthlyDay1 == 99)
                    editBoxCalendarInfo.Text += "\t" + LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "LastDay") + "\r\n";
                else if (cal.SemiMonthlyDay1 == 101)
                    editBoxCalendarInfo.Text += "\t" + LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "FirstWeekEnding") + "\r\n";
                else if (cal.SemiMonthlyDay1 == 102)
                    editBoxCalendarInfo.Text += "\t" + LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "SecondWeekEnding") + "\r\n";
                else if (cal.SemiMonthlyDay1 == 103)
                    editBoxCalendarInfo.Text += "\t" + LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "ThirdWeekEnding") + "\r\n";
                else if (cal.SemiMonthlyDay1 == 104)
                    editBoxCalendarInfo.Text += "\t" + LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "FourthWeekEnding") + "\r\n";
                else if (cal.SemiMonthlyDay1 == 105)
                    editBoxCalendarInfo.Text += "\t" + LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "LastWeekending") + "\r\n";
                else if (cal.SemiMonthlyDay1 == 109)
                    editBoxCalendarInfo.Text += "\t" + LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "NearestWeekEndingToEOM") + "\r\n";


                // The second semimonthly day uses the same code table and shares the heading added
                // above.
                if (cal.SemiMonthlyDay2 <= 28)
                    editBoxCalendarInfo.Text += "\t" + LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "Day" + cal.SemiMonthlyDay2.ToString()) + "\r\n";
                else if (cal.SemiMonthlyDay2 == 99)
                    editBoxCalendarInfo.Text += "\t" + LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "LastDay") + "\r\n";
                else if (cal.SemiMonthlyDay2 == 101)
                    editBoxCalendarInfo.Text += "\t" + LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "FirstWeekEnding") + "\r\n";
                else if (cal.SemiMonthlyDay2 == 102)
                    editBoxCalendarInfo.Text += "\t" + LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "SecondWeekEnding") + "\r\n";
                else if (cal.SemiMonthlyDay2 == 103)
                    editBoxCalendarInfo.Text += "\t" + LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "ThirdWeekEnding") + "\r\n";
                else if (cal.SemiMonthlyDay2 == 104)
                    editBoxCalendarInfo.Text += "\t" + LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "FourthWeekEnding") + "\r\n";
                else if (cal.SemiMonthlyDay2 == 105)
                    editBoxCalendarInfo.Text += "\t" + LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "LastWeekending") + "\r\n";
                else if (cal.SemiMonthlyDay2 == 109)
                    editBoxCalendarInfo.Text += "\t" + LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "NearestWeekEndingToEOM") + "\r\n";

                // Month ending uses the same day-code table, including 109.
                editBoxCalendarInfo.Text += LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "MonthEnding") + "\r\n";
                if (cal.MonthEndingDay <= 28)
                    editBoxCalendarInfo.Text += "\t" + LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "Day" + cal.MonthEndingDay.ToString()) + "\r\n";
                else if (cal.MonthEndingDay == 99)
                    editBoxCalendarInfo.Text += "\t" + LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "LastDay") + "\r\n";
                else if (cal.MonthEndingDay == 101)
                    editBoxCalendarInfo.Text += "\t" + LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "FirstWeekEnding") + "\r\n";
                else if (cal.MonthEndingDay == 102)
                    editBoxCalendarInfo.Text += "\t" + LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "SecondWeekEnding") + "\r\n";
                else if (cal.MonthEndingDay == 103)
                    editBoxCalendarInfo.Text += "\t" + LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "ThirdWeekEnding") + "\r\n";
                else if (cal.MonthEndingDay == 104)
                    editBoxCalendarInfo.Text += "\t" + LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "FourthWeekEnding") + "\r\n";
                else if (cal.MonthEndingDay == 105)
                    editBoxCalendarInfo.Text += "\t" + LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "LastWeekending") + "\r\n";
                else if (cal.MonthEndingDay == 109)
                    editBoxCalendarInfo.Text += "\t" + LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "NearestWeekEndingToEOM") + "\r\n";

                // Each quarter is written as "\t<month name>: " followed by its decoded day on the
                // same line. The month key is "Month." plus the month number, so 3 looks up
                // "Month.3". Only one heading is added for all four quarters.
                editBoxCalendarInfo.Text += LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "QuarterEnding") + "\r\n";
                editBoxCalendarInfo.Text += "\t" + LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "Month." + cal.Quarter1EndingMonth.ToString()) + ": ";
                // The quarter table covers codes up to 28, 99 and 101 to 105, with no branch for
                // 109. A code with no branch adds neither the day text nor "\r\n", so the next
                // quarter's text continues on the same line.
                if (cal.Quarter1EndDay <= 28)
                    editBoxCalendarInfo.Text += LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "Day" + cal.Quarter1EndDay.ToString()) + "\r\n";
                else if (cal.Quarter1EndDay == 99)
                    editBoxCalendarInfo.Text += LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "LastDay") + "\r\n";
                else if (cal.Quarter1EndDay == 101)
                    editBoxCalendarInfo.Text += LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "FirstWeekEnding") + "\r\n";
                else if (cal.Quarter1EndDay == 102)
                    editBoxCalendarInfo.Text += LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "SecondWeekEnding") + "\r\n";
                else if (cal.Quarter1EndDay == 103)
                    editBoxCalendarInfo.Text += LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "ThirdWeekEnding") + "\r\n";
                else if (cal.Quarter1EndDay == 104)
                    editBoxCalendarInfo.Text += LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "FourthWeekEnding") + "\r\n";
                else if (cal.Quarter1EndDay == 105)
                    editBoxCalendarInfo.Text += LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "LastWeekending") + "\r\n";


                // Second quarter follows the same month-then-day pattern and the same code table.
                editBoxCalendarInfo.Text += "\t" + LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "Month." + cal.Quarter2EndingMonth.ToString()) + ": ";
                if (cal.Quarter2EndDay <= 28)
                    editBoxCalendarInfo.Text += LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "Day" + cal.Quarter2EndDay.ToString()) + "\r\n";
                else if (cal.Quarter2EndDay == 99)
                    editBoxCalendarInfo.Text += LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "LastDay") + "\r\n";
                else if (cal.Quarter2EndDay == 101)
                    editBoxCalendarInfo.Text += LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "FirstWeekEnding") + "\r\n";
                else if (cal.Quarter2EndDay == 102)
                    editBoxCalendarInfo.Text += LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "SecondWeekEnding") + "\r\n";
                else if (cal.Quarter2EndDay == 103)
                    editBoxCalendarInfo.Text += LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "ThirdWeekEnding") + "\r\n";
                else if (cal.Quarter2EndDay == 104)
                    editBoxCalendarInfo.Text += LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "FourthWeekEnding") + "\r\n";
                else if (cal.Quarter2EndDay == 105)
                    editBoxCalendarInfo.Text += LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "LastWeekending") + "\r\n";

                // Third quarter follows the same pattern.
                editBoxCalendarInfo.Text += "\t" + LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "Month." + cal.Quarter3EndingMonth.ToString()) + ": ";
                if (cal.Quarter3EndDay <= 28)
                    editBoxCalendarInfo.Text += LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "Day" + cal.Quarter3EndDay.ToString()) + "\r\n";
                else if (cal.Quarter3EndDay == 99)
                    editBoxCalendarInfo.Text += LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "LastDay") + "\r\n";
                else if (cal.Quarter3EndDay == 101)
                    editBoxCalendarInfo.Text += LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "FirstWeekEnding") + "\r\n";
                else if (cal.Quarter3EndDay == 102)
                    editBoxCalendarInfo.Text += LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "SecondWeekEnding") + "\r\n";
                else if (cal.Quarter3EndDay == 103)
                    editBoxCalendarInfo.Text += LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "ThirdWeekEnding") + "\r\n";
                else if (cal.Quarter3EndDay == 104)
                    editBoxCalendarInfo.Text += LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "FourthWeekEnding") + "\r\n";
                else if (cal.Quarter3EndDay == 105)
                    editBoxCalendarInfo.Text += LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "LastWeekending") + "\r\n";

                // Fourth quarter follows the same pattern.
                editBoxCalendarInfo.Text += "\t" + LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "Month." + cal.Quarter4EndingMonth.ToString()) + ": ";
                if (cal.Quarter4EndDay <= 28)
                    editBoxCalendarInfo.Text += LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "Day" + cal.Quarter4EndDay.ToString()) + "\r\n";
                else if (cal.Quarter4EndDay == 99)
                    editBoxCalendarInfo.Text += LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "LastDay") + "\r\n";
                else if (cal.Quarter4EndDay == 101)
                    editBoxCalendarInfo.Text += LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "FirstWeekEnding") + "\r\n";
                else if (cal.Quarter4EndDay == 102)
                    editBoxCalendarInfo.Text += LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "SecondWeekEnding") + "\r\n";
                else if (cal.Quarter4EndDay == 103)
                    editBoxCalendarInfo.Text += LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "ThirdWeekEnding") + "\r\n";
                else if (cal.Quarter4EndDay == 104)
                    editBoxCalendarInfo.Text += LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "FourthWeekEnding") + "\r\n";
                else if (cal.Quarter4EndDay == 105)
                    editBoxCalendarInfo.Text += LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "LastWeekending") + "\r\n";

                // Year ending writes a single month-and-day line using the same code table as the
                // quarters, again without a branch for 109.
                editBoxCalendarInfo.Text += LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "YearEnding") + "\r\n";
                editBoxCalendarInfo.Text += "\t" + LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "Month." + cal.YearEndingMonth.ToString()) + ": ";
                // This is the last entry, so an unmatched code here leaves the text ending with ":
                // " and no trailing line break.
                if (cal.YearEndingDay <= 28)
                    editBoxCalendarInfo.Text += LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "Day" + cal.YearEndingDay.ToString()) + "\r\n";
                else if (cal.YearEndingDay == 99)
                    editBoxCalendarInfo.Text += LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "LastDay") + "\r\n";
                else if (cal.YearEndingDay == 101)
                    editBoxCalendarInfo.Text += LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "FirstWeekEnding") + "\r\n";
                else if (cal.YearEndingDay == 102)
                    editBoxCalendarInfo.Text += LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "SecondWeekEnding") + "\r\n";
                else if (cal.YearEndingDay == 103)
                    editBoxCalendarInfo.Text += LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "ThirdWeekEnding") + "\r\n";
                else if (cal.YearEndingDay == 104)
                    editBoxCalendarInfo.Text += LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "FourthWeekEnding") + "\r\n";
                else if (cal.YearEndingDay == 105)
                    editBoxCalendarInfo.Text += LocalizationFunctions.GetLocalizedText(mUser.Language, "Common", "LastWeekending") + "\r\n";
            }

        }

        /// <summary>
        /// Shifts the review calendar back one month and then gives focus to the review-period
        /// combo. AddMonths clamps the day to the target month's length, so March 31 becomes
        /// February 28 (29 in a leap year), and January moves into December of the previous year.
        /// </summary>
        private void uiCalendarPrevious_Click(object sender, System.EventArgs e)
        {
            calendarReview.FirstMonth = calendarReview.FirstMonth.AddMonths(-1);
            uiComboReviewPeriod.Focus();
        }

        /// <summary>
        /// Shifts the review calendar forward one month. It uses the same AddMonths clamping, so
        /// January 31 becomes February 28 or 29, and it then gives focus to the same combo.
        /// </summary>
        private void uiCalendarNext_Click(object sender, System.EventArgs e)
        {
            calendarReview.FirstMonth = calendarReview.FirstMonth.AddMonths(1);
            uiComboReviewPeriod.Focus();
        }


        /// <summary>
        /// Picker changes only take effect while a calendar is being created or edited. At any
        /// other time, for example while the form fills the picker, the value is ignored.
        /// </summary>
        private void calCalendarStartDate_ValueChanged(object sender, System.EventArgs e)
        {
            if( mboolNewCalendar || mboolEditCalendar )
            {
                // ChangeCalendarStartDate applies the requested start to mTempCalendar inside the
                // company's calendar collection and returns the date that was actually used.
                DateTime dt = mTempCompany.Calendars.ChangeCalendarStartDate(mTempCalendar, calCalendarStartDate.Value);
                // CompareTo returns 0 only when both DateTime values are equal, time of day
                // included.
                if( dt.CompareTo(calCalendarStartDate.Value) != 0 )
                {
                    // Writing the returned date back keeps the picker in line with the start date
                    // the collection accepted. This assignment may re-enter the handler, which
                    // then passes the adjusted date through ChangeCalendarStartDate again.
                    calCalendarStartDate.Value = dt;
                }
            }
        }

        /// <summary>
        /// Next is enabled only while the name has at least one character. Whitespace counts, so a
        /// single space (length 1) still enables it, and clearing the box disables it again.
        /// </summary>
        private void editBoxCompanyName_TextChanged(object sender, System.EventArgs e)
        {
            if (editBoxCompanyName.Text.Length > 0)
            {
                uiNext.Enabled = true;
            } else {
                uiNext.Enabled = false;
            }
        }
        /// <summary>
        /// A null SelectedValue, as when nothing is selected, leaves mtempstate at its last value
        /// instead of clearing it.
        /// </summary>
        private void uiComboState_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (uiComboState.SelectedValue != null)
            {
                // Stores the combo's selected value as text, not its displayed caption.
                mtempstate = uiComboState.SelectedValue.ToString();
            }
        }

    }
}
