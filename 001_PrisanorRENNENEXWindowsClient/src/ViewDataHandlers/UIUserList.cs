/*
 * Builds grid rows for all users of the list user's account. Active users come first, then
 * inactive ones, each marked by IsActive. ActiveCount gives where the inactive rows start.
 */
using System;
using Prisanor.RENNENEX.Common;
using Prisanor.RENNENEX.Platform;

namespace Prisanor.RENNENEX.WindowsClient.ViewDataHandlers
{
  /// <summary>One user row; the grid binds "UserName" and "IsActive".</summary>
  class UIUserItem
  {
    public UIUserItem(User user, bool isActive) { User = user; IsActive = isActive; }
    public User User { get; private set; }
    public string UserName { get { return User.UserName; } }
    public bool IsActive { get; private set; }
  }

  /// <summary>The rows of the users of the signed-in user's account, active ones first.</summary>
  class UIUserList : UIBindingList
  {
    public User User { get; set; }

    public int ActiveCount { get; private set; }

    public void Load()
    {
      InnerList.Clear();
      Users users = new Users();
      // User must be set before Load. It supplies the account ID and the provider.
      users.GetByAccountID(User, User.AccountID, ProjectConstants.ShowFilterType.ShowActiveOnly);
      foreach (User user in users) InnerList.Add(new UIUserItem(user, true));
      // For 3 active and 2 inactive users, rows 0 to 2 are active, rows 3 and 4 inactive, and
      // ActiveCount is 3.
      ActiveCount = InnerList.Count;
      // GetByAccountID clears the collection first, so reusing it does not repeat the active
      // users.
      users.GetByAccountID(User, User.AccountID, ProjectConstants.ShowFilterType.ShowInactiveOnly);
      foreach (User user in users) InnerList.Add(new UIUserItem(user, false));
      OnReset();
    }

    public UIUserItem this[int index] { get { return (UIUserItem)List[index]; } }
  }
}
