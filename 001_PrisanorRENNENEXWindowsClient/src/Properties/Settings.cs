namespace Prisanor.RENNENEX.WindowsClient.Properties
{
	/// <summary>
	/// The name Properties.Settings (used by PasswordStrength) for the client's settings.
	/// </summary>
	internal sealed class Settings : Helpers.Settings
	{
	}
}
