using Prisanor.RENNENEX.Platform;

namespace Prisanor.RENNENEX.WindowsClient.Views
{
    public class GraphsView : ViewControl
    {
        public string DefaultFileName { get; set; }
        public int NumPeriods { get; set; }
        public Statistic.StatPeriodType Period { get; set; }
        public Statistics Statistics { get; set; }
    }
}
