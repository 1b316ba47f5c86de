/*
 * Draws this control onto a given Graphics surface, choosing DrawGraphNormal or DrawGraph7R by the
 * display type, and shows any exception in a dialog instead of letting it propagate.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Prisanor.RENNENEX.Platform;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.CalendarCombo;
using Janus.Windows.UI.CommandBars;

namespace Prisanor.RENNENEX.WindowsClient
{
    public partial class Graph : UserControl
    {
        public void DrawGraph(Graphics g)
        {
            try
            {
                // Every display type other than Normal goes to DrawGraph7R, and both renderers get
                // the control's current width and height.
                if (graphDisplayType == Statistic.GraphDisplayType.Normal)
                    DrawGraphNormal(g, this.Width, this.Height);
                else
                    DrawGraph7R(g, this.Width, this.Height);

            }
            catch (Exception exc)
            {
                ExceptionDialog(exc);
            }
        }

    }
}
