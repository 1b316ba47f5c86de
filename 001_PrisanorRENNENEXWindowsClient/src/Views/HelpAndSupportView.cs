namespace Prisanor.RENNENEX.WindowsClient.Views
{
    public class HelpAndSupportView : ViewControl
    {
        public delegate void PageChangeEvent(string page);
        public event PageChangeEvent onPageChangeEvent;
    }
}
