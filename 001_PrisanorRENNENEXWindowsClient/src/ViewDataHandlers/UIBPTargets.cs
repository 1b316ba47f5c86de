/*
 * Holds the targets of one battle plan as a bindable list of UIBPTarget rows, with a BattlePlan's
 * Targets XML string as the stored form. Setting BattlePlan runs ParseBattlePlanXML, which
 * rebuilds every row from a BP root of Target elements and gives each section a localized sort
 * prefix based on where its run of rows appears. Each editing method changes InnerList in place,
 * then calls BuildBattlePlanXML to write the rows back into the plan and ParseBattlePlanXML to
 * reload them, so prefixes, section count and row objects are renewed after the edit. Grids learn
 * of changes only through ListChanged events raised explicitly by these methods, mostly Reset,
 * since adding or removing items raises none by itself.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Xml;
using System.IO;
using Prisanor.RENNENEX.Platform;
using System.Windows.Forms;

namespace Prisanor.RENNENEX.WindowsClient.ViewDataHandlers
{

  /// <summary>
  /// Sections are not stored as objects: a section is any run of adjacent rows whose Section
  /// strings are equal, the first three characters being a prefix and the rest the bare name.
  /// </summary>
  internal class UIBPTargets : CollectionBase, IBindingList 
  {
    #region Fields
    /// <summary>
    /// The plan whose Targets string is parsed and rewritten; BuildBattlePlanXML creates one if
    /// none is set.
    /// </summary>
    private BattlePlan mBattlePlan;
    private XmlDocument xmlTool;

    private DateTime mDateWritten;
    private DateTime mDateCompleted;
    private String mBPName;
    private String mTitle;

    private User mUser;
    /// <summary>
    /// Language id for localized prefixes and error texts; it stays 1 until a User is set, and
    /// setting a null User keeps the last value.
    /// </summary>
    long langID = 1;

    /// <summary>
    /// Count of section runs found by the last parse; InsertSection refuses to add a section once
    /// it reaches 26.
    /// </summary>
    int mNumberOfSections = 0;
    #endregion

    #region IBindingList Members
    event ListChangedEventHandler IBindingList.ListChanged {
      add { onListChanged += value; }
      remove { onListChanged -= value; }
    }
    /// <summary>
    /// Backing delegate for the explicit ListChanged event; it is null while nothing is subscribed,
    /// which OnListChanged checks before invoking.
    /// </summary>
    ListChangedEventHandler onListChanged;
    protected virtual void OnListChanged(ListChangedEventArgs ev) {
      if(onListChanged != null) {
        onListChanged(this, ev);
      }
    }

    ListChangedEventArgs resetEvent = new ListChangedEventArgs(ListChangedType.Reset, -1);

    public UIBPTargets()
    {
      xmlTool = new XmlDocument();
      // With no resolver, LoadXml fetches no external DTD or entity that the Targets string refers
      // to.
      xmlTool.XmlResolver = null;
    }

    bool IBindingList.AllowEdit { get { return true; } }
    bool IBindingList.AllowNew { get { return true; } }
    bool IBindingList.AllowRemove { get { return true; } }
    bool IBindingList.SupportsChangeNotification { get { return true; } }
    bool IBindingList.SupportsSearching { get { return false; } }
    bool IBindingList.SupportsSorting { get { return false; } }

    /// <summary>
    /// The new row has number 0 and empty text and Section; it goes through List.Add, raises no
    /// ListChanged, and reaches the plan's XML only when some edit later calls BuildBattlePlanXML.
    /// </summary>
    object IBindingList.AddNew() {
      UIBPTarget target = new UIBPTarget( this, User, 0, "", "", false, "", "");
      List.Add(target);
      return target;
    }

    bool IBindingList.IsSorted { get { throw new NotSupportedException(); } }
    ListSortDirection IBindingList.SortDirection { get { throw new NotSupportedException(); } }
    PropertyDescriptor IBindingList.SortProperty { get { throw new NotSupportedException(); } }
    void IBindingList.AddIndex(PropertyDescriptor property) { throw new NotSupportedException(); }
    void IBindingList.ApplySort(PropertyDescriptor property, ListSortDirection direction) { throw new NotSupportedException(); }
    int IBindingList.Find(PropertyDescriptor property, object key) { throw new NotSupportedException(); }
    void IBindingList.RemoveIndex(PropertyDescriptor property) { throw new NotSupportedException(); }
    void IBindingList.RemoveSort() { throw new NotSupportedException(); }
    #endregion

    #region Properties
    public BattlePlan BattlePlan
    {
      set
      {
        mBattlePlan = value;
        // The list is cleared before the XML is loaded, so a parse error leaves the new plan
        // assigned and the list empty or holding only the rows read before the bad element.
        ParseBattlePlanXML();
      }
      get
      {
        return mBattlePlan;
      }
    }

    public User User
    {
      set
      {
        mUser = value;
        if (mUser != null) langID = mUser.Language;
      }
      get
      {
        return mUser;
      }
    }

    public String BPName
    {
      set { mBPName = value; }
      get
      {
        return mBPName;
      }
    }

    public String Title
    {
      set { mTitle = value; }
      get
      {
        return mTitle;
      }
    }

    public DateTime DateWritten
    {
      set { mDateWritten = value; }
      get
      {
        return mDateWritten;
      }
    }

    public DateTime DateCompleted
    {
      set { mDateCompleted = value; }
      get
      {
        return mDateCompleted;
      }
    }
    #endregion
    #region Methods
    /// <summary>
    /// Raises ItemChanged for one row only; it neither rebuilds the XML nor reparses.
    /// </summary>
    public void RefreshAt(int index)
    {
      OnListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, index));
    }

    /// <summary>
    /// Compares against the bare name without its prefix and returns the first row of that section
    /// in list order, or null when none matches.
    /// </summary>
    public UIBPTarget FindFirstTargetBySectionName(string sectionName)
    {
      UIBPTarget found = null;
      foreach (UIBPTarget t in this.InnerList)
      {
        // Substring(3) yields the bare name. A Section shorter than three characters, such as the
        // empty one AddNew gives, has no name and is passed over.
        if (t.Section.Length >= 3 && t.Section.Substring(3) == sectionName)
        {
          found = t;
          break;
        }
      }
      return found;
    }
    /// <summary>
    /// Rebuilds the rows from mBattlePlan.Targets, or with no plan resets name, title and date
    /// instead. The rows are new objects, so references taken before a parse no longer point into
    /// the list. No ListChanged is raised here.
    /// </summary>
    public void ParseBattlePlanXML()
    {
      int rootIndex = 0;
      int sectStart = 0;
      // Starting value for the section comparison, so the first Target opens section 1 unless its
      // Section is exactly this string.
      String LastSection = "ZzZzZzZzZzZzZzZzZz9999";

      if (mBattlePlan != null)
      {
        this.Clear();
        BPName = mBattlePlan.Name;
        if (mBattlePlan.ParentPost != null)
          mTitle = mBattlePlan.ParentPost.Title + " [" + mBattlePlan.EndingDate.ToShortDateString() + "]";

        this.xmlTool.LoadXml(mBattlePlan.Targets);
        if (this.xmlTool.ChildNodes.Count <= 0) return;

        // Skips an XML declaration node so the root element is found at index 1.
        if (this.xmlTool.ChildNodes[rootIndex].Name == "xml") rootIndex++;

        if (this.xmlTool.ChildNodes[rootIndex].Name == "BP")
        {
          mNumberOfSections = 0;
          int targetCount = 1;

          foreach (XmlNode n1 in this.xmlTool.ChildNodes[rootIndex].ChildNodes)
          {
            // Every child of BP must be a Target element; any other node, a comment included,
            // throws.
            if (n1.Name != "Target")
              throw new Exception("BP is not properly formatted. Child node \"<Target>\" is missing.");

            if (n1.Attributes.GetNamedItem("Text") == null)
              throw new Exception("BP is not properly formatted. Target attribute \"Text\" is missing.");

            UIBPTarget target = new UIBPTarget();

            // CombinedName uses this list's DateWritten, which parsing does not take from the
            // plan.
            target.CombinedName = BPName + " [" + DateWritten.ToShortDateString() + "]";

            target.Target = n1.Attributes["Text"].Value.ToString();
            if (n1.Attributes.GetNamedItem("Status") == null)
              throw new Exception("BP is not properly formatted. Target attribute \"Status\" is missing.");
            String sts = n1.Attributes.GetNamedItem("Status").Value.ToString();
            // Only the exact text True, as bool.ToString writes it in BuildBattlePlanXML, counts
            // as true; any other value gives false.
            if (sts == "True") target.Status = true;
            else target.Status = false;

            if (n1.Attributes.GetNamedItem("Number") == null)
              throw new Exception("BP is not properly formatted. Target attribute \"Number\" is missing.");
            // int.Parse throws on a Number that is not an integer; the number is kept as written,
            // without renumbering.
            target.TargetNumber = int.Parse(n1.Attributes.GetNamedItem("Number").Value.ToString());
            if (n1.Attributes.GetNamedItem("Section") == null)
              throw new Exception("BP is not properly formatted. Target attribute \"Section\" is missing.");

            string newValue = n1.Attributes.GetNamedItem("Section").Value.ToString();
            // A name that returns after another section counts as a new section with a new prefix.
            // Example: sections A, A, B, A get prefixes from LetterSort.1, LetterSort.1,
            // LetterSort.2, LetterSort.3 and a count of 3.
            if (newValue != LastSection)
            {
              LastSection = newValue;
              sectStart++;
              mNumberOfSections++;
            }
            // The prefix is the localized text for the run number plus a space; the methods that
            // strip it treat the first three characters as the prefix.
            target.Section = Localization.LocalizationFunctions.GetLocalizedText(langID, "Common", "LetterSort." + sectStart.ToString()) + " " + LastSection;
            this.Add(target);
            targetCount++;
          }
        }
        else throw new Exception("Battleplan is not properly formatted. Node \"<BP>\" is missing.");
      }
      else
      {
        // Same reset as ClearBattlePlan, reached when no plan is set.
        mBPName = "";
        mTitle = "";
        mDateWritten = DateTime.Now;
        Clear();
      }
    }

    /// <summary>
    /// Writes the rows in list order as Target elements under a BP root and stores the text in
    /// mBattlePlan.Targets. Only Number, Text, Status and the bare section name are written;
    /// prefixes are rebuilt by the next parse.
    /// </summary>
    public String BuildBattlePlanXML()
    {
      string strXMLBattlePlan = "";
      System.IO.StringWriter sw = new System.IO.StringWriter();
      // Over a StringWriter the declaration carries encoding utf-16, which LoadXml accepts when
      // the string is parsed back.
      System.Xml.XmlTextWriter writer = new System.Xml.XmlTextWriter(sw);

      try
      {
        writer.WriteStartDocument();
        writer.WriteStartElement("BP");

        foreach (UIBPTarget target in this.InnerList)
        {
          writer.WriteStartElement("Target");

          writer.WriteAttributeString("Number", target.TargetNumber.ToString());

          writer.WriteAttributeString("Text", target.Target);
          writer.WriteAttributeString("Status", target.Status.ToString());

          // Strips the three-character prefix; a Section of three characters or fewer is written
          // as an empty name.
          if (target.Section.Length > 3)
            writer.WriteAttributeString("Section", target.Section.Substring(3));
          else
            writer.WriteAttributeString("Section", "");

          writer.WriteEndElement();
        }
        writer.WriteEndElement();
        writer.WriteEndDocument();
        writer.Flush();
        strXMLBattlePlan = sw.ToString();
        if (mBattlePlan == null) mBattlePlan = new BattlePlan();
        mBattlePlan.Targets = strXMLBattlePlan;
      }
      catch (Exception e)
      {
        throw e;
      }
      finally
      {
        // Closing in finally releases the writer and buffer even when writing throws.
        writer.Close();
        sw.Dispose(); 
      }
      return strXMLBattlePlan;
    }

    /// <summary>
    /// Finds the row with the same number and Section (position 0 if none matches), shifts it and
    /// every later row down one place, adds one to the numbers of shifted rows in that section, and
    /// puts a blank row with its old number in its place. Example: section rows 1, 2, 3 and insert
    /// above 2 give 1, new 2, 3, 4.
    /// </summary>
    public int InsertTargetAbove(UIBPTarget AboveThisTarget)
    {
      //inserts a target above the selected target and inherits data of cell above
      int num = AboveThisTarget.TargetNumber, i;
      string section = AboveThisTarget.Section;
      int index = 0;
      for (i = 0; i < this.InnerList.Count; i++)
      {
        if ( (this[i].TargetNumber == AboveThisTarget.TargetNumber) && (this[i].Section == AboveThisTarget.Section) )
        {
          index = i;
          break;
        }
      }

      // Appending a second reference to the last row grows the list by one so the loop below can
      // shift from the end without losing an item.
      this.InnerList.Add(this[Count - 1]);
      for (i = InnerList.Count - 1; i > index; i--)
      {
        // Each row lands at i once and is renumbered then, so no row gains more than one.
        this.InnerList[i] = this.InnerList[i - 1];
        if (this[i].Section == section)
        {
          this[i].TargetNumber = this[i].TargetNumber + 1;
        }
      } 
      UIBPTarget target = new UIBPTarget(this, mUser, num, "", this[index].Section, false, this[index].BPName, this[index].CombinedName);
      this.InnerList[index] = target;

      // Build then Parse turns the edited rows into the stored XML and back, renewing prefixes and
      // replacing every row object.
      this.BuildBattlePlanXML();
      this.ParseBattlePlanXML();
      this.OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));

      // The returned index is the blank row's position; the object now there is a freshly parsed
      // one, not the target built above.
      return index;
    }

    /// <summary>
    /// Like InsertTargetAbove, but the blank row goes right after the matched row with its number
    /// plus one, and only later rows shift. Example: rows 1, 2, 3 and insert below 2 give 1, 2, new
    /// 3, 4. When the match is the last row, index equals the old count and the blank row replaces
    /// the appended copy.
    /// </summary>
    public int InsertTargetBelow(UIBPTarget BelowThisTarget)
    {
      //inserts a target belowthe selected target and inherits data of cell above
      int num = BelowThisTarget.TargetNumber, i;
      string section = BelowThisTarget.Section;
      int index = 0;
      for (i = 0; i < this.InnerList.Count; i++)
      {
        if ((this[i].TargetNumber == BelowThisTarget.TargetNumber) && (this[i].Section == BelowThisTarget.Section))
        {
          index = i+1;
          break;
        }
      }

      this.InnerList.Add(this[Count - 1]);
      for (i = InnerList.Count - 1; i > index; i--)
      {
        this.InnerList[i] = this.InnerList[i - 1];
        if (this[i].Section == section)
        {
          this[i].TargetNumber = this[i].TargetNumber + 1;
        }
      } 
      UIBPTarget target = new UIBPTarget(this, mUser, num+1, "", section, false, this[index].BPName, this[index].CombinedName);
      this.InnerList[index] = target;

      this.BuildBattlePlanXML();
      this.ParseBattlePlanXML();
      this.OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));

      return index;
    }
    /// <summary>
    /// Adds a section holding one blank row after the run whose full Section string equals
    /// BelowThisSection, or at the end if no row has it, and returns the new row's position.
    /// </summary>
    public int InsertSection(string BelowThisSection)
    {
      String errorMsg;
      // add one blank target below the selected section
      if (mNumberOfSections >= 26)
      {
        errorMsg = Localization.LocalizationFunctions.GetLocalizedText(langID, "Error", "MaxBPSectionsReached");
        throw new Exception(errorMsg);
      }

      int tryNumber = 1;

      String trySection = Localization.LocalizationFunctions.GetLocalizedText(langID, "BattlePlans", "NewSection");
      String newSection = trySection;
      bool theSectionExists;
      // Makes the name unique among bare names by appending 1, 2 and so on: if the localized name
      // and name1 both exist, name2 is used. With no sections the check is skipped.
      if (mNumberOfSections > 0)
      {
        while (true)
        {
          theSectionExists = false;
          foreach (UIBPTarget t in this.InnerList)
          {
            if (t.Section.Length > 3 && t.Section.Substring(3) == newSection)
            {
              newSection = trySection + tryNumber.ToString();
              tryNumber++;
              theSectionExists = true;
              break;
            }
          }
          if (!theSectionExists)
          {
            break;
          }
        }
      }
      int i = 0;
      bool sectionFound = false;

      // i ends at the first row after the matching run, or at Count if the run reaches the end or
      // no row matches.
      for (i = 0; i < InnerList.Count ; i++)
      {
        if (this[i].Section == BelowThisSection) 
        {
          sectionFound = true;
        }
        else if (sectionFound) //already in the section we are looking for and now at a new section
        {
          break; 
        }
      }

      // The prefix number is one past the current count; the parse after BuildBattlePlanXML
      // replaces it with the run's real position.
      UIBPTarget target = new UIBPTarget(this, mUser, 1, "", Localization.LocalizationFunctions.GetLocalizedText( langID, "Common", "LetterSort."+ ( mNumberOfSections + 1).ToString()) + " " + newSection, false, mBPName, mBPName + " [" + mDateWritten.ToShortDateString() + "]");
      if (i >= InnerList.Count)
      {
        this.Add(target);
      }
      else
      {
        // The placeholder only grows the list; the shift overwrites it.
        this.Add(new UIBPTarget()); 
        for (int j = this.InnerList.Count-1; j > i ; j--)
        {
          this.InnerList[j] = this[j-1];
        }
        this.InnerList[i] = target; 
      }
      mNumberOfSections++; 

      this.BuildBattlePlanXML();
      this.ParseBattlePlanXML();
      this.OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
      return i;
    }

    /// <summary>
    /// Same steps as the other overload, but the name tested for uniqueness is the caller's
    /// NewSectionName, which may gain a number suffix.
    /// </summary>
    public int InsertSection(string BelowThisSection, string NewSectionName)
    {
      String errorMsg;
      // add one blank target below the selected section
      if (mNumberOfSections >= 26)
      {
        errorMsg = Localization.LocalizationFunctions.GetLocalizedText(langID, "Error", "MaxBPSectionsReached");
        throw new Exception(errorMsg);
      }

      int tryNumber = 1;

      String trySection = NewSectionName;
      String newSection = trySection;
      bool theSectionExists;
      if (mNumberOfSections > 0)
      {
        while (true)
        {
          theSectionExists = false;
          foreach (UIBPTarget t in this.InnerList)
          {
            if (t.Section.Length > 3 && t.Section.Substring(3) == newSection)
            {
              newSection = trySection + tryNumber.ToString();
              tryNumber++;
              theSectionExists = true;
              break;
            }
          }
          if (!theSectionExists)
          {
            break;
          }
        }
      }
      int i = 0;
      bool sectionFound = false;

      for (i = 0; i < InnerList.Count; i++)
      {
        if (this[i].Section == BelowThisSection)
        {
          sectionFound = true;
        }
        else if (sectionFound) //already in the section we are looking for and now at a new section
        {
          break;
        }
      }

      UIBPTarget target = new UIBPTarget(this, mUser, 1, "", Localization.LocalizationFunctions.GetLocalizedText(langID, "Common", "LetterSort." + (mNumberOfSections + 1).ToString()) + " " + newSection, false, mBPName, mBPName + " [" + mDateWritten.ToShortDateString() + "]");
      if (i >= InnerList.Count)
      {
        this.Add(target);
      }
      else
      {
        this.Add(new UIBPTarget());
        for (int j = this.InnerList.Count-1; j > i; j--)
        {
          this.InnerList[j] = this[j-1];
        }
        this.InnerList[i] = target;
      }
      mNumberOfSections++;

      this.BuildBattlePlanXML();
      this.ParseBattlePlanXML();
      this.OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
      return i;
    }

    /// <summary>
    /// Finds the row with the same number and Section (position 0 if none matches), shifts later
    /// rows up one place, lowering the numbers of those in the same section, and drops the
    /// duplicate left at the end. Example: rows 1, 2, 3 and delete 2 give 1, 2. Raises no
    /// ListChanged; RefreshListInGrid can send the Reset.
    /// </summary>
    public void DeleteTarget(UIBPTarget theTarget)
    {
      int num = theTarget.TargetNumber, i;
      string section = theTarget.Section;
      int index = 0;
      for (i = 0; i < this.InnerList.Count; i++)
      {
        if ((this[i].TargetNumber == theTarget.TargetNumber) && (this[i].Section == theTarget.Section))
        {
          index = i;
          break;
        }
      }

      for (i = index; i < this.InnerList.Count - 1; i++)
      {
        this.InnerList[i] = this.InnerList[i + 1];
        if (this[i].Section == section)
        {
          this[i].TargetNumber = this[i].TargetNumber - 1;
        }
      }
      this.InnerList.RemoveAt(Count - 1);
      this.BuildBattlePlanXML();
      this.ParseBattlePlanXML();
    }

    /// <summary>
    /// Removes the first run of rows whose full Section equals SectionName. Example: A at 0-1, B at
    /// 2-4, C at 5; deleting B removes 3 rows from 2, deleting C removes from 5 to the end. Later
    /// sections get new prefixes on the parse; no ListChanged is raised.
    /// </summary>
    public void DeleteSection(string SectionName)
    {
      int i;
      // With no target in the section, index stays at the end of the list and nothing is removed.
      int index = InnerList.Count;
      int endIndex = -1;

      for (i = 0; i < InnerList.Count; i++)
      {
        if (this[i].Section == SectionName)
        {
          index = i;
          break;
        }
      }
      // Continues from the run's start to find the first row past it; endIndex stays -1 when the
      // run reaches the end.
      for (; i < InnerList.Count; i++)
      {
        if (this[i].Section != SectionName)
        {
          endIndex = i;
          break;
        }
      }

      if (endIndex < 0)
      {
        InnerList.RemoveRange(index, InnerList.Count - index);
      }
      else
      {
        InnerList.RemoveRange(index, endIndex - index);
      }

      this.BuildBattlePlanXML();
      this.ParseBattlePlanXML(); 
    }

    /// <summary>
    /// Renames every row whose bare section name matches, across all runs, then rebuilds the XML
    /// and rows and sends Reset.
    /// </summary>
    public void ChangeSectionName(string OldSectionName, string NewSectionName)
    {
      string sectionPrefix;

      foreach (UIBPTarget t in this.InnerList)
      {
        // Keeps each target's three-character prefix and swaps only the name. If the new name
        // equals a neighbouring section's, the parse joins them into one section. A Section
        // shorter than the prefix, such as the empty one AddNew gives, is left as it is.
        if (t.Section.Length >= 3 && t.Section.Substring(3) == OldSectionName)
        {
          sectionPrefix = t.Section.Substring(0,3);
          t.Section = sectionPrefix + NewSectionName;
        }
      }

      this.BuildBattlePlanXML();
      this.ParseBattlePlanXML();
      this.OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
    }

    /// <summary>
    /// Moves a row up one place within its section, or, when the row above belongs to another
    /// section, keeps its position and moves it into that section as its last row; a row alone in
    /// its section thereby ends that section. Numbers are then redone per run.
    /// </summary>
    public void MoveTargetUp(UIBPTarget theTarget)
    {
      int i = 0, index = 0;
      i = 0;
      // The search stops before the last row, so if no earlier row matches, i rests at the last
      // index and that row is the one acted on.
      for (; i < InnerList.Count - 1; i++)
      {
        if ((this[i].Section == theTarget.Section) && (this[i].TargetNumber == theTarget.TargetNumber))
        {
          index = i;
          break;
        }
      }
      if (i > 0)  // if it is the first in the list, do nothing
      {
        if (this[i].Section != this[i-1].Section)
        {
          this[i].Section = this[i-1].Section; 
        }
        else
        {
          UIBPTarget tmp = this[i];
          InnerList[i] = InnerList[i-1];
          InnerList[i - 1] = tmp;
        }
      }

      // Renumbers before writing so the XML holds 1, 2, 3 within each run after the swap or
      // section change.
      ReorderTargetNumbers();

      this.BuildBattlePlanXML();
      this.ParseBattlePlanXML();
      this.OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
    }

    /// <summary>
    /// Mirror of MoveTargetUp: a row moves down within its section, or at a section boundary joins
    /// the next section as its first row. The last row stays where it is.
    /// </summary>
    public void MoveTargetDown(UIBPTarget theTarget)
    {
      int i = 0, index = 0;
      i = 0;
      for (; i < InnerList.Count - 1; i++)
      {
        if ((this[i].Section == theTarget.Section) && (this[i].TargetNumber == theTarget.TargetNumber))
        {
          index = i;
          break;
        }
      }
      if (i < InnerList.Count-1 )  // if it is the last in the list, do nothing
      {
        if (this[i].Section != this[i+1].Section)
        {
          this[i].Section = this[i+1].Section; 
        }
        else
        {
          UIBPTarget tmp = this[i];
          InnerList[i] = InnerList[i+1];
          InnerList[i + 1] = tmp;
        }
      }

      ReorderTargetNumbers();

      this.BuildBattlePlanXML();
      this.ParseBattlePlanXML();
      this.OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
    }

    /// <summary>
    /// Moves the first run of SectionName to before the run just above it. Example: A at 0-1, B at
    /// 2-4; moving B up gives B, B, B, A, A. If the section is first or absent, only the renumber,
    /// rebuild and Reset in finally take place.
    /// </summary>
    public void MoveSectionUp(String SectionName)
    {
      int i = 0, index = 0, sectionIndex = -1, insertIndex = 0;
      String sectionAbove = "";
      try
      {
        i = 0;
        for (; i < InnerList.Count; i++)
        {
          if (this[i].Section == SectionName)
          {
            index = i;
            break;
          }
        }
        for (; i < InnerList.Count; i++)
        {
          if (this[i].Section != SectionName)
          {
            // sectionIndex marks the last row of the run; it becomes Count-1 when the run reaches
            // the end.
            sectionIndex = i - 1;
            break;
          }
        }
        if (sectionIndex < 0) sectionIndex = this.InnerList.Count - 1;

        if (index > 0)  // if it is the first section, do nothing
        {
          sectionAbove = this[index - 1].Section;
          // Walks back over the section above to find its start, which is where the moved run
          // goes.
          for (i = index-1; i >=0; i--)
          {
            if (this[i].Section != sectionAbove)
            {
              break;
            }
          }
          if (i < 0) insertIndex = 0;
          else insertIndex = i + 1;
          // The run is copied into a temporary collection before RemoveRange, since the removal
          // shifts the indices it was read from.
          UIBPTargets tempSection = new UIBPTargets();
          for(i = index; i <= sectionIndex; i++ )
          {
            tempSection.Add(this[i]);
          }
          InnerList.RemoveRange(index, sectionIndex - index + 1);
          InnerList.InsertRange(insertIndex, tempSection);
        }
      }
      catch (Exception e)
      {
        throw e;
      }
      finally
      {
        // Renumbering, rebuild and Reset run even when the move throws, before the exception
        // propagates.
        ReorderTargetNumbers();

        this.BuildBattlePlanXML();
        this.ParseBattlePlanXML();
        this.OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
      }
    }

    /// <summary>
    /// Moves the first run of SectionName to after the run just below it. Example: A at 0-1, B at
    /// 2-4, C at 5; moving A down gives B, B, B, A, A, C. A last or absent section is not moved.
    /// </summary>
    public void MoveSectionDown(String SectionName)
    {
      int i = 0, index = 0, sectionIndex = -1, insertIndex = 0;
      String sectionBelow = "";
      try
      {
        i = 0;
        for (; i < InnerList.Count; i++)
        {
          if (this[i].Section == SectionName)
          {
            index = i;
            break;
          }
        }
        for (; i < InnerList.Count; i++)
        {
          if (this[i].Section != SectionName)
          {
            sectionIndex = i - 1;
            break;
          }
        }
        if (sectionIndex < 0) sectionIndex = this.InnerList.Count - 1;

        if (sectionIndex < InnerList.Count - 1)  // if it is the last section, do nothing
        {
          sectionBelow = this[sectionIndex + 1].Section;

          UIBPTargets tempSection = new UIBPTargets();
          for (i = index; i <= sectionIndex; i++)
          {
            tempSection.Add(this[i]);
          }
          InnerList.RemoveRange(index, sectionIndex - index + 1);
          // After removal the section below starts at index; the scan finds its end, which is
          // where the run is put back.
          for (i = index; i < InnerList.Count; i++)
          {
            if (this[i].Section != sectionBelow)
            {
              break;
            }
          }
          insertIndex = i;
          if (insertIndex >= InnerList.Count) InnerList.AddRange(tempSection);
          else InnerList.InsertRange(insertIndex, tempSection); 
        }
      }
      catch (Exception e)
      {
        throw e;
      }
      finally
      {
        ReorderTargetNumbers();

        this.BuildBattlePlanXML();
        this.ParseBattlePlanXML();
        this.OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
      }
    }

    /// <summary>
    /// Numbers rows 1, 2, 3 within each run of equal full Section strings. Example: A, A, B, A get
    /// 1, 2, 1, 1.
    /// </summary>
    public void ReorderTargetNumbers()
    {
      string lastSection = "";
      int lastNumber = 0, i; 

        lastNumber = 1;
        i = 0;
        for (; i < InnerList.Count; i++)
        {
          if (this[i].Section != lastSection)
          {
            lastSection = this[i].Section;
            lastNumber = 1;
          }
          else
          {
            lastNumber++;
          }
          this[i].TargetNumber = lastNumber;
        }
    }
    /// <summary>
    /// Goes through List, so CollectionBase's OnValidate rejects null; the InnerList calls
    /// elsewhere skip that check. No ListChanged is raised.
    /// </summary>
    public void Add(UIBPTarget target)
    {
      List.Add(target);
    }

    /// <summary>
    /// Sends Reset so bound grids reload every row, for edits that raise no event of their own.
    /// </summary>
    public void RefreshListInGrid()
    {
      this.OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));

    }
    #endregion

    /// <summary>
    /// Casts the stored object; an index outside the list throws ArgumentOutOfRangeException.
    /// </summary>
    public UIBPTarget this[int index]
    {
      get
      {
        return (UIBPTarget)List[index];
      }
    }

    /// <summary>
    /// Returns the first row whose Target text equals paramTarget ignoring case, or null.
    /// </summary>
    public UIBPTarget this[string paramTarget]
    {
      get
      {
        foreach (UIBPTarget target in List)
        {
          if (String.Compare(target.Target, paramTarget, true) == 0)
          {
            return target;
          }
        }
        return null;
      }
    }

    /// <summary>
    /// Like ParseBattlePlanXML with no plan, but also drops the plan reference, so a later
    /// BuildBattlePlanXML creates a new BattlePlan.
    /// </summary>
    public void ClearBattlePlan()
    {
      mBPName = "";
      mTitle = "";
      mDateWritten = DateTime.Now;
      this.mBattlePlan = null;
      Clear();
    }
  }
  
}
