/*
 * Lets a user enter values of the company's statistics in two grids and save the changed ones as
 * entries. The by-period tab lists each statistic of the period chosen in comboPeriod, with its
 * value for the period ending on calEntryDate's date. The realtime tab collects rows added one by
 * one for a chosen day. Both grids bind lists of EntryRow wrappers over UIEntryItem objects, and
 * EntryRow.Changed decides what SaveEntries writes. Changing the company, user, period or dates
 * first offers to save changed rows, then reloads. mboolLoading stops the change handlers from
 * reloading while LoadStatistics fills the controls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Prisanor.RENNENEX.Common;
using Prisanor.RENNENEX.Localization;
using Prisanor.RENNENEX.Platform;
using Prisanor.RENNENEX.WindowsClient.Controls;
using Prisanor.RENNENEX.WindowsClient.Dialogs;
using Prisanor.RENNENEX.WindowsClient.ViewDataHandlers;

namespace Prisanor.RENNENEX.WindowsClient.Views
{
    /// <summary>
    /// Entry of the company's statistic values: by period (one row per statistic of the chosen
    /// period, for the period ending on the chosen date) and realtime (time-stamped rows of a day).
    /// Changed rows are saved as entries.
    /// </summary>
    public partial class StatisticEntryView : ViewControl
    {
        /// <summary>
        /// Language id of the texts: 1 until the settings or a signed-in user give one.
        /// </summary>
        private long langID = 1;
        private Company mCompany;
        private Statistics mStatistics = new Statistics();
        /// <summary>
        /// All the company's statistics. After LoadStatistics, mStatisticsRealtime refers to this
        /// same list, and mStatistics holds the chosen period's subset.
        /// </summary>
        private Statistics mStatisticsByStatistic = new Statistics();
        private Statistics mStatisticsRealtime = new Statistics();
        private UIEntryList mUIEntryList = new UIEntryList();
        private UIEntryList mUIEntryRealtimeList = new UIEntryList();
        private bool mboolDataChanged;
        private bool mboolDataChangedRealtime;
        private GridEX gridEntries;
        private MyCalendarDropDown calEntryDate;
        private MyCalendarDropDown calEntryDateRealtime;
        /// <summary>
        /// Data sources of the two grids. Row i of mRealtimeRows wraps item i of
        /// mUIEntryRealtimeList.
        /// </summary>
        private List<EntryRow> mEntryRows = new List<EntryRow>();
        private List<EntryRow> mRealtimeRows = new List<EntryRow>();
        private bool mboolLoading;

        public StatisticEntryView() : base()
        {
            if (Program.Settings != null)
                langID = Program.Settings.LanguageID;
            ViewType = ViewDataHandlerType.Entries;
            InitializeComponent();
            // Statistic columns are read-only; every other column is edited as multi-line text.
            gridEntries.RootTable = NewTable("Statistic", "Value", "Note");
            gridRealtime.RootTable = NewTable("Time", "Statistic", "Value", "Note");
            gridEntries.DataSource = mEntryRows;
            gridRealtime.DataSource = mRealtimeRows;
            // Both days start at today.
            calEntryDate.Value = calEntryDateRealtime.Value = DateTime.Today;
            GetLocalizedText();
        }

        public Company Company
        {
            get { return mCompany; }
            // Changes for the old company are offered for saving before the company is replaced
            // and reloaded.
            set { CheckUnsavedChanges(); mCompany = value; LoadStatistics(); }
        }

        public override User User
        {
            get { return base.User; }
            set
            {
                CheckUnsavedChanges();
                base.User = value;
                // Only a user with a nonzero UserID switches the language; otherwise the previous
                // language stays.
                if (value != null && value.UserID != 0)
                    langID = value.Language;
                GetLocalizedText();
                LoadStatistics();
            }
        }

        /// <summary>Asks to save changed rows; Yes saves them. The rows are then left as they are.</summary>
        public override bool CheckUnsavedChanges()
        {
            // Returns at once when no row in either grid has changed.
            if (!mEntryRows.Exists(r => r.Changed) && !mRealtimeRows.Exists(r => r.Changed))
                return true;
            frmMessageBox frmMessageBox = new frmMessageBox(this.User, "Statistic Entry", "SaveEntries", false, true, true, false, false, false, "", "", "", frmMessageBox.DefaultButtonType.Yes);
            frmMessageBox.Office2007ColorScheme = this.Office2007ColorScheme;
            frmMessageBox.Office2007CustomColor = this.Office2007CustomColor;
            if (frmMessageBox.ShowDialog() == DialogResult.Yes)
                SaveEntries();
            frmMessageBox.Dispose();
            // Returns true whatever the answer, so callers go on with their change in every case.
            return true;
        }

        private GridEXTable NewTable(params string[] dataMembers)
        {
            GridEXTable table = new GridEXTable();
            foreach (string dataMember in dataMembers)
                table.Columns.Add(new GridEXColumn(dataMember, ColumnType.Text, dataMember == "Statistic" ? EditType.NoEdit : EditType.MultiLine));
            return table;
        }

        private string Localized(string key)
        {
            return LocalizationFunctions.GetLocalizedText(this.langID, "Statistic Entry", key);
        }

        private void GetLocalizedText()
        {
            tabByPeriod.Text = Localized(tabByPeriod.Name);
            tabRealtime.Text = Localized(tabRealtime.Name);
            lblPeriod.Text = Localized(lblPeriod.Name);
            lblEntryDate.Text = lblEntryDateRealtime.Text = Localized(lblEntryDate.Name);
            btnAddRealtime.Text = Localized(btnAddRealtime.Name);
            btnPaste.Text = menuPaste.Text = Localized(btnPaste.Name);
            btnSave.Text = Localized(btnSave.Name);
            foreach (GridEX grid in new GridEX[] { gridEntries, gridRealtime })
            {
                // Captions are looked up by data member, and the data members match EntryRow's
                // property names.
                foreach (GridEXColumn column in grid.RootTable.Columns)
                    column.Caption = Localized(column.DataMember);
                grid.Refetch();
            }
            // The calendars get the same language id as the texts.
            calEntryDate.Language = calEntryDateRealtime.Language = this.langID;
        }

        /// <summary>Loads the company's statistics and the periods they use; the chosen period's rows follow.</summary>
        private void LoadStatistics()
        {
            try
            {
                mboolLoading = true;
                // A fresh list on every load, so without a company or user it stays empty and both
                // combos end up empty.
                mStatisticsByStatistic = new Statistics();
                if (mCompany != null && User != null)
                {
                    mStatisticsByStatistic.myDataProvider = User.myDataProvider;
                    mStatisticsByStatistic.Load(mCompany.CompanyID);
                    calEntryDate.Calendar = mCompany.Calendars;
                }
                // The realtime combo offers the same statistics as the by-period tab.
                mStatisticsRealtime = mStatisticsByStatistic;
                comboPeriod.Items.Clear();
                comboPeriod.DisplayMember = "Value";
                // Only periods used by at least one statistic are offered, in the order of the
                // enum.
                foreach (Statistic.StatPeriodType period in Enum.GetValues(typeof(Statistic.StatPeriodType)))
                    if (mStatisticsByStatistic.Exists(s => s.Period == period))
                        comboPeriod.Items.Add(new KeyValuePair<Statistic.StatPeriodType, string>(period, LocalizationFunctions.GetLocalizedText(this.langID, "Common", "Period." + period)));
                // FindIndex gives -1 when Weekly is absent, and Math.Max then picks the first
                // period. For example, the items Daily, Weekly, Monthly select index 1.
                int intWeekly = comboPeriod.Items.Cast<KeyValuePair<Statistic.StatPeriodType, string>>().ToList().FindIndex(p => p.Key == Statistic.StatPeriodType.Weekly);
                comboPeriod.SelectedIndex = comboPeriod.Items.Count == 0 ? -1 : Math.Max(0, intWeekly);
                comboRealtimeStatistic.Items.Clear();
                comboRealtimeStatistic.DisplayMember = "Name";
                comboRealtimeStatistic.Items.AddRange(mStatisticsRealtime.ToArray());
                comboRealtimeStatistic.SelectedIndex = comboRealtimeStatistic.Items.Count > 0 ? 0 : -1;
                // Cleared before the explicit handler call, which would otherwise return at once.
                // Setting SelectedIndex above loaded nothing because the flag was still set.
                mboolLoading = false;
                comboPeriod_SelectedIndexChanged(comboPeriod, EventArgs.Empty);
                // Realtime rows from the previous company or user are dropped.
                mUIEntryRealtimeList.Clear();
                mRealtimeRows.Clear();
                gridRealtime.Refetch();
            }
            catch (Exception ex)
            {
                ExceptionDialog(ex);
            }
            finally
            {
                // Also cleared when an exception ends the try early.
                mboolLoading = false;
            }
        }

        /// <summary>One row per statistic of the chosen period, with its value for the period ending on the chosen date.</summary>
        private void LoadEntries()
        {
            try
            {
                mUIEntryList.Clear();
                mUIEntryList.User = this.User;
                mEntryRows.Clear();
                mStatistics = new Statistics();
                if (mCompany != null && comboPeriod.SelectedIndex >= 0)
                {
                    // calEntryDate.Period was set from the combo by
                    // comboPeriod_SelectedIndexChanged.
                    mStatistics.AddRange(mStatisticsByStatistic.FindAll(s => s.Period == calEntryDate.Period));
                    DateTime dtmEnd = calEntryDate.Value;
                    // The values are read from the start of the period containing the chosen date
                    // through the chosen date itself.
                    DateTime dtmStart = mCompany.Calendars.ThisPeriodStartDate(dtmEnd, calEntryDate.Period);
                    foreach (Statistic statistic in mStatistics)
                    {
                        List<Entry> values = statistic.LoadValues(mCompany.Calendars, statistic.Period, dtmStart, dtmEnd);
                        // Only the first loaded value is used. Without one, a blank entry dated at
                        // the chosen date is made, so the row can still be filled in.
                        Entry entry = values.Count > 0 ? values[0] : new Entry(statistic.StatisticID, null, dtmEnd, statistic.Period, "", "");
                        UIEntryItem item = new UIEntryItem(mUIEntryList, this.User, statistic, entry);
                        mUIEntryList.Add(item, false);
                        // Rows are marked saved when created, so loaded values do not count as
                        // changes.
                        mEntryRows.Add(new EntryRow(item, true));
                    }
                }
                mboolDataChanged = false;
            }
            catch (Exception ex)
            {
                ExceptionDialog(ex);
            }
            // Refetched even after an error, so the grid shows the cleared or partly filled rows.
            gridEntries.Refetch();
        }

        /// <summary>Saves the changed rows of both grids as entries.</summary>
        private void SaveEntries()
        {
            try
            {
                // Rows of both grids are saved, by-period rows first.
                foreach (EntryRow row in mEntryRows.Concat(mRealtimeRows))
                {
                    if (!row.Changed) continue;
                    // The entry is stamped with the user's name before it is saved. A save that
                    // throws ends the loop, so later rows stay marked as changed.
                    row.Item.Entry.EnteredBy = this.User.UserName;
                    row.Item.Entry.Save(this.User);
                    // Records the saved value and note, so Changed turns false.
                    row.Saved();
                }
                mboolDataChanged = mboolDataChangedRealtime = false;
                // Reached only after every changed row has been saved.
                OnDataChange(this, MBSDataType.StatisticEntry);
            }
            catch (Exception ex)
            {
                ExceptionDialog(ex);
            }
        }

        private void comboPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped while LoadStatistics fills the combo; LoadStatistics calls this handler
            // itself afterwards.
            if (mboolLoading) return;
            CheckUnsavedChanges();
            // The flag makes calEntryDate_ValueChanged skip reloading during the period change, so
            // LoadEntries runs only once, below.
            mboolLoading = true;
            if (comboPeriod.SelectedIndex >= 0)
                calEntryDate.Period = ((KeyValuePair<Statistic.StatPeriodType, string>)comboPeriod.SelectedItem).Key;
            mboolLoading = false;
            LoadEntries();
        }

        private void calEntryDate_ValueChanged(object sender, DateTime date)
        {
            if (mboolLoading) return;
            CheckUnsavedChanges();
            LoadEntries();
        }

        private void calEntryDateRealtime_ValueChanged(object sender, DateTime date)
        {
            // Changing the realtime day discards its rows after the save offer, whether or not
            // they were saved.
            CheckUnsavedChanges();
            mUIEntryRealtimeList.Clear();
            mRealtimeRows.Clear();
            gridRealtime.Refetch();
        }

        private void btnAddRealtime_Click(object sender, EventArgs e)
        {
            Statistic statistic = comboRealtimeStatistic.SelectedItem as Statistic;
            if (statistic == null) return;
            // The entry's time is the chosen day plus the current time of day. For example, a
            // click at 14:25 dates the entry at 14:25 on the chosen day.
            UIEntryItem item = new UIEntryItem(mUIEntryRealtimeList, this.User, statistic, new Entry(statistic.StatisticID, null, calEntryDateRealtime.Value.Date + DateTime.Now.TimeOfDay, statistic.Period, "", ""));
            mUIEntryRealtimeList.Add(item, false);
            mboolDataChangedRealtime = true;
            ShowRealtimeRows();
            // Moves the current grid row to the row just added.
            gridRealtime.Row = gridRealtime.RowCount - 1;
        }

        /// <summary>The paste command: pastes the clipboard's rows into the grid of the open tab.</summary>
        private void btnPaste_Click(object sender, EventArgs e)
        {
            if (tabEntries.SelectedTab == tabRealtime)
            {
                // Items pasted into the realtime list get their grid rows through
                // ShowRealtimeRows.
                PasteToRealtimeGrid();
                ShowRealtimeRows();
            }
            else
                PasteToByPeriodGrid();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveEntries();
            // The by-period rows are reloaded after saving; the realtime rows are kept and only
            // redrawn.
            LoadEntries();
            gridRealtime.Refetch();
        }

        // Rows added to the realtime list since the last call get their grid rows.
        private void ShowRealtimeRows()
        {
            // Starts after the rows that already exist. New rows are not marked saved, so they
            // count as changed until they are saved.
            for (int i = mRealtimeRows.Count; i < mUIEntryRealtimeList.Count; i++)
                mRealtimeRows.Add(new EntryRow(mUIEntryRealtimeList[i], false));
            gridRealtime.Refetch();
        }

        private void ExceptionDialog(Exception ex)
        {
            Dialogs.frmException frmEx = new Dialogs.frmException(this.User, ex);
            frmEx.Office2007CustomColor = this.Office2007CustomColor;
            frmEx.Office2007ColorScheme = this.Office2007ColorScheme;
            frmEx.ShowDialog();
            frmEx.Dispose();
        }

        /// <summary>A grid row over an entry item: the value as text, edited in place; Changed since loaded or saved.</summary>
        private class EntryRow
        {
            private UIEntryItem mItem;
            private bool mboolSaved;
            private object mSavedValue;
            private string mSavedNote;

            /// <summary>
            /// With saved true, the current value and note become the saved state. With false, the
            /// row counts as changed.
            /// </summary>
            public EntryRow(UIEntryItem item, bool saved)
            {
                mItem = item;
                if (saved) Saved();
            }

            public UIEntryItem Item { get { return mItem; } }
            public string Statistic { get { return mItem.Statistic.Name; } }

            public string Time
            {
                get { return mItem.Date.ToShortTimeString(); }
                // Keeps the day and replaces only the time of day. Text that does not parse is
                // ignored.
                set { DateTime dtmTime; if (DateTime.TryParse(value, out dtmTime)) mItem.Date = mItem.Date.Date + dtmTime.TimeOfDay; }
            }

            public string Value
            {
                get { return mItem.Statistic.FormatEntryValue(mItem.Entry.StatisticValue, false); }
                set
                {
                    // Convert.ToString turns null into an empty string, so clearing the cell sets
                    // the value to null.
                    string text = Convert.ToString(value).Trim();
                    decimal decValue;
                    if (text.Length == 0)
                        mItem.Entry.StatisticValue = null;
                    else if (mItem.Statistic.UnitType == Platform.Statistic.StatUnitType.INTERVAL)
                    {
                        // Interval statistics take hours-and-minutes text, and text rejected with
                        // a FormatException leaves the value unchanged. For other statistics, text
                        // that is not a decimal also leaves the value unchanged.
                        try { mItem.Entry.StatisticValue = Utilities.HoursMinutesStringToDecimal(text); }
                        catch (FormatException) { }
                    }
                    else if (decimal.TryParse(text, out decValue))
                        mItem.Entry.StatisticValue = decValue;
                }
            }

            public string Note
            {
                get { return mItem.Note; }
                set { mItem.Note = Convert.ToString(value); }
            }

            public bool Changed
            {
                // A row counts as changed when it was never saved, or when its value or note
                // differs from the saved one. The static Equals handles a null on either side.
                get { return !mboolSaved || !Equals(mItem.Entry.StatisticValue, mSavedValue) || mItem.Note != mSavedNote; }
            }

            public void Saved()
            {
                mboolSaved = true;
                mSavedValue = mItem.Entry.StatisticValue;
                mSavedNote = mItem.Note;
            }
        }
    }
}
