/*
 * Fills and refreshes the administration area of the main window. PopulateAdminData lists the
 * companies the signed-in user may administer, loads the account's active users and company
 * administrators, and caches each user's company roles, moving a status-bar progress bar forward
 * after each step. Selecting a company in the admin grid loads that company in full into
 * Program.AdminCompany and, if the administration panel is showing, refreshes the panel tabs and
 * views. Checking the admin option only refreshes the display and does not reload. Each handler
 * logs and shows any exception, then puts the cursor back to the arrow.
 */
#region Using Directives
using System;
using System.Data;
using System.Web;
using System.Drawing.Imaging;
using System.Windows;
using System.Net.Mail;

using System.Windows.Forms;
using Janus.Windows.UI.Dock;
using Janus.Windows.UI.Tab;
using Janus.Windows.UI.CommandBars;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using Janus.Windows.Common;

using Prisanor.RENNENEX.Common;
using Prisanor.RENNENEX.Platform;
using Prisanor.RENNENEX.WindowsClient.ViewDataHandlers;
using Prisanor.RENNENEX.WindowsClient.Views;
#endregion

namespace Prisanor.RENNENEX.WindowsClient
{
    public partial class frmMain : Form
    {
        #region Admin Data

        /// <summary>
        /// Exceptions are logged and shown, not rethrown, and the finally block hides the progress
        /// bar and restores the cursor whether or not loading finished.
        /// </summary>
        private void PopulateAdminData()
        {
            try
            {
                LoadUserCompanies();

                this.Cursor = Cursors.WaitCursor;
                // The container is looked up by key and may be missing, so the bar is shown only
                // when it exists, and the finally block checks again before hiding it.
                if (this.ribbonStatusBar1.LeftPanelCommands["ProgressBarContainer"] != null)
                {
                    this.uiProgressBarRefresh.Visible = true;
                    this.ribbonStatusBar1.LeftPanelCommands["ProgressBarContainer"].Visible = true;
                }

                // The values 0, 5, 33, 87 and 100 are fixed milestones reached after each step,
                // not measured shares of the work.
                UpdateLoadingProgressBar(0);

                this.mUICompanyListAdminArea.ClearCompanyList();

                // An account admin gets a row for every company of the signed-in user, and anyone
                // else only for the companies they administer. A row whose name equals
                // selectedAdminCompanyName becomes the grid's current row, so the earlier
                // selection survives a refresh. If several names match, the last one wins.
                foreach (Company company in Program.SignInUser.Companies)
                {
                    if (Program.SignInUser.IsAccountAdmin() || Program.SignInUser.IsCompanyAdmin(company))
                    {
                        UICompanyItem adminCompanyItem = new UICompanyItem(this.mUICompanyListAdminArea, Program.SignInUser, company);
                        int row = this.mUICompanyListAdminArea.Add(adminCompanyItem);
                        if (company.Name == selectedAdminCompanyName) this.gridAdminCompanyList.Row = row;
                    }
                }

                UpdateLoadingProgressBar(5);


                // Retrieve all the Users: Administrator and other users of this company
                Program.SignInUser.ParentAccount.Users.GetByAccountID(Program.SignInUser,
                    Program.SignInUser.ParentAccount.AccountID, ProjectConstants.ShowFilterType.Active);
                UpdateLoadingProgressBar(33);
                // Retrieve all the company Administrators
                Program.SignInUser.ParentAccount.Companies.LoadAdministrator(Program.SignInUser, ProjectConstants.ShowFilterType.Active);
                UpdateLoadingProgressBar(87);

                // Cache into the user the information needed
                foreach (User user in Program.SignInUser.ParentAccount.Users)
                {
                    user.CompanyRoles.GetAllRoles(Program.SignInUser, user, Program.SignInUser.ParentAccount.Companies);
                }
                UpdateLoadingProgressBar(100);

                // This is reached only when every load succeeded. After an exception, the views
                // are left as they were.
                DisplayAdminSelection();
            }
            catch (Exception ex)
            {
                EventLog.SaveExceptionEntry(ex, "Main Window", "PopulateAdminData", Program.SignInUser);
                ExceptionDialog(ex);
            }
            finally
            {
                if (this.ribbonStatusBar1.LeftPanelCommands["ProgressBarContainer"] != null)
                {
                    this.uiProgressBarRefresh.Visible = false;
                    ribbonStatusBar1.LeftPanelCommands["ProgressBarContainer"].Visible = false;
                }

                this.Cursor = Cursors.Arrow;

            }

        }
        #endregion

        

        #region Events

        #region UI Admin  Events

        

        #region  Admin
        /// <summary>
        /// The handler fires both when the option is checked and when it is unchecked. Only a
        /// button that becomes checked does any work, so unchecking the previous option changes
        /// nothing.
        /// </summary>
        private void uiAdminOption_CheckChanged(object sender, EventArgs e)
        {
            try
            {
                UIRadioButton radioButton = (UIRadioButton)sender;
                if (radioButton.Checked)
                {
                    this.Cursor = Cursors.WaitCursor;

                    // Returning here leaves the wait cursor to the finally block below.
                    if (!CheckUserSignIn()){return;}

                    SetPanelTabVisibility();
                    DisplayAdminSelection();

                    // Lets the views repaint before the finally block puts the cursor back to the arrow.
                    System.Windows.Forms.Application.DoEvents();
                }
            }
            catch (Exception exception)
            {
                EventLog.SaveExceptionEntry(exception, "Main Window", "AdminOptionChaned", Program.SignInUser);
                ExceptionDialog(exception);
            }
            finally
            {
                this.Cursor = Cursors.Arrow;
            }
        }

        private void gridAdminCompanyList_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // A signed-in user with a positive UserID and a current row backed by data are all
                // needed. Without them, the four admin views are cleared of their company.
                if ((Program.SignInUser != null) && (Program.SignInUser.UserID > 0) && (this.gridAdminCompanyList.CurrentRow != null) && (this.gridAdminCompanyList.CurrentRow.DataRow != null))
                {
                    // While the flag is set, selection changes are ignored, so a change that
                    // arrives during LoadAll does not start a second, nested load.
                    if (!mboolAdminDontUpdate)
                    {
                        UICompanyItem adminCompanyItem = (UICompanyItem)this.gridAdminCompanyList.CurrentRow.DataRow;
                        Program.AdminCompany = adminCompanyItem.Company;
                        // The selected company uses the signed-in user's data provider, so LoadAll
                        // goes through the same provider as the user's own queries.
                        Program.AdminCompany.myDataProvider = Program.SignInUser.myDataProvider;

                        mboolAdminDontUpdate = true;
                        // The flag is reset however LoadAll ends, so a failed load leaves later
                        // selection changes working.
                        try
                        {
                            Program.AdminCompany.LoadAll(Program.SignInUser, Common.ProjectConstants.ShowFilterType.Inactive);
                        }
                        finally
                        {
                            mboolAdminDontUpdate = false;
                        }
                        // The views are refreshed only while the administration panel is selected.
                        // Otherwise, only Program.AdminCompany changes here.
                        if (this.uiPanelOutlookBar.SelectedPanel.Name == "uipAdministration")
                        {
                            SetPanelTabVisibility();
                            DisplayAdminSelection(); }
                    }
                }
                else
                {
                    this.adminEmployeesView1.Company = null;
                    this.adminPostsView1.Company = null;
                    this.adminStatisticsView1.Company = null;
                    this.adminGroupsView1.Company = null;
                }

            }
            catch (Exception exception)
            {
                EventLog.SaveExceptionEntry(exception, "Main Window", "gridAdminCompanyList_SelectionChanged", Program.SignInUser);
                ExceptionDialog(exception);
            }
            finally
            {
                this.Cursor = Cursors.Arrow;
            }
        }
        #endregion

        #endregion

        #region Private Methods

        #region Hide All Panels

        /// <summary>
        /// Each dashboard, entry, admin and help dock panel is closed one by one, so a panel
        /// missing from this list stays open at startup.
        /// </summary>
        private void HideAllPanelsAtStartup()
        {
            uipanelDashboardStatistics.Closed = true;
            uipanelDashboardReports.Closed = true;
            uiPanelMyBattleplans.Closed = true;
            uiPanelMyConditions.Closed = true;
            uiPanelDocuments.Closed = true;
            uiPanelChangesLog.Closed = true;
            uiPanelStatisticComparison.Closed = true;
            uiPanelEntryPanel2.Closed = true;

            uipanelAdminCompanies.Closed = true;
            uipanelAdminUsers.Closed = true;
            uipanelAdminEmployees.Closed = true;
            uipanelAdminPosts.Closed = true;
            uipanelAdminStatistics.Closed = true;
            uipanelAdminStatisticGroups.Closed = true;

            uipanelAdminLogs.Closed = true;

            uiPanelHelpAndSupport.Closed = true;
            uipanelHelpSearchView.Closed = true;
            uipanelHelpGlossary.Closed = true;
        }
        #endregion
           

        #endregion

        #endregion
    }
}
