namespace Prisanor.RENNENEX.WindowsClient.Views
{
    public class ReportsView : ViewControl
    {
        public string DefaultFileName { get; set; }
    }
}
