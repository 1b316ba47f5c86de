using Prisanor.RENNENEX.Platform;

namespace Prisanor.RENNENEX.WindowsClient.Views
{
    public class AdminPostsView : ViewControl
    {
        public Company Company { get; set; }
    }
}
