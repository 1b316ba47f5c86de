/*
 * Lists the account's users in the admin grid, with a second grid beneath it for the selected
 * user's role in each company. Selecting a user in the main grid calls ShowRoles, which rebuilds
 * the second grid's columns and binds the shared UIUserCompanyEmployeeRoles object to that user.
 * The user buttons run EditUser and SetActive through Change. EditRole, started from its button or
 * a double click on a role row, edits one row, saves it and the user's employee links, then
 * signals a User data change.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Prisanor.RENNENEX.Common;
using Prisanor.RENNENEX.Localization;
using Prisanor.RENNENEX.Platform;
using Prisanor.RENNENEX.WindowsClient.ViewDataHandlers;

namespace Prisanor.RENNENEX.WindowsClient.Views
{
    /// <summary>
    /// The account's users: add, edit, activate and deactivate. Under them the selected user's role and linked
    /// employee in each active company (UIUserCompanyEmployeeRoles), edited with Edit Role.
    /// </summary>
    public class AdminUsersView : AdminListView
    {
        private readonly UIUserList mUsers = new UIUserList();
        private readonly UIUserCompanyEmployeeRoles mRoles = new UIUserCompanyEmployeeRoles();
        private readonly GridEX mRolesGrid = new GridEX { Dock = DockStyle.Bottom, Height = 200 };

        public AdminUsersView() : base(false, MBSDataType.User, "UserName", "IsActive")
        {
            ViewType = ViewDataHandlerType.AdminUsers;
            AddButton("btnAddUser", () => EditUser(null));
            AddButton("btnEditUser", EditSelected);
            AddButton("btnActivateUser", () => SetActive(true));
            AddButton("btnDeactivateUser", () => SetActive(false));
            AddButton("btnEditRole", EditRole);
            mRolesGrid.RowDoubleClick += (s, e) => EditRole();
            mGrid.SelectionChanged += (s, e) => ShowRoles();
            this.Controls.Add(mRolesGrid);
            // WinForms docks controls from the back of the z-order first, so sending this grid to
            // the back lets it take the bottom strip before the other docked controls fill the
            // rest.
            mRolesGrid.SendToBack();
        }

        protected override object LoadRecords()
        {
            mUsers.User = User;
            mUsers.Load();
            return mUsers;
        }

        /// <summary>Lists the selected user's company roles; loading them stores a Guest role for each company without one.</summary>
        private void ShowRoles()
        {
            GridEXTable table = new GridEXTable();
            foreach (string column in new[] { "CompanyName", "Role", "EmployeeName", "ViewsPrivateStats" })
                table.Columns.Add(new GridEXColumn(column, column == "ViewsPrivateStats" ? ColumnType.Bool : ColumnType.Text, EditType.NoEdit) { Caption = Localize(column) });
            mRolesGrid.RootTable = table;
            mRolesGrid.ColumnAutoResize = true;
            mRolesGrid.AllowEdit = InheritableBoolean.False;
            // No user is shown while the view cannot load or is not active.
            UIUserItem item = CanLoad && IsActive ? Selected<UIUserItem>() : null;
            mRoles.User = User;
            if (item != null)
            {
                // Each row looks up its company in the signed-in user's list, which may lack a company activated since.
                foreach (Company company in User.ParentAccount.Companies)
                    if (company.IsActive) User.Companies.Add(company);
                // Loading the roles may write Guest roles, so it runs inside Try like the saves
                // do.
                Try(() => mRoles.TargetUser = item.User);
            }
            mRolesGrid.DataSource = mRoles;
        }

        protected override void EditSelected()
        {
            UIUserItem item = Selected<UIUserItem>();
            if (item != null) EditUser(item.User);
        }

        /// <summary>Adds a user or renames one; a passphrase left empty on an edit is kept.</summary>
        private void EditUser(User user)
        {
            TextBox name = new TextBox { Text = user == null ? "" : user.UserName }, passphrase = new TextBox { UseSystemPasswordChar = true };
            // Cancel or a blank name does nothing, and a new user also needs a non-empty
            // passphrase.
            if (!CanLoad || !Ask("User", new[] { "lblUserName", "lblPassphrase" }, name, passphrase) || name.Text.Trim().Length == 0 || (user == null && passphrase.Text.Length == 0))
                return;
            Change(() =>
            {
                // A null user means the Add button, so a new user is created; otherwise the
                // existing one is saved with the typed name and passphrase.
                if (user == null)
                    User.Create(User, name.Text, passphrase.Text);
                else
                    user.Save(name.Text, passphrase.Text);
            });
        }

        /// <summary>The signed-in user cannot deactivate himself.</summary>
        private void SetActive(bool isActive)
        {
            UIUserItem item = Selected<UIUserItem>();
            if (item != null && (isActive || item.User.UserID != User.UserID))
                Change(() => item.User.SetActive(isActive));
        }

        private void EditRole()
        {
            UIUserCompanyEmployeeRole row = mRolesGrid.CurrentRow == null ? null : mRolesGrid.CurrentRow.DataRow as UIUserCompanyEmployeeRole;
            // Nothing happens without a current role row, or when that row has no company.
            if (row == null || row.Company == null) return;
            // Employee entries use the name as both caption and value, and None carries the marker
            // NoEmployee. The saved EmployeeName is therefore either a name or that marker.
            List<object> employees = new List<object> { LocalizationFunctions.GetLocalizedText(LangID, "Common", "Text.None"), "NoEmployee" };
            foreach (Employee employee in row.Company.Employees)
                employees.AddRange(new object[] { employee.EmployeeName, employee.EmployeeName });
            Janus.Windows.EditControls.UIComboBox role = Choice(row.Role, "Guest", ProjectConstants.Roles.Guest, "Producer", ProjectConstants.Roles.Producer, "Administrator", ProjectConstants.Roles.Administrator);
            // The role items are first captioned with the plain role keys, then each caption is
            // replaced with its localized Role.<key> text.
            for (int i = 0; i < role.Items.Count; i++)
                role.Items[i].Text = Localize("Role." + role.Items[i].Text);
            // A stored name that is not among the company's employees preselects None.
            Janus.Windows.EditControls.UIComboBox employeeChoice = Choice(row.Company.Employees.Find(row.EmployeeName) == null ? "NoEmployee" : row.EmployeeName, employees.ToArray());
            CheckBox privateStats = new CheckBox { Checked = row.ViewsPrivateStats };
            if (!Ask("EditRole", new[] { "lblRole", "lblEmployee", "lblViewsPrivateStats" }, role, employeeChoice, privateStats) || role.SelectedValue == null || employeeChoice.SelectedValue == null)
                return;
            // The row's fields are written and saved inside Try. OnDataChange for User runs only
            // when Try reports success, while the roles grid is refetched either way.
            if (Try(() =>
            {
                row.Role = (ProjectConstants.Roles)role.SelectedValue;
                row.ViewsPrivateStats = privateStats.Checked;
                row.EmployeeName = (string)employeeChoice.SelectedValue;
                row.Save();
                row.TargetUser.SaveEmployeeLinks(User);
            }))
                OnDataChange(this, MBSDataType.User);
            mRolesGrid.Refetch();
        }
    }
}
