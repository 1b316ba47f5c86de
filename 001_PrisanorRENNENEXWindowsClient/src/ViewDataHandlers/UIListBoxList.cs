using System;
using Prisanor.RENNENEX.Platform;

namespace Prisanor.RENNENEX.WindowsClient.ViewDataHandlers
{
  /// <summary>
  /// One list row: Text, an optional Category and second column, the object it stands for and,
  /// for tree lists, the Text of its parent row.
  /// </summary>
  class UIListBoxItem
  {
    public UIListBoxItem(UIListBoxList list, User user, string text, string category, string column2Text, string parentText)
    {
      Text = text;
      Category = category;
      Column2Text = column2Text;
      ParentText = parentText;
    }

    public UIListBoxItem(UIListBoxList list, User user, string text, object obj, bool isChecked)
      : this(list, user, text, "", "", "")
    {
      Object = obj;
    }

    public UIListBoxItem(UIListBoxList list, User user, string text, string category, string column2Text, object obj, bool isChecked)
      : this(list, user, text, category, column2Text, "")
    {
      Object = obj;
    }

    public string Text { get; set; }
    public string Category { get; set; }
    public string Column2Text { get; set; }
    public string ParentText { get; set; }
    public object Object { get; set; }
  }

  class UIListBoxList : UIBindingList
  {
    public User User { get; set; }

    public int Add(UIListBoxItem item) { return List.Add(item); }

    public UIListBoxItem this[int index]
    {
      get { return (UIListBoxItem)List[index]; }
    }

    public void ClearList() { Clear(); }
  }
}
