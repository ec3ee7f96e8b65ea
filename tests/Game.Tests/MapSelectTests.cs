/*
 * Drives the map select screen end to end. Each test starts its own GameServerProcess, runs the
 * game from the title to the map screen as a new user, then feeds scripted click, wait, key and
 * show commands and checks what was printed. The step constants build on each other: Ready starts
 * with StageOne, PowerUp with Ready, and Credits with Settings. Most tests split the output at ">
 * show", so index 1 is the text from the first show up to the second, index 2 the next, and index
 * 0 everything before the first show.
 */
using System.IO;
using Xunit;

public class MapSelectTests
{
	const string StageOne = "click UI/MapSelectMainUIPanel/Map1/Stage1\nwait 1\n";
	const string Ready = StageOne + "click UI/StageInfoUIPanel/StageInfoPopUpContainer/GameReadyButton\nwait 1\n";
	const string PowerUp = Ready + "click UI/StageInfoUIPanel/ItemInfoPopUpContainer/PowerUpItem\nwait 1\n";
	const string Settings = "click UI/MapSelectMainUIPanel/SettingButton\nwait 1\n";
	const string Credits = Settings + "click UI/SettingUIPanel/SettingUIContainer/CreditsButton\nwait 1\n";

	// Runs from the start to the map screen of a new user, then the commands; returns what the game printed.
	static string Map(string commands, string prefs = null)
	{
		// The server is disposed, and its process killed, only after GameRun.Start returns, so the
		// whole run talks to a live server; each call gets a new server and, unless prefs is
		// passed, a new prefs file.
		using (GameServerProcess server = new GameServerProcess())
			return GameRun.Start(GameRun.ToMapSelect + commands, server, prefs);
	}

	[Fact]
	public void TheArrowsBrowseTheMapsAndLockedMapsStayHidden()
	{
		// shows[1] is the panel after one RightArrow press: the second map's stages and LeftArrow
		// are listed, RightArrow is gone, and Map3 must not appear for a new user.
		string[] shows = Map("click UI/MapSelectMainUIPanel/RightArrow\nwait 1\nshow UI/MapSelectMainUIPanel\n").Split("> show");
		Assert.Contains("Map2", shows[1]);
		Assert.Contains("Stage20", shows[1]);
		Assert.Contains("LeftArrow", shows[1]);
		Assert.DoesNotContain("RightArrow", shows[1]);
		Assert.DoesNotContain("Map3", shows[1]);
	}

	[Fact]
	public void AnUnlockedStageOpensItsInfoALockedStageDoesNothing()
	{
		// Stage2 is clicked first, while it is locked, so shows[1] must lack the popup container;
		// StageOne then opens it, and shows[2] holds its title and mission text.
		string[] shows = Map("click UI/MapSelectMainUIPanel/Map1/Stage2\nwait 1\nshow UI/StageInfoUIPanel\n" + StageOne + "show UI/StageInfoUIPanel\n").Split("> show");
		Assert.DoesNotContain("StageInfoPopUpContainer", shows[1]);
		Assert.Contains("Title label=\"Stage 1\"", shows[2]);
		Assert.Contains("MissionInfo label=\"Please complete the stage.\"", shows[2]);
	}

	[Fact]
	public void ReadyShowsTheItemInfo()
	{
		string output = Map(Ready + "show UI/StageInfoUIPanel/ItemInfoPopUpContainer/BulletWeapon\n");
		Assert.Contains("Count label=\"10\"", output);
		Assert.Contains("MaxCount label=\"[753416]/[-]30\"", output);
	}

	[Fact]
	public void BuyingABuffWithCoinsSelectsItAndATapTogglesIt()
	{
		// shows[1] is the whole UI right after the purchase, with the item selected; the second
		// PowerUpItem tap comes after it, so shows[2] must show the item's sprite back to
		// Btn_Item_Orange.
		string[] shows = Map(PowerUp + "click UI/SelectItemInfoPopUpPanel/PopUpContainer/PurchaseButton1\nwait 1\nshow UI\n"
			+ "click UI/StageInfoUIPanel/ItemInfoPopUpContainer/PowerUpItem\nwait 1\nshow UI/StageInfoUIPanel/ItemInfoPopUpContainer/PowerUpItem\n").Split("> show");
		Assert.Contains("Purchase succeeded.", shows[1]);
		Assert.Contains("GameCoinButton sprite=Btn_GameCoin\n      Label label=\"300\"", shows[1]);
		Assert.Contains("PowerUpItem sprite=Btn_Item_Select", shows[1]);
		Assert.Contains("PowerUpItem sprite=Btn_Item_Orange", shows[2]);
	}

	[Fact]
	public void ShortOfCoinsTheItemIsNotBoughtAndThePaymentPanelOpens()
	{
		// One full UI show must hold both the failure alert and the payment panel's coin
		// container, with the coin label at the 500 that a new user has.
		string output = Map(PowerUp + "click UI/SelectItemInfoPopUpPanel/PopUpContainer/PurchaseButton2\nwait 1\nshow UI\n");
		Assert.Contains("Coin is insufficient.", output);
		Assert.Contains("GameCoinContainer", output);
		Assert.Contains("GameCoin sprite=Img_GameCoin1\n        Label label=\"500\"", output);
	}

	[Fact]
	public void BuyingRubiesIsRefusedByTheUnpaidStoreAndNothingIsCredited()
	{
		// The ruby label must still read the 2 a new user starts with after the refused purchase.
		string output = Map("click UI/MapSelectMainUIPanel/GameMoneyButton\nwait 1\nclick UI/PaymentUIPanel/GameMoneyContainer/Item1\nwait 1\nshow UI/AlertUIPanel\nshow UI/MapSelectMainUIPanel/GameMoneyButton\n");
		Assert.Contains("Failed to purchase the ruby.", output);
		Assert.Contains("GameMoneyButton sprite=Btn_GameMoney\n      Label label=\"2\"", output);
	}

	[Fact]
	public void TenRubiesBuyThreeThousandCoinsSavedOnTheServer()
	{
		// After the first run, commands go straight to Program.Command, so the game's Managers
		// state from that run can be set and read between steps. Trace: the 2 rubies a new user
		// has plus 8 added make 10; after the purchase 0 rubies remain and coins are 3,500, the
		// 500 a new user has plus 3,000 bought.
		using (GameServerProcess server = new GameServerProcess()) {
			GameRun.Start(GameRun.ToMapSelect, server);
			Managers.UserData.SetGainGameItem(1, 8);
			Program.Command("click UI/MapSelectMainUIPanel/GameCoinButton");
			Program.Command("wait 1");
			Program.Command("click UI/PaymentUIPanel/GameCoinContainer/Item1");
			Program.Command("wait 2");
			Assert.Equal(0, Managers.UserData.GetGameItemCount(1));
			Assert.Equal(3500, Managers.UserData.GetGameItemCount(2));
			Managers.UserData.SetGainGameItem(2, 1);
			// The second run uses the same server but a fresh prefs file, so its label has to come
			// from what the server kept; it must still read 3,500 after the local SetGainGameItem
			// call.
			string output = GameRun.Start(GameRun.ToMapSelect + "show UI/MapSelectMainUIPanel/GameCoinButton\n", server);
			Assert.Contains("Label label=\"3,500\"", output);
		}
	}

	[Fact]
	public void SettingsAreKeptInPlayerPrefsAcrossRuns()
	{
		string prefs = GameRun.NewPrefsFile();
		// The prefs path is passed in so the file can be read after the run; it is expected to
		// hold one key=value line per setting.
		Map(Settings + "click UI/SettingUIPanel/SettingUIContainer/BGM1\nclick UI/SettingUIPanel/SettingUIContainer/FX0\nclick UI/SettingUIPanel/SettingUIContainer/Language/LeftArrow\nwait 1\n", prefs);
		string[] kept = File.ReadAllLines(prefs);
		Assert.Contains("BGMVOLUME=1", kept);
		Assert.Contains("FXVOLUME=0", kept);
		Assert.Contains("LangueCode=Ko", kept);
	}

	[Fact]
	public void TheCreditsRewardIsGivenOnce()
	{
		// The reward is claimed, the credits closed and reopened, and the reward clicked again.
		// That second click's "no active object" message lands in shows[1] because each piece runs
		// up to the next show. Coins read 1,000 in both shows.
		string[] shows = Map(Credits + "click UI/SettingUIPanel/CreditsUIContainer/RewardButton\nwait 2\nshow UI/MapSelectMainUIPanel/GameCoinButton\n"
			+ "click UI/SettingUIPanel/CreditsUIContainer/CloseButton\nwait 1\nclick UI/SettingUIPanel/SettingUIContainer/CreditsButton\nwait 1\nclick UI/SettingUIPanel/CreditsUIContainer/RewardButton\nwait 2\nshow UI/MapSelectMainUIPanel/GameCoinButton\n").Split("> show");
		Assert.Contains("Label label=\"1,000\"", shows[1]);
		Assert.Contains("click: no active object UI/SettingUIPanel/CreditsUIContainer/RewardButton", shows[1]);
		Assert.Contains("Label label=\"1,000\"", shows[2]);
	}

	[Fact]
	public void EscapeClosesTheItemInfoThenTheStageInfoThenOnTheMapOpensTheExitDialog()
	{
		// Each Escape closes one layer: the item info, then the stage info, and on the bare map it
		// opens the exit dialog, whose OK button quits.
		string[] shows = Map(Ready + "key Escape\nwait 1\nshow UI/StageInfoUIPanel\nkey Escape\nwait 1\nshow UI/StageInfoUIPanel\nshow UI/ExitUIPanel\n"
			+ "key Escape\nshow UI/ExitUIPanel\nclick UI/ExitUIPanel/OK\n").Split("> show");
		Assert.DoesNotContain("ItemInfoPopUpContainer", shows[1]);
		Assert.Contains("StageInfoPopUpContainer", shows[1]);
		Assert.DoesNotContain("PopUpContainer", shows[2]);
		// shows[3] is the exit panel as shown before the third Escape, so it must still lack the
		// question.
		Assert.DoesNotContain("Do you want to exit?", shows[3]);
		Assert.Contains("Do you want to exit?", shows[4]);
		Assert.Contains("Application.Quit()", shows[4]);
	}
}
