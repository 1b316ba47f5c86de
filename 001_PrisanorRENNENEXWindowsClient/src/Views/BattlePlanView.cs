/*
 * Shows a post's battle plans in a list grid and opens the selected one in the battle plan wizard.
 * Setting Post reloads the list. Loading clears the plans, fills them only when a User is set, and
 * binds one display row per plan in the same order, so a grid row number is also the plan's index.
 */
using System;
using System.Collections.Generic;
using Janus.Windows.GridEX;
using Prisanor.RENNENEX.Common;
using Prisanor.RENNENEX.Platform;

namespace Prisanor.RENNENEX.WindowsClient.Views
{
    /// <summary>The post's battle plans, newest first; a double click opens one in the wizard.</summary>
    public class BattlePlanView : ViewControl
    {
        private Post mPost;
        private BattlePlans mBattlePlans = new BattlePlans();
        private GridEX gridBattlePlans;

        public BattlePlanView() : base()
        {
            gridBattlePlans = ReportsView.NewListGrid(this, "Name", "EndingDate", "Employee");
            gridBattlePlans.RowDoubleClick += new RowActionEventHandler(gridBattlePlans_RowDoubleClick);
        }

        public Company Company { get; set; }
        public Employee Employee { get; set; }

        public Post Post
        {
            get { return mPost; }
            set { mPost = value; LoadBattlePlans(); }
        }

        private void LoadBattlePlans()
        {
            List<object> rows = new List<object>();
            try
            {
                mBattlePlans.Clear();
                if (User != null)
                    mBattlePlans.Load(User, mPost, ProjectConstants.SQL_SERVER_MINIMUM_DATE, ProjectConstants.SQL_SERVER_MAXIMUM_DATE);
                foreach (BattlePlan plan in mBattlePlans)
                    rows.Add(new { Name = plan.Name, EndingDate = plan.EndingDate.ToShortDateString(), Employee = plan.ParentEmployee == null ? "" : plan.ParentEmployee.EmployeeName });
            }
            catch (Exception ex)
            {
                // Rows gathered before a failure are still bound below.
                ReportsView.ExceptionDialog(this, ex);
            }
            gridBattlePlans.DataSource = rows;
        }

        private void gridBattlePlans_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            try
            {
                // A row below zero means no row is current.
                if (gridBattlePlans.Row < 0) return;
                // The wizard is modal and is disposed by the using block. The list reloads after
                // it closes so that edits made in it appear.
                using (Dialogs.frmBattleplanWizard frmWizard = new Dialogs.frmBattleplanWizard(User, Company, (BattlePlan)((System.Collections.IList)mBattlePlans)[gridBattlePlans.Row]))
                    frmWizard.ShowDialog(FindForm());
                LoadBattlePlans();
            }
            catch (Exception ex)
            {
                ReportsView.ExceptionDialog(this, ex);
            }
        }
    }
}
