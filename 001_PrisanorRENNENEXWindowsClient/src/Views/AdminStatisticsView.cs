using Prisanor.RENNENEX.Platform;

namespace Prisanor.RENNENEX.WindowsClient.Views
{
    public class AdminStatisticsView : ViewControl
    {
        public Company Company { get; set; }
    }
}
