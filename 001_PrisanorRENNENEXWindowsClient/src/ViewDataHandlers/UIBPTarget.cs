/*
 * Holds one row of a battle-plan target: its number, text, section, status, plan name and combined
 * name.
 */
using System;
using Prisanor.RENNENEX.Platform;

namespace Prisanor.RENNENEX.WindowsClient.ViewDataHandlers
{
  /// <summary>
  /// One battle-plan target row. Section holds the letter prefix and the section name.
  /// </summary>
  class UIBPTarget
  {
    private string mBPName = "";

    public UIBPTarget()
    {
    }

    /// <summary>
    /// Copies the given values. The targets and user arguments are not stored.
    /// </summary>
    public UIBPTarget(UIBPTargets targets, User user, int number, string target, string section, bool status, string bpName, string combinedName)
    {
      TargetNumber = number;
      Target = target;
      Section = section;
      Status = status;
      mBPName = bpName;
      CombinedName = combinedName;
    }

    public int TargetNumber { get; set; }
    public string Target { get; set; } = "";
    public string Section { get; set; } = "";
    public bool Status { get; set; }
    public string CombinedName { get; set; } = "";
    /// <summary>
    /// Read-only, set only by the constructor. The parameterless constructor leaves it "".
    /// </summary>
    public string BPName { get { return mBPName; } }
  }
}
