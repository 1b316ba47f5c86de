/*
 * Lists a company's statistics in the admin grid and edits them in one dialog. Setting Company
 * reloads the list. LoadRecords loads the statistics through the signed-in user's data provider
 * and returns them in the reused UIStatisticList wrapper. EditStatistic fills the period and post
 * choices, copies the answers into the statistic and saves through Change, for new and existing
 * statistics alike. Delete asks before deleting.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Prisanor.RENNENEX.Localization;
using Prisanor.RENNENEX.Platform;
using Prisanor.RENNENEX.WindowsClient.ViewDataHandlers;
using StatPeriodType = Prisanor.RENNENEX.Platform.Statistic.StatPeriodType;

namespace Prisanor.RENNENEX.WindowsClient.Views
{
    /// <summary>The admin company's statistics with their periods and posts: add, edit and delete.</summary>
    public class AdminStatisticsView : AdminListView
    {
        private readonly UIStatisticList mStatistics = new UIStatisticList();

        public AdminStatisticsView() : base(true, MBSDataType.Statistic, "Name", "Abbreviation", "Period", "PostTitle")
        {
            ViewType = ViewDataHandlerType.AdminStatistics;
            AddButton("btnAddStatistic", () => EditStatistic(new Statistic()));
            AddButton("btnEditStatistic", EditSelected);
            AddButton("btnDeleteStatistic", DeleteStatistic);
        }

        public Company Company
        {
            get { return mCompany; }
            set { mCompany = value; RefreshList(); }
        }

        protected override object LoadRecords()
        {
            Statistics statistics = new Statistics();
            statistics.myDataProvider = User.myDataProvider;
            statistics.Load(mCompany.CompanyID);
            mStatistics.User = User;
            mStatistics.Statistics = statistics;
            return mStatistics;
        }

        protected override void EditSelected()
        {
            UIStatisticItem item = Selected<UIStatisticItem>();
            if (item != null) EditStatistic(item.Statistic);
        }

        internal void EditStatistic(Statistic statistic)
        {
            if (!CanLoad) return;
            // Both lists alternate caption and value. The post list starts with None carrying 0L,
            // boxed as a long because the save unboxes it with (long); a boxed int would throw
            // there.
            List<object> periods = new List<object>(), posts = new List<object> { LocalizationFunctions.GetLocalizedText(LangID, "Common", "Text.None"), 0L };
            // Only these seven periods are offered, each captioned from the Common Period.<name>
            // text.
            foreach (StatPeriodType period in new[] { StatPeriodType.Daily, StatPeriodType.Weekly, StatPeriodType.BiWeekly, StatPeriodType.SemiMonthly, StatPeriodType.Monthly, StatPeriodType.Quarterly, StatPeriodType.Yearly })
                periods.AddRange(new object[] { LocalizationFunctions.GetLocalizedText(LangID, "Common", "Period." + period), period });
            Posts companyPosts = new Posts();
            companyPosts.GetByCompanyEmployee(User, mCompany, null);
            // Post values are PostIDs, so an existing statistic's post is preselected by its
            // PostID.
            foreach (Post post in companyPosts)
                posts.AddRange(new object[] { post.Title, post.PostID });
            TextBox name = new TextBox { Text = statistic.Name }, abbreviation = new TextBox { Text = statistic.Abbreviation };
            Janus.Windows.EditControls.UIComboBox periodChoice = Choice(statistic.Period, periods.ToArray()), postChoice = Choice(statistic.PostID, posts.ToArray());
            // Cancel, a blank name or no chosen period leaves the statistic untouched. These
            // checks run before any field is written.
            if (!Ask("Statistic", new[] { "lblStatisticName", "lblAbbreviation", "lblPeriod", "lblStatisticPost" }, name, abbreviation, periodChoice, postChoice)
                || name.Text.Trim().Length == 0 || periodChoice.SelectedValue == null)
                return;
            // CompanyID is set on every save, so a new statistic is tied to the company being
            // shown.
            statistic.CompanyID = mCompany.CompanyID;
            statistic.Name = name.Text.Trim();
            statistic.Abbreviation = abbreviation.Text.Trim();
            statistic.Period = (StatPeriodType)periodChoice.SelectedValue;
            // No post selected stores 0, the same value as None.
            statistic.PostID = postChoice.SelectedValue == null ? 0 : (long)postChoice.SelectedValue;
            Change(() => statistic.Save(User));
        }

        private void DeleteStatistic()
        {
            UIStatisticItem item = Selected<UIStatisticItem>();
            if (item != null && AskDelete(item.Name))
                Change(() => item.Statistic.Delete(User));
        }
    }
}
