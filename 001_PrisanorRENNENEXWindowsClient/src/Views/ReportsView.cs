/*
 * Builds a printable grid report of one post's statistics. For each statistic it shows the value
 * of the period containing today, the value of the period before it, and whether the value went
 * up, went down or stayed level. Setting Post rebuilds the rows through LoadReport, which also
 * needs User to be set or it leaves the grid empty. The internal static helpers hold the localized
 * captions, grid setup, statistic filter and error dialog, so other views can share them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Prisanor.RENNENEX.Localization;
using Prisanor.RENNENEX.Platform;

namespace Prisanor.RENNENEX.WindowsClient.Views
{
    /// <summary>
    /// The report of a post's statistics: each one's value for the period ending now and for the
    /// period before, with the trend between them. Prints as a grid.
    /// </summary>
    public class ReportsView : ViewControl
    {
        private Post mPost;
        private GridEX gridReport;
        /// <summary>
        /// Prints gridReport; it is bound to the grid in the constructor.
        /// </summary>
        private GridEXPrintDocument gridEXPrintDocument1 = new GridEXPrintDocument();

        public ReportsView() : base()
        {
            // The column data members match the property names of the anonymous rows that
            // LoadReport binds.
            gridReport = NewListGrid(this, "Statistic", "Period", "PeriodEnding", "Value", "PreviousValue", "Trend");
            gridEXPrintDocument1.GridEX = gridReport;
        }

        public string DefaultFileName { get; set; }

        public Post Post
        {
            get { return mPost; }
            set { mPost = value; LoadReport(); }
        }

        public override bool Printable
        {
            get { return true; }
        }

        public override void Print()
        {
            try
            {
                // Falls back to the localized view name when no default file name is set.
                gridEXPrintDocument1.DocumentName = string.IsNullOrEmpty(DefaultFileName) ? Localized("ReportsView") : DefaultFileName;
                gridEXPrintDocument1.PageHeaderCenter = mPost == null ? "" : mPost.Title;
                // The header and footer sit at the top and bottom margins of the default page
                // settings.
                gridEXPrintDocument1.HeaderDistance = gridEXPrintDocument1.DefaultPageSettings.Margins.Top;
                gridEXPrintDocument1.FooterDistance = gridEXPrintDocument1.DefaultPageSettings.Margins.Bottom;
                gridEXPrintDocument1.FitColumns = FitColumnsMode.SizingColumns;
                gridEXPrintDocument1.Print();
            }
            catch (Exception ex)
            {
                ExceptionDialog(this, ex);
            }
        }

        private void LoadReport()
        {
            // The list starts empty and is bound after the try. A missing post or user still binds
            // an empty grid, and an error part way through still binds the rows already built.
            List<object> rows = new List<object>();
            try
            {
                if (mPost != null && User != null)
                {
                    Calendars calendars = new Calendars { myDataProvider = User.myDataProvider };
                    calendars.Load(mPost.CompanyID);
                    foreach (Statistic stat in PostStatistics(User, mPost))
                    {
                        // end is the ending date of the statistic's period that contains today;
                        // previous is the ending date of the period before it. Values are then
                        // loaded from GetStartDate of previous through end, so both periods can be
                        // found.
                        DateTime end = calendars.ThisPeriodEndDate(DateTime.Today, stat.Period), previous = calendars.PreviousPeriodEndDate(end, stat.Period);
                        List<Entry> values = stat.LoadValues(calendars, stat.Period, calendars.GetStartDate(previous, stat.Period, 1), end);
                        // Entries are matched on their exact dates. A period without an entry
                        // dated on its ending date shows an empty value and no trend.
                        Entry now = values.Find(e => e.Date == end), before = values.Find(e => e.Date == previous);
                        // For example, a value of 120 now against 100 before gives Trend.Up. Equal
                        // values give Trend.Level, and a missing value on either side gives an
                        // empty trend.
                        string trend = now == null || before == null ? "" : Localized(now.Value > before.Value ? "Trend.Up" : now.Value < before.Value ? "Trend.Down" : "Trend.Level");
                        // The period name comes from the Common section of the localization.
                        rows.Add(new { Statistic = stat.Name, Period = LocalizationFunctions.GetLocalizedText(Dialogs.frmDialog.SettingsLanguage, "Common", "Period." + stat.Period), PeriodEnding = end.ToShortDateString(),
                            Value = now == null ? "" : stat.FormatEntryValue(now.StatisticValue, false), PreviousValue = before == null ? "" : stat.FormatEntryValue(before.StatisticValue, false), Trend = trend });
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionDialog(this, ex);
            }
            gridReport.DataSource = rows;
        }

        /// <summary>
        /// Texts come from the DashViews section in the settings language. The column captions use
        /// the same lookup.
        /// </summary>
        internal static string Localized(string key)
        {
            return LocalizationFunctions.GetLocalizedText(Dialogs.frmDialog.SettingsLanguage, "DashViews", key);
        }

        /// <summary>The post's statistics, from among its company's.</summary>
        internal static Statistics PostStatistics(User user, Post post)
        {
            Statistics stats = new Statistics { myDataProvider = user.myDataProvider };
            stats.Load(post.CompanyID);
            // Loads all the statistics of the post's company and keeps only those whose PostID
            // equals the post's.
            stats.RemoveAll(s => s.PostID != post.PostID);
            return stats;
        }

        /// <summary>A read-only list grid filling the view, with a column for each data member.</summary>
        internal static GridEX NewListGrid(ViewControl view, params string[] dataMembers)
        {
            GridEX grid = new GridEX();
            grid.Dock = DockStyle.Fill;
            grid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            grid.ColumnAutoResize = true;
            GridEXTable table = new GridEXTable();
            foreach (string dataMember in dataMembers)
                table.Columns.Add(new GridEXColumn(dataMember, ColumnType.Text, EditType.NoEdit) { Caption = Localized(dataMember), Width = 80 });
            grid.RootTable = table;
            view.Controls.Add(grid);
            return grid;
        }

        internal static void ExceptionDialog(ViewControl view, Exception ex)
        {
            Dialogs.frmException frmEx = new Dialogs.frmException(view.User, ex);
            frmEx.Office2007CustomColor = view.Office2007CustomColor;
            frmEx.Office2007ColorScheme = view.Office2007ColorScheme;
            // Shown modally over the view's form, then disposed.
            frmEx.ShowDialog(view.FindForm());
            frmEx.Dispose();
        }
    }
}
