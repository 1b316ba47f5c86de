namespace Prisanor.RENNENEX.WindowsClient.Views
{
    public class ChangesLogView : ViewControl
    {
    }
}
