using System;
using Prisanor.RENNENEX.Common;
using Prisanor.RENNENEX.Platform;

namespace Prisanor.RENNENEX.WindowsClient.ViewDataHandlers
{
  /// <summary>One employee row; the grid binds "EmployeeName".</summary>
  class UIEmployeeItem
  {
    public UIEmployeeItem(Employee employee) { Employee = employee; }
    public Employee Employee { get; private set; }
    public string EmployeeName { get { return Employee.EmployeeName; } }
  }

  /// <summary>The rows of a company's employees.</summary>
  class UIEmployeeList : UIBindingList
  {
    /// <summary>Reloads the company's employees (none for an unsaved company).</summary>
    public void Load(User user, Company company)
    {
      InnerList.Clear();
      if (company.CompanyID != 0)
      {
        company.Employees.GetByCompany(user, company, ProjectConstants.ShowFilterType.ShowAll);
        foreach (Employee employee in company.Employees) InnerList.Add(new UIEmployeeItem(employee));
      }
      OnReset();
    }

    public UIEmployeeItem this[int index] { get { return (UIEmployeeItem)List[index]; } }
  }
}
