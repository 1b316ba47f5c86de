using System;
using Prisanor.RENNENEX.Platform;

namespace Prisanor.RENNENEX.WindowsClient.ViewDataHandlers
{
  /// <summary>
  /// The step rows of one condition write-up.
  /// </summary>
  class UIConditionSteps : UIBindingList
  {
    public User User { get; set; }
    public ConditionWriteup Writeup { get; set; }
  }
}
