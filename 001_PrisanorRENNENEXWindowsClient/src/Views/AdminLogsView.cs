namespace Prisanor.RENNENEX.WindowsClient.Views
{
    public class AdminLogsView : ViewControl
    {
    }
}
