namespace Prisanor.RENNENEX.WindowsClient.Views
{
    public class AdminUsersView : ViewControl
    {
    }
}
