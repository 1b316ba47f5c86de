/*
 * Lists the admin company's statistic groups with the names of their members. Each refresh loads
 * all the company's statistics and groups. Editing opens frmStatisticGroup with the group and the
 * statistics from the last load. Changes go through Change, which reports the data change and
 * reloads.
 */
using System.Collections.Generic;
using Prisanor.RENNENEX.Platform;
using Prisanor.RENNENEX.WindowsClient.Dialogs;
using Prisanor.RENNENEX.WindowsClient.ViewDataHandlers;

namespace Prisanor.RENNENEX.WindowsClient.Views
{
    /// <summary>The admin company's statistic groups with their members: add, edit (frmStatisticGroup) and delete.</summary>
    public class AdminGroupsView : AdminListView
    {
        /// <summary>One group row; the grid binds "GroupName" and "Statistics" (the member names).</summary>
        public class GroupItem
        {
            public StatisticGroup Group { get; set; }
            public string GroupName { get { return Group.Name; } }
            /// <summary>
            /// Filled once when the row is built, not updated with the group.
            /// </summary>
            public string Statistics { get; set; }
        }

        /// <summary>
        /// Set by each LoadRecords and passed to the edit dialog.
        /// </summary>
        private Statistics mStatistics;

        public AdminGroupsView() : base(true, MBSDataType.Group, "GroupName", "Statistics")
        {
            ViewType = ViewDataHandlerType.AdminGroups;
            AddButton("btnAddGroup", () => EditGroup(new StatisticGroup()));
            AddButton("btnEditGroup", EditSelected);
            AddButton("btnDeleteGroup", DeleteGroup);
        }

        public Company Company
        {
            get { return mCompany; }
            set { mCompany = value; RefreshList(); }
        }

        protected override object LoadRecords()
        {
            mStatistics = new Statistics { myDataProvider = User.myDataProvider };
            mStatistics.Load(mCompany.CompanyID);
            StatisticGroups groups = new StatisticGroups();
            groups.Load(User.myDataProvider, mCompany.CompanyID);
            List<GroupItem> items = new List<GroupItem>();
            foreach (StatisticGroup group in groups)
                items.Add(new GroupItem { Group = group, Statistics = string.Join(", ", group.GetStatistics(mStatistics).ConvertAll(s => s.Name)) });
            return items;
        }

        protected override void EditSelected()
        {
            GroupItem item = Selected<GroupItem>();
            if (item != null) EditGroup(item.Group);
        }

        private void EditGroup(StatisticGroup group)
        {
            // Also keeps the dialog from getting a null statistics list before the first load.
            if (!CanLoad) return;
            // Set before the dialog, so a new group is saved under the admin company.
            group.CompanyID = mCompany.CompanyID;
            using (frmStatisticGroup form = new frmStatisticGroup(User, group, mStatistics))
                Change(() => form.ShowDialog(this));
        }

        private void DeleteGroup()
        {
            GroupItem item = Selected<GroupItem>();
            if (item != null && AskDelete(item.GroupName))
                Change(() => item.Group.Delete(User));
        }
    }
}
