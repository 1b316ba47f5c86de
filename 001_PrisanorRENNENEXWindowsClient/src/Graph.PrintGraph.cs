/*
 * Prints the graph into a bounding rectangle, picking one of two drawing routines by the graph's
 * display type.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Prisanor.RENNENEX.WindowsClient
{
    public partial class Graph : UserControl
    {
        public void PrintGraph(Graphics g, RectangleF rectBound)
        {
            // Every display type other than Normal goes to PrintGraph7R.
            if (graphDisplayType == Platform.Statistic.GraphDisplayType.Normal)
                PrintGraphNormal(g, rectBound);
            else
                PrintGraph7R(g, rectBound);
        }
    }
}
