/*
 * Declares a private three-value enum inside the partial wizard form.
 */
using System.Windows.Forms;
using Janus.Windows.GridEX;
namespace Prisanor.RENNENEX.WindowsClient.Dialogs
{
    public partial class frmConditionWizard : Form
    {
        private enum SpellCheckMode
        {
            Name = 0,
            /// <summary>
            /// Values continue implicitly from Name's 0: Information is 1, Steps is 2.
            /// </summary>
            Information,
            Steps
        }
    }
}
