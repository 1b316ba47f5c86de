/*
 * Turns tab-separated text on the clipboard into statistic entries for the two entry grids of
 * StatisticEntryView. Each method splits the text into rows on CRLF and into columns on tabs. It
 * resolves the first column to a Statistic by name or abbreviation, reads an optional date (and,
 * for realtime, an optional time), then a value and a note, and stages the results in a temporary
 * UIEntryList. PasteToByPeriodGrid checks that list for rows sharing a statistic and date and
 * offers to sum them, then overwrites matching items in mUIEntryList and refetches gridEntries;
 * PasteToRealtimeGrid appends its items to mUIEntryRealtimeList. Unknown names, mismatched dates
 * and unparseable values are reported through frmMessageBox dialogs, and both methods restore the
 * cursors in a finally block.
 */
using System;
using Janus.Windows.GridEX;
using System.Windows.Forms;
using Prisanor.RENNENEX.Platform;
using Prisanor.RENNENEX.WindowsClient.Dialogs;
using Prisanor.RENNENEX.Common;
using Prisanor.RENNENEX.WindowsClient.ViewDataHandlers;
using Prisanor.RENNENEX.Localization;
using Prisanor.RENNENEX.WindowsClient.Controls;
using Janus.Windows.UI.CommandBars;

namespace Prisanor.RENNENEX.WindowsClient.Views
{
    public partial class StatisticEntryView : ViewControl
    {
        #region Paste of rows copied from a spreadsheet

        /// <summary>
        /// Reads pasted rows of name, optional date, value and note for the period-based grid.
        /// Nothing happens without a company calendar or when the clipboard holds no text. Rows
        /// with fewer than two columns are skipped, so the empty last row left by a trailing CRLF
        /// is ignored.
        /// </summary>
        private void PasteToByPeriodGrid()
        {
            // Declared outside the try so the finally block can dispose a dialog that an exception
            // left open.
            frmMessageBox frmMessageBox = null;
            try
            {
                // Parse failures do not stop the paste: the failing texts collect in
                // strStatisticNameValues and are shown together in one dialog at the end.
                bool boolParseFailure = false;
                string strStatisticNameValues = "";
                if (mCompany == null || mCompany.Calendars == null)
                    return;
                string[] strSplitRows = new string[1] { "\r\n" };
                char[] charSplitColumns = new char[1] { '\t' };
                string strClipboard = Clipboard.GetText();
                if (strClipboard == "")
                    return;
				// The wait cursor set here is reset to the arrow in finally on every exit after
				// this point, including the early return when merging is declined.
				if (ParentForm != null) ParentForm.Cursor = Cursors.WaitCursor;
                // StringSplitOptions.None keeps empty rows, which the column-count and name checks
                // below then skip.
                string[] strRows = strClipboard.Split(strSplitRows, System.StringSplitOptions.None);
                // Rows are staged in this separate list so duplicates can be found and merged
                // before anything touches mUIEntryList.
                UIEntryList uiEntryList = new UIEntryList();
                uiEntryList.User = this.User;
                uiEntryList.EntryFormat = UIEntryList.EntryFormatType.ByDate;
                if (strRows.Length > 0)
                {
                    for (int row = 0; row < strRows.Length; row++)
                    {
                        string[] strColumns = strRows[row].Split(charSplitColumns);
                        if (strColumns.Length >= 2)
                        {
                            // intPos walks the columns in order: name, then date if the second
                            // column parses as one, then value, then note. When the second column
                            // is not a date, intPos stays at 1 and that column is read as the
                            // value, so rows without a date column also work.
                            int intPos = 0;
                            string strName = strColumns[intPos];
                            if (strName.Length > 0)
                            {
                                // Lookup order is full name in mStatistics first, then
                                // abbreviation in mStatisticsByStatistic.
                                Statistic statistic = mStatistics.FindByName(strName);
                                if (statistic == null)
                                {
                                    statistic = mStatisticsByStatistic.FindByAbbreviation(strName);
                                }
                                if (statistic != null)
                                {
                                    intPos++;
                                    DateTime dtmEntryDate = new DateTime();
                                    if (DateTime.TryParse(strColumns[intPos], out dtmEntryDate))
                                    {
                                        // The parsed date is mapped through the company calendar
                                        // for the period selected in calEntryDate. The row is
                                        // accepted only if the mapped date equals the control's
                                        // current value; otherwise it is reported and skipped.
                                        dtmEntryDate = mCompany.Calendars.ThisPeriodEndDate(dtmEntryDate, calEntryDate.Period);
                                        //check if date matches the date in the calendar
                                        if (dtmEntryDate != calEntryDate.Value)
                                        {
                                            frmMessageBox = new frmMessageBox(this.User, "Error", "DateDoesNotMatch", true, false, false, false, false, false, strColumns[1], "", "", frmMessageBox.DefaultButtonType.Ok);
                                            frmMessageBox.Office2007ColorScheme = this.Office2007ColorScheme;
                                            frmMessageBox.Office2007CustomColor = this.Office2007CustomColor;
                                            frmMessageBox.ShowDialog();
                                            frmMessageBox.Dispose();
                                            continue;
                                        }
                                        intPos++;
                                    }
                                    else
                                    {
                                        // Without a parseable date, the row takes the control's
                                        // date, and the column that was tried as a date is read
                                        // next as the value.
                                        dtmEntryDate = calEntryDate.Value;
                                    }
                                    object objStatisticValue = null;
                                    string strNote = "";
                                    decimal decValue = 0;
                                    // An empty or missing value column leaves the value null, so the
                                    // entry is created with no value.
                                    if (strColumns.Length > intPos && strColumns[intPos] != "")
                                    {
                                        // INTERVAL statistics are converted by
                                        // Utilities.HoursMinutesStringToDecimal, which signals
                                        // failure by throwing; other unit types use
                                        // decimal.TryParse with the current culture.
                                        if (statistic.UnitType != Statistic.StatUnitType.INTERVAL)
                                        {
                                            if (decimal.TryParse(strColumns[intPos], out decValue))
                                            {
                                                objStatisticValue = decValue;
                                            }
                                            else
                                            {
                                                // On failure the whole row is dropped, not just its
                                                // value, and the raw text is kept for the final
                                                // report.
                                                boolParseFailure = true;
                                                strStatisticNameValues += "\r\n" + strColumns[intPos];
                                                continue;
                                            }
                                        }
                                        else
                                        {
                                            try
                                            {
                                                decValue = Utilities.HoursMinutesStringToDecimal(strColumns[intPos]);
                                                objStatisticValue = decValue;
                                            }
                                            catch (Exception ex)
                                            {
                                                boolParseFailure = true;
                                                strStatisticNameValues += "\r\n" + strColumns[intPos];
                                                continue;
                                            }
                                        }
                                        // Moves past the value only when a value was present; with
                                        // an empty value cell intPos stays put and the note is
                                        // then read from that same empty cell.
                                        intPos++;
                                    }
                                    // Only the single column after the value becomes the note; any
                                    // further columns are ignored.
                                    if (strColumns.Length > intPos)
                                    {
                                        strNote = strColumns[intPos];
                                    }
                                    //ADD NEW ROW
                                    Entry entry = new Entry(statistic.StatisticID,
                                                                objStatisticValue,
                                                                dtmEntryDate,
                                                                statistic.Period,
                                                                strNote,
                                                                "");

                                    // Marked Dirty and added to the staged list only; mUIEntryList
                                    // is not touched until the apply step.
                                    UIEntryItem item = new UIEntryItem(uiEntryList, this.User, statistic, entry);
                                    item.Dirty = true;
                                    uiEntryList.Add(item, false);
                                }
                                else
                                {
                                    // Yes skips this row and keeps reading. Any other answer stops
                                    // reading further rows, but the rows already staged are still
                                    // checked and applied below.
                                    frmMessageBox = new frmMessageBox(this.User, "Error", "StatisticNotFound", false, true, true, false, false, false, strName, "", "", frmMessageBox.DefaultButtonType.Ok);
                                    frmMessageBox.Office2007ColorScheme = this.Office2007ColorScheme;
                                    frmMessageBox.Office2007CustomColor = this.Office2007CustomColor;
                                    DialogResult result = frmMessageBox.ShowDialog();
                                    frmMessageBox.Dispose();
                                    if (result == DialogResult.Yes)
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    //Check for duplicates
                    bool boolIsDuplicate = false;
                    // Pairwise scan of all staged items for two with the same date and statistic
                    // ID. It stops at the first pair, so only the presence of a duplicate is
                    // known, not how many.
                    for (int i = 0; i < uiEntryList.Count; i++)
                    {
                        DateTime dtmDate = uiEntryList[i].Date;
                        long lngStatisticID = uiEntryList[i].Statistic.StatisticID;
                        for (int j = 0; j < uiEntryList.Count; j++)
                        {
                            if (i != j)
                            {
                                if (uiEntryList[j].Date == dtmDate && uiEntryList[j].Statistic.StatisticID == lngStatisticID)
                                {
                                    boolIsDuplicate = true;
                                    break;
                                }
                            }
                        }
                        if (boolIsDuplicate) break;
                    }
                    //Warn user if there is a duplicate and ask if to merge entries
                    if (boolIsDuplicate)
                    {
                        // The period name shown in the prompt is localized from the key "Entry."
                        // plus the selected period.
                        string strPeriodText = LocalizationFunctions.GetLocalizedText(this.langID, "Common", "Entry." + calEntryDate.Period.ToString());
                        frmMessageBox = new frmMessageBox(this.User, "Error", "MultipleEntriesForADate", false, true, true, false, false, false, strPeriodText, "", "", frmMessageBox.DefaultButtonType.Yes);
                        frmMessageBox.Office2007ColorScheme = this.Office2007ColorScheme;
                        frmMessageBox.Office2007CustomColor = this.Office2007CustomColor;
                        DialogResult result = frmMessageBox.ShowDialog();
                        frmMessageBox.Dispose();
                        // Yes merges. Any other answer returns without applying any staged rows
                        // and without showing the parse-failure report.
                        if (result == DialogResult.Yes)
                        {
                            // Merging rebuilds the staged rows into a new list, aiming at one item
                            // per statistic and date.
                            UIEntryList uiEntryListNew = new UIEntryList();
                            uiEntryListNew.User = this.User;
                            uiEntryListNew.EntryFormat = UIEntryList.EntryFormatType.ByDate;
                            for (int i = 0; i < uiEntryList.Count; i++)
                            {
                                DateTime dtmDate = uiEntryList[i].Date;
                                Statistic statistic = uiEntryList[i].Statistic;
                                long lngStatisticID = statistic.StatisticID;
                                UIEntryItem uiEntryItemNew = uiEntryListNew.Find(lngStatisticID);
                                // An item is produced only if the new list does not already return
                                // an item for this statistic with this date. The first row of each
                                // duplicate group therefore carries the merged result, and later
                                // rows of the group are skipped.
                                if (uiEntryItemNew == null || uiEntryItemNew.Date != dtmDate)
                                {
                                    object objStatisticValue = uiEntryList[i].Entry.StatisticValue;
                                    // The values of every other row with the same statistic and
                                    // date are added to this row's value; rows valued 2 and 3
                                    // become one item valued 5. The object value is replaced by
                                    // the sum as soon as another row in the group has a non-null
                                    // value.
                                    decimal decValue = uiEntryList[i].Entry.Value;
                                    string strNote = "";
                                    for (int j = 0; j < uiEntryList.Count; j++)
                                    {
                                        if (i != j)
                                        {
                                            if (uiEntryList[j].Date == dtmDate && uiEntryList[j].Statistic.StatisticID == lngStatisticID)
                                            {
                                                decValue += uiEntryList[j].Entry.Value;
                                                if (uiEntryList[j].Entry.StatisticValue != null)
                                                    objStatisticValue = decValue;
                                                strNote += uiEntryList[j].Note;
                                            }
                                        }
                                    }
                                    //ADD NEW ROW
                                    Entry entry = new Entry(lngStatisticID,
                                                                objStatisticValue,
                                                                dtmDate,
                                                                statistic.Period,
                                                                strNote,
                                                                "");

                                    UIEntryItem item = new UIEntryItem(uiEntryListNew, this.User, statistic, entry);
                                    uiEntryListNew.Add(item, true);
                                }
                            }
                            // The merged list replaces the staged one for the apply step below.
                            uiEntryList = uiEntryListNew;
                        }
                        else
                        {
                            return;
                        }
                    }
                    // Staged items are applied only to items already in mUIEntryList: each is
                    // matched by statistic ID, and its date, value and note are overwritten. A
                    // pasted statistic with no matching item is not added.
                    if (uiEntryList.Count > 0)
                    {
                        mboolDataChanged = true;
                        foreach (UIEntryItem item in uiEntryList)
                        {
                            UIEntryItem itemOld = mUIEntryList.Find(item.Statistic.StatisticID);
                            if (itemOld != null)
                            {
                                itemOld.Date = item.Date;
                                itemOld.Entry.StatisticValue = item.Entry.StatisticValue;
                                itemOld.Note = item.Note;
                            }
                        }
                        // Refetch reloads the grid rows; saving and restoring FirstRow keeps the
                        // user's scroll position.
                        int intFirstRow = gridEntries.FirstRow;
                        gridEntries.Refetch();
                        gridEntries.FirstRow = intFirstRow;
                    }
                    // Reported after the grid is updated, so rows that parsed are kept even when
                    // others failed.
                    if (boolParseFailure)
                    {
                        frmMessageBox = new frmMessageBox(this.User, "Error", "ValuesThatCouldNotBeParsed", true, false, false, false, false, false, strStatisticNameValues, "", "", frmMessageBox.DefaultButtonType.Ok);
                        frmMessageBox.Office2007ColorScheme = this.Office2007ColorScheme;
                        frmMessageBox.Office2007CustomColor = this.Office2007CustomColor;
                        frmMessageBox.ShowDialog();
                        frmMessageBox.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any unexpected exception ends the paste and is shown through ExceptionDialog;
                // staged rows not yet applied are discarded.
                ExceptionDialog(ex);
            }
            finally
            {
                // Disposes a dialog only if an exception left it open; dialogs that closed
                // normally were already disposed.
                if (frmMessageBox != null && !frmMessageBox.IsDisposed) frmMessageBox.Dispose();
                if (ParentForm != null) ParentForm.Cursor = Cursors.Arrow;
                // Resets this control's own cursor as well as the parent form's.
                Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Realtime counterpart: rows are name, optional date, optional time, value and note, and
        /// each becomes a timestamped entry appended to mUIEntryRealtimeList. There is no minimum
        /// column count and no duplicate check here.
        /// </summary>
        private void PasteToRealtimeGrid()
        {
            frmMessageBox frmMessageBox = null;
            try
            {
                bool boolParseFailure = false;
                string strStatisticNameValues = "";
                if (mCompany == null || mCompany.Calendars == null)
                    return;
                // Fallback time of day for rows that carry no time. It starts at the current time
                // of day and grows by 6 ticks per such row, so untimed rows pasted together get
                // distinct, increasing timestamps; the second untimed row lands 6 ticks after the
                // first.
                long lngTicks = DateTime.Now.TimeOfDay.Ticks;
                string[] strSplitRows = new string[1] { "\r\n" };
                char[] charSplitColumns = new char[1] { '\t' };
                string strClipboard = Clipboard.GetText();
                if (strClipboard == "")
                    return;
				if (ParentForm != null) ParentForm.Cursor = Cursors.WaitCursor;
                string[] strRows = strClipboard.Split(strSplitRows, System.StringSplitOptions.None);
                UIEntryList uiEntryList = new UIEntryList();
                uiEntryList.User = this.User;
                uiEntryList.EntryFormat = UIEntryList.EntryFormatType.ByDateAndRealtime;
                if (strRows.Length > 0)
                {
                    for (int row = 0; row < strRows.Length; row++)
                    {
                        string[] strColumns = strRows[row].Split(charSplitColumns);
                        int intPos = 0;
                        // An empty line yields one empty column, so the name check skips it,
                        // including the empty row after a trailing CRLF.
                        string strName = strColumns[intPos];
                        if (strName.Length > 0)
                        {
                            // Both the name and the abbreviation are looked up in
                            // mStatisticsRealtime.
                            Statistic statistic = mStatisticsRealtime.FindByName(strName);
                            if (statistic == null)
                            {
                                statistic = mStatisticsRealtime.FindByAbbreviation(strName);
                            }
                            if (statistic != null)
                            {
                                intPos++;
                                DateTime dtmEntryDate = new DateTime();
                                // The length check lets a row holding only a name fall through to
                                // the control's date.
                                if (strColumns.Length > intPos && DateTime.TryParse(strColumns[intPos], out dtmEntryDate))
                                {
                                    //check if date matches the date in the grid
                                    if (dtmEntryDate.Date != calEntryDateRealtime.Value.Date)
                                    {
                                        // Only the calendar day is compared, so a pasted date with
                                        // a time part still matches. The dialog receives both the
                                        // pasted text and the control's date.
                                        frmMessageBox = new frmMessageBox(this.User, "Error", "DateDoesNotMatch", true, false, false, false, false, false, strColumns[1], calEntryDateRealtime.Value.ToShortDateString(), "", frmMessageBox.DefaultButtonType.Ok);
                                        frmMessageBox.Office2007ColorScheme = this.Office2007ColorScheme;
                                        frmMessageBox.Office2007CustomColor = this.Office2007CustomColor;
                                        frmMessageBox.ShowDialog();
                                        frmMessageBox.Dispose();
                                        continue;
                                    }
                                    intPos++;
                                }
                                else
                                {
                                    // Without a parseable date, the row uses the date of
                                    // calEntryDateRealtime at midnight, and the same column is
                                    // tried next as a time.
                                    dtmEntryDate = calEntryDateRealtime.Value.Date;
                                }
                                DateTime dtmEntryTime = new DateTime();
                                if (strColumns.Length > intPos && DateTime.TryParse(strColumns[intPos], out dtmEntryTime))
                                {
                                    // Only the time of day of the parsed value is added to the
                                    // date, so any date part in the time column is discarded.
                                    dtmEntryDate = dtmEntryDate + dtmEntryTime.TimeOfDay;
                                    intPos++;
                                }
                                else
                                {
                                    // Untimed rows get the running offset from lngTicks added to
                                    // their date.
                                    dtmEntryDate = dtmEntryDate.AddTicks(lngTicks);
                                    lngTicks += 6;
                                }
                                object objStatisticValue = null;
                                string strNote = "";
                                decimal decValue = 0;
                                // Value parsing follows the by-period method: an empty or missing
                                // cell yields an entry with a null value, and a failed parse drops
                                // the row.
                                if (strColumns.Length > intPos && strColumns[intPos] != "")
                                {
                                    if (statistic.UnitType != Statistic.StatUnitType.INTERVAL)
                                    {
                                        if (decimal.TryParse(strColumns[intPos], out decValue))
                                        {
                                            objStatisticValue = decValue;
                                        }
                                        else
                                        {
                                            boolParseFailure = true;
                                            strStatisticNameValues += "\r\n" + strColumns[intPos];
                                            continue;
                                        }
                                    }
                                    else
                                    {
                                        try
                                        {
                                            decValue = Utilities.HoursMinutesStringToDecimal(strColumns[intPos]);
                                            objStatisticValue = decValue;
                                        }
                                        catch (Exception ex)
                                        {
                                            boolParseFailure = true;
                                            // Unlike the decimal branch, interval texts that fail
                                            // to parse are reported wrapped in single quotes.
                                            strStatisticNameValues += "\r\n'" + strColumns[intPos] + "'";
                                            continue;
                                        }
                                    }
                                    intPos++;
                                }
                                // The column after the value, if present, becomes the note; later
                                // columns are ignored.
                                if (strColumns.Length > intPos)
                                {
                                    strNote = strColumns[intPos];
                                }
                                //ADD NEW ROW
                                Entry entry = new Entry(statistic.StatisticID,
                                                            objStatisticValue,
                                                            dtmEntryDate,
                                                            statistic.Period,
                                                            strNote,
                                                            "");

                                UIEntryItem item = new UIEntryItem(uiEntryList, this.User, statistic, entry);
                                item.Dirty = true;
                                uiEntryList.Add(item, false);
                            }
                            else
                            {
                                frmMessageBox = new frmMessageBox(this.User, "Error", "StatisticNotFound", false, true, true, false, false, false, strName, "", "", frmMessageBox.DefaultButtonType.Ok);
                                frmMessageBox.Office2007ColorScheme = this.Office2007ColorScheme;
                                frmMessageBox.Office2007CustomColor = this.Office2007CustomColor;
                                DialogResult result = frmMessageBox.ShowDialog();
                                frmMessageBox.Dispose();
                                if (result == DialogResult.Yes)
                                {
                                    continue;
                                }
                                else
                                {
                                    break;
                                }
                            }
                        }
                    }
                    // Staged items are appended to mUIEntryRealtimeList rather than matched
                    // against existing items, and this method does not refetch any grid.
                    if (uiEntryList.Count > 0)
                    {
                        mboolDataChangedRealtime = true;
                        foreach (UIEntryItem item in uiEntryList)
                        {
                            mUIEntryRealtimeList.Add(item, false);
                        }
                    }
                    // One summary dialog lists every value text that failed to parse, after the
                    // parsed rows have been added.
                    if (boolParseFailure)
                    {
                        frmMessageBox = new frmMessageBox(this.User, "Error", "ValuesThatCouldNotBeParsed", true, false, false, false, false, false, strStatisticNameValues, "", "", frmMessageBox.DefaultButtonType.Ok);
                        frmMessageBox.Office2007ColorScheme = this.Office2007ColorScheme;
                        frmMessageBox.Office2007CustomColor = this.Office2007CustomColor;
                        frmMessageBox.ShowDialog();
                        frmMessageBox.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                // Unexpected exceptions end the paste and are shown through ExceptionDialog;
                // staged rows not yet appended are discarded.
                ExceptionDialog(ex);
            }
            finally
            {
                // Disposes a dialog left open by an exception, then restores both cursors.
                if (frmMessageBox != null && !frmMessageBox.IsDisposed) frmMessageBox.Dispose();
                if (ParentForm != null) ParentForm.Cursor = Cursors.Arrow;
                Cursor = Cursors.Arrow;
            }
        }

        #endregion
    }

}
