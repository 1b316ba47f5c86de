using System;
using Prisanor.RENNENEX.Platform;
using Prisanor.RENNENEX.Localization;

namespace Prisanor.RENNENEX.WindowsClient.ViewDataHandlers
{
  /// <summary>
  /// One company row; the grid binds its columns to these properties by name.
  /// </summary>
  class UICompanyItem
  {
    private Company mCompany;
    private User mUser;
    private Calendar mCalendar;

    public UICompanyItem(UICompanyList list, User user, Company company)
    {
      mUser = user;
      mCompany = company;
    }

    public Company Company { get { return mCompany; } }
    public long CompanyID { get { return mCompany.CompanyID; } }
    public string CompanyName { get { return mCompany.Name; } }
    public string Address1 { get { return mCompany.Address1; } }
    public string Address2 { get { return mCompany.Address2; } }
    public string City { get { return mCompany.City; } }
    public string StateProvince { get { return mCompany.StateProvince; } }
    public string PostalCode { get { return mCompany.PostalCode; } }
    public string Country { get { return mCompany.Country; } }
    public string Phone { get { return mCompany.Phone; } }
    public bool IsActive { get { return mCompany.IsActive; } }

    /// <summary>Number of open days a week of the calendar in force today.</summary>
    public int DaysOpen
    {
      get
      {
        int days = 0;
        for (int bit = 0; bit < 7; bit++)
          if ((CurrentCalendar.DaysOpen & (1 << bit)) != 0) days++;
        return days;
      }
    }

    public string WeekendingDay
    {
      get { return LocalizationFunctions.GetLocalizedText(mUser != null ? mUser.Language : 1, "Common", "WeekDay." + CurrentCalendar.WeekEndingDay.ToString()); }
    }

    /// <summary>The company's calendar in force today (its last one, or a default), read once.</summary>
    private Calendar CurrentCalendar
    {
      get
      {
        if (mCalendar == null)
        {
          mCalendar = new Calendar();
          if (mCompany.CompanyID != 0 && (mCompany.myDataProvider != null || mUser != null))
          {
            Calendars calendars = new Calendars();
            calendars.myDataProvider = mCompany.myDataProvider ?? mUser.myDataProvider;
            calendars.Load(mCompany.CompanyID);
            foreach (Calendar cal in calendars)
              if (cal.CalendarStart <= DateTime.Today) mCalendar = cal;
          }
        }
        return mCalendar;
      }
    }
  }

  /// <summary>
  /// The rows of a company collection. Companies builds one row per company once a user with a
  /// non-zero UserID is set; a null user empties the list.
  /// </summary>
  class UICompanyList : UIBindingList
  {
    private User mUser;
    private Companies mCompanies;

    public User User
    {
      get { return mUser; }
      set
      {
        mUser = value;
        if (mUser == null) Companies = null;
      }
    }

    public Companies Companies
    {
      get { return mCompanies; }
      set
      {
        mCompanies = value;
        InnerList.Clear();
        if (mCompanies != null && mUser != null && mUser.UserID != 0)
        {
          foreach (Company company in mCompanies)
            InnerList.Add(new UICompanyItem(this, mUser, company));
        }
        OnReset();
      }
    }

    public int Add(UICompanyItem item) { return List.Add(item); }

    public UICompanyItem this[int index]
    {
      get { return (UICompanyItem)List[index]; }
    }

    public int GetIndex(UICompanyItem item) { return List.IndexOf(item); }

    /// <summary>Writes the row's company to the database.</summary>
    public void Save(int index)
    {
      this[index].Company.Save(mUser);
      OnListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, index));
    }

    public void ClearCompanyList() { Clear(); }
  }
}
