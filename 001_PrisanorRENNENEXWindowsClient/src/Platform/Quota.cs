namespace Prisanor.RENNENEX.Platform
{
	/// <summary>A target value for a statistic's graph.</summary>
	public class Quota
	{
		public decimal Value { get; set; }
	}
}
