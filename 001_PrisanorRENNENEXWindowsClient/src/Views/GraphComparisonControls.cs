using System;
using System.Drawing;
using System.Windows.Forms;
using Prisanor.RENNENEX.Platform;

namespace Prisanor.RENNENEX.WindowsClient.Views
{
    public class GraphComparisonControls : UserControl
    {
        public User User { get; set; }
        public Company Company { get; set; }
        public GraphComparisonView GraphComparisonView { get; set; }
        public Statistic.StatPeriodType Period { get; set; }
        public string Office2007ColorScheme { get; set; }
        public Color Office2007CustomColor { get; set; }
    }
}
