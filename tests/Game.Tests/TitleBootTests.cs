/*
 * Drives the game end to end through GameRun scripts of wait, show, click and key commands, mostly
 * against a GameServerProcess that each test creates and disposes. Each test then checks the
 * returned text log. The tests cover first boot and starting items, the title movie, data kept
 * across runs, the server-down, checksum, update and data-error alerts, the exit dialog, and
 * potion recharge driven directly through Managers.
 */
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class TitleBootTests
{
	[Fact]
	public void ANewUserBootsTapsToStartAndGetsTheStartingItems()
	{
		using (GameServerProcess server = new GameServerProcess()) {
			string output = GameRun.Start("wait 6\nshow UI/TitleSceneUIManager/TouchScreen\n" + "click UI/TitleSceneUIManager/TouchScreen\nwait 3\nshow UI/MapSelectMainUIPanel\n", server);
			Assert.Contains("TouchScreen sprite=Img_TouchScreenText_en", output);
			Assert.Contains("Scene loaded: MapSelectScene", output);
			Assert.Contains("GameMoneyButton sprite=Btn_GameMoney\n      Label label=\"2\"", output);
			Assert.Contains("Label label=\"500\"", output);
			// A first boot must leave exactly one user record in the server's data folder.
			Assert.Single(Directory.GetFiles(server.DataFolder));
		}
	}

	[Fact]
	public void TheTitleMovieMovesTheCharacterAcrossTheScreen()
	{
		using (GameServerProcess server = new GameServerProcess()) {
			// Splitting on the echoed show command puts the first show's output in element 1 and
			// the second's in element 2.
			string[] shows = GameRun.Start("wait 7\nshow Title\nwait 2\nshow Title\n", server).Split("> show");
			Assert.Contains("TitleCharacter1001(Clone) at=", shows[1]);
			Assert.Equal(5, Regex.Matches(shows[2], " at=").Count);
			// Dropping each chunk's first line removes the echoed command, so only the listed
			// positions are compared; they differ once the character has moved.
			Assert.NotEqual(shows[1].Substring(shows[1].IndexOf('\n')), shows[2].Substring(shows[2].IndexOf('\n')));
		}
	}

	[Fact]
	public void AKnownUsersDataComesBackOnTheNextRun()
	{
		using (GameServerProcess server = new GameServerProcess()) {
			// Both runs share this prefs file, so the second run comes back as the same user.
			string prefs = GameRun.NewPrefsFile();
			GameRun.Start(GameRun.ToMapSelect + "click UI/MapSelectMainUIPanel/SettingButton\nwait 1\nclick UI/SettingUIPanel/SettingUIContainer/CreditsButton\nwait 1\nclick UI/SettingUIPanel/CreditsUIContainer/RewardButton\nwait 2\n", server, prefs);
			string output = GameRun.Start(GameRun.ToMapSelect + "show UI/MapSelectMainUIPanel/GameCoinButton\n", server, prefs);
			Assert.Contains("Label label=\"1,000\"", output);
		}
	}

	[Fact]
	public void AServerDownShowsConnectFailAndOKQuits()
	{
		// No server is passed, so the client has nothing to connect to.
		string output = GameRun.Start("wait 6\nshow UI/AlertUIPanel/Message\nclick UI/AlertUIPanel/OK\n");
		Assert.Contains("problem communicating with the server", output);
		Assert.Contains("Application.Quit()", output);
	}

	[Fact]
	public void ABuildWhoseCrcDiffersShowsCrcError()
	{
		// The server is handed a different assembly to report, so its checksum cannot match the
		// running build.
		using (GameServerProcess server = new GameServerProcess(gameAssembly: typeof(GameServer).Assembly.Location)) {
			string output = GameRun.Start("wait 6\nshow UI/AlertUIPanel/Message\n", server);
			Assert.Contains("problem with the data(2)", output);
			Assert.DoesNotContain("TouchScreen", output);
		}
	}

	[Fact]
	public void AServerVersionAboveEightAsksForTheUpdateAndOKOpensTheStore()
	{
		using (GameServerProcess server = new GameServerProcess(version: "9")) {
			string output = GameRun.Start("wait 6\nclick UI/AlertUIPanel/OK\n", server);
			Assert.Contains("Application.OpenURL(", output);
			Assert.Contains("Application.Quit()", output);
		}
	}

	[Fact]
	public void UnreadableUserDataShowsDataError()
	{
		using (GameServerProcess server = new GameServerProcess()) {
			GameRun.Start("wait 6\n", server);
			// Overwrites the single record the first run created.
			File.WriteAllText(Directory.GetFiles(server.DataFolder)[0], "not user data");
			string output = GameRun.Start("wait 6\nshow UI/AlertUIPanel/Message\n", server);
			Assert.Contains("problem with the data.", output);
		}
	}

	[Fact]
	public void UserDataSavedForAnotherDeviceShowsDataErrorAndOKQuits()
	{
		using (GameServerProcess server = new GameServerProcess()) {
			GameRun.Start("wait 6\n", server, null, "first-device");
			// Records are named after the device id, so the copy gives the second device the first
			// device's data.
			File.Copy(Path.Combine(server.DataFolder, "first-device.xml"), Path.Combine(server.DataFolder, "second-device.xml"));
			string output = GameRun.Start("wait 6\nshow UI/AlertUIPanel/Message\nclick UI/AlertUIPanel/OK\n", server, null, "second-device");
			Assert.Contains("There is a problem with the data.", output);
			Assert.Contains("Application.Quit()", output);
		}
	}

	[Fact]
	public void EscapeOnTheTitleOpensTheExitDialogCancelClosesItOKQuits()
	{
		using (GameServerProcess server = new GameServerProcess()) {
			string[] shows = GameRun.Start("wait 6\nkey Escape\nshow UI/ExitUIPanel\nclick UI/ExitUIPanel/Cancel\nshow UI/ExitUIPanel\nkey Escape\nclick UI/ExitUIPanel/OK\n", server).Split("> show");
			Assert.Contains("Do you want to exit?", shows[1]);
			// The text after the echoed command must no longer list the panel once Cancel closed
			// it; the later Escape and OK fall in this same last chunk.
			Assert.DoesNotContain("ExitUIPanel\n", shows[2].Substring(shows[2].IndexOf('\n')));
			Assert.Contains("Application.Quit()", shows[2]);
		}
	}

	[Fact]
	public void HealingPotionsRechargeOneAtATimeUpToTheMaximum()
	{
		using (GameServerProcess server = new GameServerProcess()) {
			GameRun.Start(GameRun.ToMapSelect, server);
			int max = Managers.GameBalanceData.HealingPotionItemMaxCount;
			Assert.Equal(max, Managers.UserData.GetGameItemCount(8801));
			Managers.HealingPotionItemModule.ConsumeHealingPotionItem();
			Managers.HealingPotionItemModule.ConsumeHealingPotionItem();
			// Consuming from the maximum schedules the next recharge in the future, so the
			// following wait must not add one back.
			Assert.True(Managers.UserData.HealingPotionItemRechargeNextTime > Managers.UserData.GetSyncServerTime());
			Program.Command("wait 2");
			Assert.Equal(max - 2, Managers.UserData.GetGameItemCount(8801));
			// Moving the recharge time to now lets the next wait add exactly one item.
			Managers.UserData.HealingPotionItemRechargeNextTime = Managers.UserData.GetSyncServerTime();
			Program.Command("wait 2");
			Assert.Equal(max - 1, Managers.UserData.GetGameItemCount(8801));
		}
	}
}
