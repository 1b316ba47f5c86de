/*
 * Builds the grid data for one target user's company roles and employee links, as seen by a
 * requesting user. UIUserCompanyEmployeeRoles holds one UIUserCompanyEmployeeRole row per active
 * company of the requesting user's parent account. Assigning its TargetUser loads the target's
 * employees and roles, creates and saves a Guest role for any company that lacks one, and builds
 * the rows. Each row wraps a CompanyRole, exposing its company, role and private-stats flag, and
 * links the target user to an employee of that company. Saving the collection saves each row's
 * role through the requesting user.
 */
using System;
using System.Collections.Generic;
using Prisanor.RENNENEX.Platform;
using Timer = System.Threading.Timer;
using Prisanor.RENNENEX.Common;
using Localize = Prisanor.RENNENEX.Localization.LocalizationFunctions;
using System.Windows.Forms;
using Prisanor.RENNENEX.WindowsClient.Properties;
using Prisanor.RENNENEX.WindowsClient.Dialogs;

namespace Prisanor.RENNENEX.WindowsClient.ViewDataHandlers
{
    class UIUserCompanyEmployeeRole
    {

        #region Variables


        User mUser;
        User mTargetUser;
        Employee mEmployee = null;
        Company mCompany;
        CompanyRole mCompanyRole;
        /// <summary>
        /// Shown by EmployeeName when no employee is linked; filled from the requesting user's
        /// language.
        /// </summary>
        string textNone = "";
        UIUserCompanyEmployeeRoles mUIUserEmployeeRoles;
        #endregion


        public UIUserCompanyEmployeeRole(UIUserCompanyEmployeeRoles UIUserEmployeeRoles, User requestingUser, User targetUser, CompanyRole companyRole)
        {
            mUIUserEmployeeRoles = UIUserEmployeeRoles;
            mUser = requestingUser;
            mTargetUser = targetUser;
            mCompanyRole = companyRole;
            textNone = Localize.GetLocalizedText(mUser.Language, "Common", "Text.None");

            // The company comes from the requesting user's companies by the role's company id. Its
            // active employees are loaded only when its list is empty, so the list searched by the
            // EmployeeName setter is filled once.
            mCompany = requestingUser.Companies.Find(mCompanyRole.CompanyID);
            if (mCompany.Employees.Count == 0)
                mCompany.Employees.GetByCompany(mUser, mCompany, ProjectConstants.ShowFilterType.Active);
            // The first of the target user's employees in the role's company becomes this row's
            // employee; if there is none, the field stays null and EmployeeName shows the None
            // text.
            foreach (Employee e in mTargetUser.Employees)
            {
                if (e.CompanyID == mCompanyRole.CompanyID)
                {
                    mEmployee = e;
                    break;
                }
            }

        }

        #region properties


        #region Object Properties

        public User User
        {
            get { return mUser; }
            set { 
                mUser = value;
                // Clearing the requesting user cascades through TargetUser, which also drops the
                // employee, company and role.
                if (mUser == null)
                {
                    TargetUser = null;
                }
            }
        }

        public User TargetUser
        {
            get { return mTargetUser; }
            set
            {
                mTargetUser = value;
                if (mTargetUser == null)
                {
                    mEmployee = null;
                    mCompany = null;
                    mCompanyRole = null;
                }
                else
                {
                    // The employee is looked up again against the current role's company, so
                    // CompanyRole must already be set.
                    mEmployee = null;
                    foreach (Employee e in mTargetUser.Employees)
                    {
                        if (e.CompanyID == mCompanyRole.CompanyID)
                        {
                            mEmployee = e;
                            break;
                        }
                    }
                }
            }
        }

        public CompanyRole CompanyRole
        {
            get { return mCompanyRole; }
            set { mCompanyRole = value; }
        }

        #endregion


        #region Display Properties

        public string CompanyName
        {
            get
            {
                return mCompanyRole.CompanyName;
            }
        }

        public Company Company
        {
            get { return mCompany; }
        }

        public string EmployeeName
        {
            get
            {
                if (mEmployee != null)
                    return mEmployee.EmployeeName;
                else
                    return textNone;
            }
            set
            {
                // "NoEmployee" is the value that unlinks. Any other value is looked up among the
                // company's employees. The target's first employee in this company is removed and
                // the found one is added, so picking B while A is linked replaces A with B rather
                // than adding B.
                if (value != "NoEmployee")
                {
                    mEmployee = mCompany.Employees.Find(value);
                    for (int i = 0; i < mTargetUser.Employees.Count; i++)
                    {
                        if (mTargetUser.Employees[i].CompanyID == mCompany.CompanyID)
                        {
                            mTargetUser.Employees.RemoveAt(i);
                            break;
                        }
                    }
                    mTargetUser.Employees.Add(mEmployee);
                }
                else
                {
                    mEmployee = null;
                    for (int i = 0; i < mTargetUser.Employees.Count; i++)
                    {
                        if (mTargetUser.Employees[i].CompanyID == mCompany.CompanyID)
                        {
                            mTargetUser.Employees.RemoveAt(i);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Role and ViewsPrivateStats write straight into the wrapped CompanyRole; nothing persists
        /// until Save.
        /// </summary>
        public ProjectConstants.Roles Role
        {
            get { return mCompanyRole.RoleID; }
            set { mCompanyRole.RoleID = value; }
        }

        public bool ViewsPrivateStats
        {
            get { return mCompanyRole.ViewsPrivateStats; }
            set { mCompanyRole.ViewsPrivateStats = value; }
        }

        #endregion
        #endregion

        #region methods

        /// <summary>
        /// Persists only the company role, through the requesting user; EmployeeName changes live
        /// in the target user's Employees list and are not written here.
        /// </summary>
        public void Save()
        {
            mCompanyRole.Save(mUser);
        }

        #endregion
    }

    class UIUserCompanyEmployeeRoles : System.Collections.CollectionBase
    {

        #region Variables

        User mUser;
        User mTargetUser;

        #endregion

        public UIUserCompanyEmployeeRoles()
        {
        }

        #region properties

        #region Object Properties

        public User User
        {
            get { return mUser; }
            // A null or unsaved user (id 0) is passed down to every row, and the rows go, as they
            // hold nothing then. Any other user clears the rows and the target user, so User must be
            // set before TargetUser.
            set
            {
                mUser = value;
                if (mUser == null || mUser.UserID == 0)
                {
                    foreach (UIUserCompanyEmployeeRole x in this.InnerList)
                    {
                        x.User = mUser;
                    }
                    ClearCompanyEmployeeRole();
                }
                else
                {
                    ClearCompanyEmployeeRole();
                }
            }
        }

        public User TargetUser
        {
            get { return mTargetUser; }
            set
            {
                mTargetUser = value;
                // Old rows are dropped first; Clear leaves mTargetUser, just assigned, untouched.
                this.Clear();
                if (mTargetUser != null)
                {
                    // Both loads go through mUser, so the requesting user must be set first.
                    mTargetUser.Employees.LoadByUser(mUser, mTargetUser);
                    mTargetUser.CompanyRoles.GetAllRoles(mUser, mTargetUser, mUser.ParentAccount.Companies);
                    UIUserCompanyEmployeeRole c;
                    foreach (Company company in mUser.ParentAccount.Companies)
                    {
                        if (company.IsActive)
                        {
                            CompanyRole ucr = mTargetUser.CompanyRoles.Find(mTargetUser.UserID, company.CompanyID);
                            // A company with no stored role gets a Guest role without private
                            // stats. It is saved at once with the requesting user's data provider,
                            // so selecting a user writes these defaults.
                            if (ucr == null)
                            {
                                ucr = new CompanyRole(mTargetUser.UserID, company.CompanyID, company.Name, ProjectConstants.Roles.Guest, false);
                                ucr.myDataProvider = mUser.myDataProvider;
                                ucr.Save(mUser);
                                mTargetUser.CompanyRoles.Add(ucr);
                            }
                            c = new UIUserCompanyEmployeeRole(this, mUser, mTargetUser, ucr);
                            this.Add(c);
                        }
                    }

                }
            }
        }

        #endregion
        #endregion

        #region methods

        public void Save()
        {
            // Rows save in list order; an exception from one save stops the rest.
            foreach (UIUserCompanyEmployeeRole x in InnerList)
            {
                x.Save();
            }
        }

        /// <summary>
        /// Goes through List rather than InnerList, so CollectionBase's insert hooks run.
        /// </summary>
        public void Add(UIUserCompanyEmployeeRole usercompanyrole)
        { List.Add(usercompanyrole); }

        public UIUserCompanyEmployeeRole this[int index]
        {
            get { return(UIUserCompanyEmployeeRole)this.List[index]; }
        }


        /// <summary>
        /// Forgets the target user and all rows; the User setter calls this on every assignment.
        /// </summary>
        public void ClearCompanyEmployeeRole()
        {
            mTargetUser = null;
            this.Clear();
        }

        #endregion
    }
}
