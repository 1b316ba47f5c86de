using Prisanor.RENNENEX.Platform;

namespace Prisanor.RENNENEX.WindowsClient.Views
{
    public class AdminEmployeesView : ViewControl
    {
        public Company Company { get; set; }
    }
}
