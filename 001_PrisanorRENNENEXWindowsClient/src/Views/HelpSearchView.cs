namespace Prisanor.RENNENEX.WindowsClient.Views
{
    public class HelpSearchView : ViewControl
    {
        public delegate void PageSelectEvent(string page);
        public event PageSelectEvent onPageSelectEvent;
    }
}
