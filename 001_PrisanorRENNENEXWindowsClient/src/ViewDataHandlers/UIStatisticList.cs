/*
 * Turns a Statistics collection into grid rows. Each item reads its values live from its
 * Statistic. The period text is localized in the language of the list's user.
 */
using System;
using Prisanor.RENNENEX.Localization;
using Prisanor.RENNENEX.Platform;

namespace Prisanor.RENNENEX.WindowsClient.ViewDataHandlers
{
  /// <summary>One statistic row; the grid binds "Name", "Abbreviation", "Period" and "PostTitle".</summary>
  class UIStatisticItem
  {
    private UIStatisticList mList;
    public UIStatisticItem(UIStatisticList list, Statistic statistic) { mList = list; Statistic = statistic; }
    public Statistic Statistic { get; private set; }
    public string Name { get { return Statistic.Name; } }
    public string Abbreviation { get { return Statistic.Abbreviation; } }
    /// <summary>
    /// Uses language 1 when the list has no user. The text key is "Period." followed by the enum
    /// member's name.
    /// </summary>
    public string Period { get { return LocalizationFunctions.GetLocalizedText(mList.User == null ? 1 : mList.User.Language, "Common", "Period." + Statistic.Period); } }
    /// <summary>
    /// Empty when no post is assigned.
    /// </summary>
    public string PostTitle { get { return Statistic.AssignedPost == null ? "" : Statistic.AssignedPost.Title; } }
  }

  /// <summary>The rows of a statistic collection; setting Statistics builds one row per statistic.</summary>
  class UIStatisticList : UIBindingList
  {
    private Statistics mStatistics;

    public User User { get; set; }

    public Statistics Statistics
    {
      get { return mStatistics; }
      set
      {
        mStatistics = value;
        // Rows are added through InnerList, so no per-item events fire. The single OnReset below
        // refreshes the grid, also when Statistics is set to null.
        InnerList.Clear();
        if (mStatistics != null)
          foreach (Statistic statistic in mStatistics) InnerList.Add(new UIStatisticItem(this, statistic));
        OnReset();
      }
    }

    public UIStatisticItem this[int index] { get { return (UIStatisticItem)List[index]; } }
  }
}
