using Prisanor.RENNENEX.Platform;

namespace Prisanor.RENNENEX.WindowsClient.Views
{
    public class AdminGroupsView : ViewControl
    {
        public Company Company { get; set; }
    }
}
