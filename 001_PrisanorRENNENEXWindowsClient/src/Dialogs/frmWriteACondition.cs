using System.Windows.Forms;
using NHunspell;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Prisanor.RENNENEX.Common;
using Prisanor.RENNENEX.DataAccess.DataSources;
using Prisanor.RENNENEX.DataAccess;
using Prisanor.RENNENEX.DataAccess.DataSources.Reporting;
using Prisanor.RENNENEX.Common.Entities;
using Janus.Windows.UI.Dock;
using Prisanor.RENNENEX.DataAccess.OfflineImport.Offline;
using Prisanor.RENNENEX.DataAccess.OfflineImport.Import;
using Prisanor.RENNENEX.WindowsClient.Utilities;

namespace Prisanor.RENNENEX.WindowsClient.Dialogs
{
    public partial class frmWriteACondition : Form
    {
        #region Enums
        /// <summary>
        /// Selects which kind of condition the dialog writes. Values are explicit, so existing
        /// members must keep their numbers if the values are stored or compared as integers.
        /// </summary>
        public enum WriteAConditionMode
        {
            /// <summary>
            /// Zero is the default for an unset field, so None marks that no kind has been chosen.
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
