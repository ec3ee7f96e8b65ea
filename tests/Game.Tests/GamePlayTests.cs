using System;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The stage of the game-play scene, played from the start through the title and the map select as a user drives it.
public class GamePlayTests
{
	// From the start to stage 1 in play (the start wipe, then the shaman ready at the start point).
	const string ToStage = GameRun.ToMapSelect + "click UI/MapSelectMainUIPanel/Map1/Stage1\nwait 1\n"
		+ "click UI/StageInfoUIPanel/StageInfoPopUpContainer/GameReadyButton\nwait 1\n"
		+ "click UI/StageInfoUIPanel/ItemInfoPopUpContainer/GameStartButton\nwait 6\n";
	const string Shaman = "ShamanCharacter1001(Clone)";
	const string Fail = "UI/GameResultFailureUIPanel/";
	const string Success = "UI/GameResultSuccessUIPanel/";
	// The health drains one a second from 100: the game-over popup is up after this.
	const string ToGameOver = "wait 108\n";
	// Running right from the start point reaches the end point of the first stage set.
	const string ToTheEnd = "hold D 7\nwait 4\n";

	static string[] Shows(string output) { return output.Split("> show"); }

	// The position a show printed for the object.
	static Vector3 At(string show, string name)
	{
		Match m = Regex.Match(show, Regex.Escape(name) + @" at=\((\S+), (\S+), (\S+)\)");
		Assert.True(m.Success, name + " not shown in: " + show);
		Func<int, float> f = i => float.Parse(m.Groups[i].Value, CultureInfo.InvariantCulture);
		return new Vector3(f(1), f(2), f(3));
	}

	// The health gauge's fill a show printed (1 is not printed).
	static float Health(string show)
	{
		Match m = Regex.Match(show, @"Img_HealthGaugeBarSign fill=(\S+)");
		return m.Success ? float.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture) : 1f;
	}

	// A value of the user data the server keeps.
	static string Saved(GameServerProcess server, string pattern)
	{
		string xml = File.ReadAllText(Directory.GetFiles(server.DataFolder)[0]);
		Match m = Regex.Match(xml, pattern);
		Assert.True(m.Success, pattern + " not in the saved user data");
		return m.Groups[1].Value;
	}

	static string SavedItem(GameServerProcess server, int item) { return Saved(server, "<ItemType>" + item + "</ItemType><ItemCount>(\\d+)<"); }

	[Fact]
	public void RunningMovesTheShamanTheCameraFollowsAndTheBackgroundsScroll()
	{
		using (GameServerProcess server = new GameServerProcess()) {
			string[] shows = Shows(GameRun.Start(ToStage + "show MainCamera\nshow ParallaxStageLayer\nhold D 3\nshow MainCamera\nshow ParallaxStageLayer\nshow " + Shaman + "\nhold A 1\nshow " + Shaman + "\n", server));
			Assert.Equal(0f, At(shows[1], "MainCamera").x);
			Assert.True(At(shows[3], "MainCamera").x > 1.5f);
			Assert.True(At(shows[4], "ParallaxBackground(Clone)").x < At(shows[2], "ParallaxBackground(Clone)").x);
			Assert.Contains("clip=basic_run", shows[5]);
			Assert.True(At(shows[6], Shaman).x < At(shows[5], Shaman).x);
		}
	}

	[Fact]
	public void WithNothingHeldTheShamanSlowsDownAndStops()
	{
		using (GameServerProcess server = new GameServerProcess()) {
			string[] shows = Shows(GameRun.Start(ToStage + "hold D 1\nwait 1\nshow " + Shaman + "\nwait 1\nshow " + Shaman + "\n", server));
			Assert.Equal(At(shows[1], Shaman), At(shows[2], Shaman));
			Assert.Contains("clip=basic_wait", shows[2]);
		}
	}

	[Fact]
	public void JumpRisesAndLandsOnTheGround()
	{
		using (GameServerProcess server = new GameServerProcess()) {
			string[] shows = Shows(GameRun.Start(ToStage + "show " + Shaman + "\nclick UI/DHControllerPanel/JumpButton\nwait 0.3\nshow " + Shaman + "\nwait 1\nshow " + Shaman + "\n", server));
			float ground = At(shows[1], Shaman).y;
			Assert.True(At(shows[2], Shaman).y > ground + 0.3f);
			Assert.Contains("clip=basic_jump", shows[2]);
			Assert.Equal(ground, At(shows[3], Shaman).y);
		}
	}

	[Fact]
	public void TheMeleeAttackSwingsTheBoneAndEnds()
	{
		using (GameServerProcess server = new GameServerProcess()) {
			string[] shows = Shows(GameRun.Start(ToStage + "click UI/DHControllerPanel/Attack1Button\nwait 0.1\nshow " + Shaman + "\nwait 1\nshow " + Shaman + "\n", server));
			Assert.Contains("clip=basic_attack1", shows[1]);
			Assert.Contains("clip=basic_wait", shows[2]);
		}
	}

	[Fact]
	public void EachBoneShotSpendsABulletAndAtNoneTheButtonIsDisabled()
	{
		using (GameServerProcess server = new GameServerProcess()) {
			string shoot = "click UI/DHControllerPanel/Attack2Button\nwait 0.6\n";
			string[] shows = Shows(GameRun.Start(ToStage + "show " + Shaman + "\nclick UI/DHControllerPanel/Attack2Button\nwait 0.3\nshow ShamanWeaponBulletTypeBone\nshow UI/DHControllerPanel\n"
				+ "wait 0.3\n" + string.Concat(System.Linq.Enumerable.Repeat(shoot, 9)) + "show UI/DHControllerPanel\n" + shoot, server));
			Assert.True(At(shows[2], "Bone").x > At(shows[1], Shaman).x + 0.3f);
			Assert.Contains("Label label=\"9\"", shows[3]);
			Assert.DoesNotContain("Label label=", shows[4]);
			Assert.Contains("Attack2Button is disabled", shows[4]);
			Assert.Equal(0, Managers.UserData.GamePlayBulletItemCount);
		}
	}

	[Fact]
	public void AtADoorSignWOrTheEnterButtonGoesIntoTheCaveAndBackOut()
	{
		// A layout of the user's: a door (entrance 100011 of stage 1) at the start of the first set, a way out at the start of the cave.
		string assets = Path.Combine(Path.GetTempPath(), "shaman-assets-" + Guid.NewGuid());
		Directory.CreateDirectory(Path.Combine(assets, "StageSet"));
		string[] blank = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Resources/StageSet/_placeholder"));
		File.WriteAllText(Path.Combine(assets, "StageSet/Forest0010001"), string.Join("\n", blank).Replace("_placeholder", "Forest0010001")
			+ "\nForest0010001/Door pos=(-3,-0.4,0) prefab=StageObjects/StagePatternObjectSignsObjectEntrance\n");
		File.WriteAllText(Path.Combine(assets, "StageSet/Cave00110101"), string.Join("\n", blank).Replace("_placeholder", "Cave00110101")
			+ "\nCave00110101/Exit pos=(-3,-0.4,0) prefab=StageObjects/StagePatternObjectSignsObject | StagePatternObjectSignsObject _signsObjectType=ComeOutEntrance_Swipe\n");
		Environment.SetEnvironmentVariable("GAME_ASSETS", assets);
		try {
			using (GameServerProcess server = new GameServerProcess()) {
				string[] shows = Shows(GameRun.Start(ToStage + "show UI/DHControllerPanel/EnterButton\nkey W\nwait 3\nshow MainCamera\nshow GameStageSet\n"
					+ "click UI/DHControllerPanel/EnterButton\nwait 4\nshow MainCamera\nshow " + Shaman + "\n", server));
				Assert.Contains("EnterButton sprite=Btn_Enter", shows[1]);
				Assert.True(At(shows[2], "MainCamera").y < -2f);
				Assert.Contains("Cave00110101(Clone)", shows[3]);
				Assert.DoesNotContain("Forest0010001(Clone)", shows[3]);
				Assert.Equal(0f, At(shows[4], "MainCamera").y);
				Assert.True(At(shows[5], Shaman).y > -1f);
			}
		} finally {
			Environment.SetEnvironmentVariable("GAME_ASSETS", null);
			Directory.Delete(assets, true);
		}
	}

	[Fact]
	public void HealthDrainsEachSecondUntilTheShamanDiesAndTheGameIsOver()
	{
		using (GameServerProcess server = new GameServerProcess()) {
			string[] shows = Shows(GameRun.Start(ToStage + "wait 30\nshow UI/GamePlayUIPanel/HealthGaugeBar\n" + ToGameOver + "show UI/GamePlayUIPanel/HealthGaugeBar\nshow " + Fail + "ReviveContainer\n", server));
			Assert.InRange(Health(shows[1]), 0.64f, 0.72f);
			Assert.Equal(0f, Health(shows[2]));
			Assert.Contains("ItemCount label=\"0\"", shows[3]);
			Assert.Contains("OkButton sprite=Btn_Ok\n        Label label=\"Revive\"", shows[3]);
		}
	}

	[Fact]
	public void ShortOfReviveItemsOneIsBoughtWithRubiesThenTheShamanRevivesAtFullHealth()
	{
		using (GameServerProcess server = new GameServerProcess()) {
			string[] shows = Shows(GameRun.Start(ToStage + ToGameOver + "click " + Fail + "ReviveContainer/OkButton\nwait 0.2\nshow UI/ToastUIPanel\nwait 1\n"
				+ "click " + Fail + "SelectItemInfoPopUpContainer/PurchaseButton2\nwait 0.5\nshow UI/ToastUIPanel\nwait 2\nshow " + Fail + "ReviveContainer\n"
				+ "click " + Fail + "ReviveContainer/OkButton\nwait 4\nshow " + Fail + "\nshow UI/GamePlayUIPanel/HealthGaugeBar\nhold D 1\nshow " + Shaman + "\n", server));
			Assert.Contains("Revival Item is insufficient.", shows[1]);
			Assert.Contains("Purchase succeeded.", shows[2]);
			Assert.Contains("ItemCount label=\"1\"", shows[3]);
			Assert.Equal("", shows[4].Substring(shows[4].IndexOf('\n') + 1));
			Assert.True(Health(shows[5]) > 0.95f);
			Assert.Contains("clip=basic_run", shows[6]);
			Assert.Equal("0", SavedItem(server, 1));
			Assert.Equal("0", SavedItem(server, 8001));
		}
	}

	[Fact]
	public void DecliningToReviveShowsTheFailedMissionThenSelectGoesBackToTheMapsSaved()
	{
		using (GameServerProcess server = new GameServerProcess()) {
			string[] shows = Shows(GameRun.Start(ToStage + ToGameOver + "click " + Fail + "ReviveContainer/CancelButton\nwait 2\nshow " + Fail + "MissionResultContainer\n"
				+ "click " + Fail + "MissionResultContainer/OkButton\nwait 3\nshow " + Fail + "\nclick " + Fail + "MenuContainer/NextStageButton\n"
				+ "click " + Fail + "MenuContainer/SelectStageButton\nwait 1\n", server));
			Assert.Contains("Stamp sprite=Img_FailureStamp", shows[1]);
			Assert.Contains("BalloonMessage sprite=Img_BalloonMessageFrame", shows[2]);
			Assert.Contains("NextStageButton is disabled", shows[2]);
			Assert.Contains("Scene loaded: MapSelectScene", shows[2]);
			Assert.Equal(1, Managers.UserData.MapSelectSceneData);
			Assert.Equal("true", Saved(server, "<IsGameCorrectDone>(\\w+)<"));
		}
	}

	[Fact]
	public void ReachingTheEndShowsTheMissionAndResultsThenNextOpensStageTwoSaved()
	{
		using (GameServerProcess server = new GameServerProcess()) {
			string[] shows = Shows(GameRun.Start(ToStage + ToTheEnd + "show " + Success + "MissionResultContainer\nclick " + Success + "MissionResultContainer/OkButton\nwait 12\n"
				+ "show " + Success + "\nclick " + Success + "MenuContainer/NextStageButton\nwait 2\n", server));
			Assert.Contains("Stamp sprite=Img_CompleteStamp", shows[1]);
			Assert.Contains("Label label=\"1/1\"", shows[1]);
			Assert.Contains("Score label=\"0\"", shows[2]);
			Assert.Matches("ClearTime sprite=Img_ClearTimeBg\n +Label label=\"\\(\\d+s\\)\"", shows[2]);
			Assert.Contains("SelectStageButton sprite=Btn_SelectStage", shows[2]);
			Assert.Contains("Scene loaded: MapSelectScene", shows[2]);
			Assert.Equal(3, Managers.UserData.MapSelectSceneData);
			Assert.Equal("2", Saved(server, "<SelectStageLevel>(\\d+)<"));
			Assert.Equal("2", Saved(server, "<LastStageLevel>(\\d+)<"));
			Assert.Equal("550", SavedItem(server, 2));
		}
	}

	[Fact]
	public void PauseStopsThePlayFromTheButtonEscapeOrComingBackAndRestartReturnsToTheMapsSaved()
	{
		using (GameServerProcess server = new GameServerProcess()) {
			const string Play = "click UI/GamePauseUIPanel/MainContainer/PlayStageButton\n";
			string[] shows = Shows(GameRun.Start(ToStage + "click UI/GamePlayUIPanel/PauseButton\nwait 0.5\nshow UI/GamePauseUIPanel\nshow " + Shaman + "\nhold D 1\nshow " + Shaman + "\n"
				+ Play + "hold D 1\nshow " + Shaman + "\nkey Escape\nshow UI/GamePauseUIPanel\n" + Play + "pause\nresume\nshow UI/GamePauseUIPanel\n"
				+ "click UI/GamePauseUIPanel/MainContainer/RestartStageButton\nwait 1\n", server));
			Assert.Contains("PlayStageButton sprite=Btn_PlayStage\n        Label label=\"Play\"", shows[1]);
			Assert.Equal(At(shows[2], Shaman), At(shows[3], Shaman));
			Assert.True(At(shows[4], Shaman).x > At(shows[3], Shaman).x);
			Assert.Contains("RestartStageButton", shows[5]);
			Assert.Contains("RestartStageButton", shows[6]);
			Assert.Contains("Scene loaded: MapSelectScene", shows[6]);
			Assert.Equal(2, Managers.UserData.MapSelectSceneData);
			Assert.Equal("true", Saved(server, "<IsGameCorrectDone>(\\w+)<"));
		}
	}

	[Fact]
	public void LeavingTheAppMidStageKeepsThePauseDataThatTheNextTitleSaves()
	{
		using (GameServerProcess server = new GameServerProcess()) {
			string prefs = GameRun.NewPrefsFile();
			GameRun.Start(ToStage + "wait 10\npause\n", server, prefs);
			float health = Managers.UserData.GamePlayCharacterHealthGauge;
			Assert.Contains("data3=", File.ReadAllText(prefs));
			Assert.Equal("false", Saved(server, "<IsGameCorrectDone>(\\w+)<"));
			GameRun.Start(GameRun.ToMapSelect, server, prefs);
			Assert.DoesNotContain("data3=", File.ReadAllText(prefs));
			Assert.Equal("true", Saved(server, "<IsGameCorrectDone>(\\w+)<"));
			Assert.True(health < 95f);
			Assert.Equal(health, float.Parse(Saved(server, "<CharacterHealthGauge>([\\d.]+)<"), CultureInfo.InvariantCulture));
		}
	}

	[Fact]
	public void LeavingTheStageProperlyAfterTheAppCameBackKeepsHealthAndBulletsAtTheNextStart()
	{
		using (GameServerProcess server = new GameServerProcess()) {
			string prefs = GameRun.NewPrefsFile();
			GameRun.Start(ToStage + "pause\nresume\nclick UI/GamePauseUIPanel/MainContainer/SelectStageButton\nwait 1\nquit\n", server, prefs);
			string health = Saved(server, "<CharacterHealthGauge>([\\d.]+)<");
			// The app went to the background a while before the exit: the pause data's time is older than the exit's.
			File.WriteAllText(prefs, Regex.Replace(File.ReadAllText(prefs), "<GameCorrectDoneSyncTime>\\d+<", "<GameCorrectDoneSyncTime>1<"));
			GameRun.Start(GameRun.ToMapSelect, server, prefs);
			Assert.Equal(health, Saved(server, "<CharacterHealthGauge>([\\d.]+)<"));
			Assert.Equal("10", SavedItem(server, 5001));
		}
	}

	// The rules the stage rests on.

	[Fact]
	public void EachReviveCostsOneMoreReviveItemUpToTwo()
	{
		using (GameServerProcess server = new GameServerProcess()) {
			GameRun.Start(ToStage, server);
			Managers.UserData.SetGameItem(8001, 3);
			foreach (int left in new[] { 2, 0 }) {
				Program.Command(ToGameOver.Trim());
				Program.Command("click " + Fail + "ReviveContainer/OkButton");
				Program.Command("wait 4");
				Assert.Equal(left, Managers.UserData.GetGameItemCount(8001));
			}
			Assert.Equal(2, Managers.UserData.GamePlayReviveCount);
		}
	}

	[Fact]
	public void AFailedCumulativeMissionKeepsItsCountForTheNextPlay()
	{
		using (GameServerProcess server = new GameServerProcess()) {
			GameRun.Start(ToStage, server);
			GameBalanceDataManager.MissionInfoData coins = Managers.GameBalanceData.GetMissionInfoData(2011001);
			Managers.UserData.SetStageMissionDataList(1, coins.IndexNumber, coins.IsCumulative, coins.MissionType, coins.MissionCondition, coins.CompensationType, coins.CompensationNumber, 20, false);
			foreach (string command in (ToGameOver + "click " + Fail + "ReviveContainer/CancelButton\nwait 2\nclick " + Fail + "MissionResultContainer/OkButton\nwait 1").Split('\n'))
				Program.Command(command);
			Assert.NotNull(GameObject.Find(Fail + "MainContainer"));
			UserDataManager.StageMissionData mission = Managers.UserData.GetStageMissionData(1);
			Assert.True(coins.IsCumulative);
			Assert.Equal(20, mission.CumulativeNumber);
			Assert.False(mission.IsAttain);
		}
	}

	[Fact]
	public void ARecordIsKeptOnlyWhenItIsBetter()
	{
		using (GameServerProcess server = new GameServerProcess()) {
			GameRun.Start(GameRun.ToMapSelect, server);
			UserDataManager data = Managers.UserData;
			Assert.Equal(1, data.SetRecordInfoUserBestScoreData(1, 500));
			Assert.Equal(0, data.SetRecordInfoUserBestScoreData(1, 300));
			Assert.Equal(1, data.SetRecordInfoUserAchievementRateData(1, 50f, 40f));
			Assert.Equal(0, data.SetRecordInfoUserAchievementRateData(1, 50f, 45f));
			Assert.Equal(1, data.SetRecordInfoUserAchievementRateData(1, 50f, 30f));
			Assert.Equal(0, data.SetRecordInfoUserAchievementRateData(1, 40f, 10f));
			UserDataManager.RecordInfo record = data.GetStagePlayInfo(1).UserRecordInfo;
			Assert.Equal(500, record.UserBestScore);
			Assert.Equal(50f, record.UserAchievementRate);
			Assert.Equal(30f, record.UserClearBestTime);
		}
	}

	[Fact]
	public void TheLastStageUnlocksNoNextStage()
	{
		using (GameServerProcess server = new GameServerProcess()) {
			GameRun.Start(GameRun.ToMapSelect + "click UI/MapSelectMainUIPanel/Map1/Stage1\nwait 1\nclick UI/StageInfoUIPanel/StageInfoPopUpContainer/GameReadyButton\nwait 1\n", server);
			int last = Managers.GameBalanceData.LimitStageLevel;
			GameBalanceDataManager.MissionInfoData mission = Managers.GameBalanceData.GetMissionInfoData(Managers.GameBalanceData.GetStageMapData(last).StageMissionInfoList[0]);
			Managers.UserData.CreateStagePlayInfo(last);
			Managers.UserData.SetStageMissionDataList(last, mission.IndexNumber, mission.IsCumulative, mission.MissionType, mission.MissionCondition, mission.CompensationType, mission.CompensationNumber, 0, false);
			Managers.UserData.SelectStageLevel = last;
			foreach (string command in ("click UI/StageInfoUIPanel/ItemInfoPopUpContainer/GameStartButton\nwait 6\n" + ToTheEnd + "click " + Success + "MissionResultContainer/OkButton\nwait 12\n"
				+ "click " + Success + "MenuContainer/NextStageButton\nclick " + Success + "MenuContainer/SelectStageButton\nwait 1").Split('\n'))
				Program.Command(command);
			Assert.Equal("MapSelectScene", Player.LoadedSceneName);
			Assert.Equal("true", Saved(server, "<IsLastStage>(\\w+)<"));
			Assert.False(Managers.UserData.CheckExistStagePlayInfo(last + 1));
		}
	}
}
