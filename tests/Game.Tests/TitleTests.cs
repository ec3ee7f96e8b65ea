/*
 * Boots without a server and checks the logo scene leads to the title showing its version.
 */
using Xunit;

public class TitleTests
{
	[Fact]
	public void TheLogoLeadsToTheTitleWhichShowsItsVersion()
	{
		string output = GameRun.Start("wait 5\nshow UI/TitleSceneUIManager\n");
		Assert.Contains("Scene loaded: LogoScene", output);
		Assert.Contains("Scene loaded: TitleScene", output);
		Assert.Contains("GameVersionLabel label=\"1.00.08\"", output);
	}
}
