namespace Prisanor.RENNENEX.WindowsClient.Views
{
    public class HelpGlossaryView : ViewControl
    {
    }
}
