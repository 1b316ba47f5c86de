using Prisanor.RENNENEX.Platform;

namespace Prisanor.RENNENEX.WindowsClient.Views
{
    public class BattlePlanView : ViewControl
    {
        public Company Company { get; set; }
        public Employee Employee { get; set; }
        public Post Post { get; set; }
    }
}
