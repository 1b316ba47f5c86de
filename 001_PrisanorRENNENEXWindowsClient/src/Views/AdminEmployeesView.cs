/*
 * Lists the admin company's employees in a one-column grid. Buttons add, rename or delete one.
 * Each change goes through Change, which reports a data change and reloads the grid.
 */
using Prisanor.RENNENEX.Platform;
using Prisanor.RENNENEX.WindowsClient.ViewDataHandlers;

namespace Prisanor.RENNENEX.WindowsClient.Views
{
    /// <summary>The admin company's employees: add, edit (rename) and delete.</summary>
    public class AdminEmployeesView : AdminListView
    {
        private readonly UIEmployeeList mEmployees = new UIEmployeeList();

        /// <summary>
        /// True means the grid stays empty until a company is set.
        /// </summary>
        public AdminEmployeesView() : base(true, MBSDataType.Employee, "EmployeeName")
        {
            ViewType = ViewDataHandlerType.AdminEmployees;
            AddButton("btnAddEmployee", () => EditEmployee(new Employee()));
            AddButton("btnEditEmployee", EditSelected);
            AddButton("btnDeleteEmployee", DeleteEmployee);
        }

        public Company Company
        {
            get { return mCompany; }
            // Setting the company reloads the grid at once.
            set { mCompany = value; RefreshList(); }
        }

        protected override object LoadRecords()
        {
            // The same list object is reloaded and returned each time.
            mEmployees.Load(User, mCompany);
            return mEmployees;
        }

        protected override void EditSelected()
        {
            UIEmployeeItem item = Selected<UIEmployeeItem>();
            if (item != null) EditEmployee(item.Employee);
        }

        private void EditEmployee(Employee employee)
        {
            System.Windows.Forms.TextBox name = new System.Windows.Forms.TextBox { Text = employee.EmployeeName };
            // Nothing is saved unless the view can load, the dialog returns OK and the trimmed
            // name is not empty.
            if (CanLoad && Ask("Employee", new[] { "lblEmployeeName" }, name) && name.Text.Trim().Length > 0)
                Change(() => employee.Save(User, mCompany.CompanyID, name.Text.Trim()));
        }

        private void DeleteEmployee()
        {
            UIEmployeeItem item = Selected<UIEmployeeItem>();
            // Deletion needs a selected row and a Yes in the confirmation.
            if (item != null && AskDelete(item.EmployeeName))
                Change(() => item.Employee.Delete(User));
        }
    }
}
