using Prisanor.RENNENEX.Platform;

namespace Prisanor.RENNENEX.WindowsClient.Views
{
    public class ConditionsView : ViewControl
    {
        public Company Company { get; set; }
        public Posts Posts { get; set; }
        public Statistics Statistics { get; set; }
    }
}
