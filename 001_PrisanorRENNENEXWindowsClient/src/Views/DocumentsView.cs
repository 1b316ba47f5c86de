using Prisanor.RENNENEX.Platform;

namespace Prisanor.RENNENEX.WindowsClient.Views
{
    public class DocumentsView : ViewControl
    {
        public Post Post { get; set; }
    }
}
