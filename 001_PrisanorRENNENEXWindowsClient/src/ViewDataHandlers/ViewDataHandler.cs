/*
 * Holds only a settable handler name.
 */
namespace Prisanor.RENNENEX.WindowsClient.ViewDataHandlers
{
	public class ViewDataHandler
	{
		public string ViewDataHandlerName { get; set; }
	}
}
