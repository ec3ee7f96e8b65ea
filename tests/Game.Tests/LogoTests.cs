using Xunit;

public class LogoTests
{
	[Fact]
	public void TheLogoLeadsToTheTitle()
	{
		string output = GameRun.Start("wait 3\n");
		Assert.Contains("Scene loaded: LogoScene", output);
		Assert.Contains("Application.LoadLevel(\"TitleScene\")", output);
	}
}
