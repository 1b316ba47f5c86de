/*
 * Defines, as a nested enum, the modes a partial Windows Forms dialog can take; this part of the
 * class holds nothing else.
 */
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Prisanor.RENNENEX.Common;
using Prisanor.RENNENEX.DataAccess;
using Janus.Windows.UI.Dock;

namespace Prisanor.RENNENEX.WindowsClient.Dialogs
{
    public partial class frmWriteACondition : Form
    {
        #region Enums
        public enum WriteAConditionMode
        {
            /// <summary>
            /// Zero is the enum's default, so an unassigned field of this type reads as None.
            /// </summary>
            None = 0,
            Condition = 1,
            PowerCondition = 2,
            SeniorDanger = 3,
            PowerChange = 4,
            PowerChangeViolationRepair = 5,
            AffluenceAttainment = 6
        }
        #endregion
    }
}
