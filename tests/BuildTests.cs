using Xunit;

public class BuildTests
{
	[Fact]
	public void ClientAssemblyLoads()
	{
		Assert.Equal("Prisanor.RENNENEX.WindowsClient", typeof(Prisanor.RENNENEX.WindowsClient.Program).Assembly.GetName().Name);
	}
}
