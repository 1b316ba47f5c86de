using System;
using Prisanor.RENNENEX.Platform;

namespace Prisanor.RENNENEX.WindowsClient.ViewDataHandlers
{
  /// <summary>
  /// One entry row: a statistic and its entry. Date and Note are the entry's.
  /// </summary>
  class UIEntryItem
  {
    private Statistic mStatistic;
    private Entry mEntry;

    public UIEntryItem(UIEntryList list, User user, Statistic statistic, Entry entry)
    {
      mStatistic = statistic;
      mEntry = entry;
    }

    public Statistic Statistic { get { return mStatistic; } }
    public Entry Entry { get { return mEntry; } }
    public bool Dirty { get; set; }

    public DateTime Date
    {
      get { return mEntry.Date; }
      set { mEntry.Date = value; }
    }

    public string Note
    {
      get { return mEntry.Note; }
      set { mEntry.Note = value; }
    }
  }

  class UIEntryList : UIBindingList
  {
    public enum EntryFormatType
    {
      ByDate,
      ByDateAndRealtime
    }

    public User User { get; set; }
    public EntryFormatType EntryFormat { get; set; }

    /// <summary>Adds the row; notify raises ListChanged for a bound grid.</summary>
    public int Add(UIEntryItem item, bool notify)
    {
      if (notify) return List.Add(item);
      return InnerList.Add(item);
    }

    public UIEntryItem this[int index]
    {
      get { return (UIEntryItem)List[index]; }
    }

    /// <summary>The first row of the statistic, or null.</summary>
    public UIEntryItem Find(long statisticID)
    {
      foreach (UIEntryItem item in InnerList)
        if (item.Statistic.StatisticID == statisticID) return item;
      return null;
    }
  }
}
