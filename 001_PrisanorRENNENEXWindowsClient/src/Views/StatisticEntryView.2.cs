using System;
using Janus.Windows.GridEX;
using Prisanor.RENNENEX.Platform;
using Prisanor.RENNENEX.WindowsClient.Controls;
using Prisanor.RENNENEX.WindowsClient.ViewDataHandlers;

namespace Prisanor.RENNENEX.WindowsClient.Views
{
    /// <summary>
    /// The members the paste methods and the host's designer use. The entry grid and the date
    /// controls are created and laid out with the entry view's own work.
    /// </summary>
    public partial class StatisticEntryView : ViewControl
    {
        private long langID = 1;
        private Company mCompany;
        private Statistics mStatistics = new Statistics();
        private Statistics mStatisticsByStatistic = new Statistics();
        private Statistics mStatisticsRealtime = new Statistics();
        private UIEntryList mUIEntryList = new UIEntryList();
        private UIEntryList mUIEntryRealtimeList = new UIEntryList();
        private bool mboolDataChanged;
        private bool mboolDataChangedRealtime;
        private GridEX gridEntries;
        private MyCalendarDropDown calEntryDate;
        private MyCalendarDropDown calEntryDateRealtime;

        public StatisticEntryView() : base()
        {
            if (Program.Settings != null)
                langID = Program.Settings.LanguageID;
            ViewType = ViewDataHandlerType.Entries;
        }

        public Company Company
        {
            get { return mCompany; }
            set { mCompany = value; }
        }

        private void ExceptionDialog(Exception ex)
        {
            Dialogs.frmException frmEx = new Dialogs.frmException(this.User, ex);
            frmEx.Office2007CustomColor = this.Office2007CustomColor;
            frmEx.Office2007ColorScheme = this.Office2007ColorScheme;
            frmEx.ShowDialog();
            frmEx.Dispose();
        }
    }
}
