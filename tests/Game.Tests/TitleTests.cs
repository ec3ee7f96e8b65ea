using Xunit;

public class TitleTests
{
	[Fact]
	public void TheTitleScreenAppearsAfterTheLogo()
	{
		string output = GameRun.Start("wait 5\nshow UI/TitleSceneUIManager\n");
		Assert.Contains("Scene loaded: TitleScene", output);
		Assert.Contains("GameVersionLabel label=\"1.00.08\"", output);
	}
}
