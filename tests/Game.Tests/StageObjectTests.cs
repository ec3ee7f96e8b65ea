/*
 * Plays stage 1 with layouts written for its first stage set and checks the stage objects, first
 * through printed output and then by calling into game objects left from the run. The class
 * fixture shares one GameServerProcess among all tests. Each Play writes its layout to a new temp
 * folder and points GAME_ASSETS at it for one run only. Tests that call Find, Managers or Player
 * after Play act on the scene where that run stopped.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The stage objects in stage 1 whose first stage set (Forest0010001) the user laid out in the assets folder
// (GAME_ASSETS): played from the start as a user drives it, then the rules they rest on through the game's classes.
public class StageObjectTests : IClassFixture<StageObjectTests.Server>
{
	/// <summary>
	/// xUnit builds one Server for the whole class and disposes it after the last test, so all of
	/// these runs share one server process.
	/// </summary>
	public sealed class Server : IDisposable
	{
		public readonly GameServerProcess Process = new GameServerProcess();
		public void Dispose() { Process.Dispose(); }
	}

	/// <summary>
	/// Goes from the map screen into stage 1; the last wait of 6 gives the game-play scene time to
	/// load before the test's own commands.
	/// </summary>
	const string ToStage = GameRun.ToMapSelect + "click UI/MapSelectMainUIPanel/Map1/Stage1\nwait 1\n"
		+ "click UI/StageInfoUIPanel/StageInfoPopUpContainer/GameReadyButton\nwait 1\n"
		+ "click UI/StageInfoUIPanel/ItemInfoPopUpContainer/GameStartButton\nwait 6\n";
	/// <summary>
	/// Path prefix of objects inside the instantiated set, as used by GameObject.Find, e.g. Set +
	/// "Stone".
	/// </summary>
	const string Set = "GameStageSet(Clone)/Forest0010001(Clone)/";
	const string Shaman = "ShamanCharacter1001(Clone)";
	// The set's root, ground from the left edge of the screen (so set and world coordinates agree) and the start point.
	const string Layout = "Forest0010001 | StagePatternObjectSet\n"
		+ "Forest0010001/Ground pos=(3.22,-0.8,0) prefab=StageObjects/StagePatternObjectPlatform\n"
		+ "Forest0010001/Start pos=(-1.4,-0.42,0) | StartingInfoObject _startOrEnd=1\n";
	// Two stops that keep a monkey walking within reach of the shaman's blows at the start.
	const string Pen = "Forest0010001/StopLeft pos=(-1.1,-0.45,0) tag=DONT_MOVE_TILE | BoxCollider size=(0.02,0.3,1) isTrigger=1\n"
		+ "Forest0010001/StopRight pos=(-0.8,-0.45,0) tag=DONT_MOVE_TILE | BoxCollider size=(0.02,0.3,1) isTrigger=1\n";
	/// <summary>
	/// Three Attack1 taps with pauses between them; in the first test a monkey held inside Pen must
	/// be dead after them.
	/// </summary>
	const string Blows = "click UI/DHControllerPanel/Attack1Button\nwait 0.7\nclick UI/DHControllerPanel/Attack1Button\nwait 0.7\nclick UI/DHControllerPanel/Attack1Button\nwait 0.5\n";

	readonly GameServerProcess _server;

	public StageObjectTests(Server server) { _server = server.Process; }

	// Plays stage 1 from the start with the layout in a folder of its own; the output from the game-play scene on, split at each show.
	string[] Play(string layout, string commands)
	{
		// A unique folder per call keeps layouts from different tests apart; the layout file is
		// named after the stage set, with no extension, under StageSet.
		string folder = Path.Combine(Path.GetTempPath(), "shaman-layout-" + Guid.NewGuid());
		Directory.CreateDirectory(Path.Combine(folder, "StageSet"));
		File.WriteAllText(Path.Combine(folder, "StageSet", "Forest0010001"), layout);
		try {
			return PlayIn(folder, commands);
		} finally {
			// Runs even when PlayIn's assertion fails, so no temp folder is left behind.
			Directory.Delete(folder, true);
		}
	}

	string[] PlayIn(string assets, string commands)
	{
		// GAME_ASSETS is set only around this run and cleared in finally, so later runs, including
		// other test classes, start without it.
		Environment.SetEnvironmentVariable("GAME_ASSETS", assets);
		try {
			// A new device id per run keeps runs on the shared server from having the same device
			// id.
			string output = GameRun.Start(ToStage + commands, _server, null, "stage-" + Guid.NewGuid());
			Assert.Contains("Scene loaded: GamePlayScene", output);
			// Text before the game-play scene loaded is cut off, so shows[1] is always the first
			// show in the test's commands.
			return output.Substring(output.IndexOf("Scene loaded: GamePlayScene")).Split("> show");
		} finally {
			Environment.SetEnvironmentVariable("GAME_ASSETS", null);
		}
	}

	static Vector3 At(string show, string name)
	{
		// Expects "Name at=(x, y, z)", e.g. "Spider at=(1.0, -0.4, 0.0)" gives (1.0, -0.4, 0). The
		// " at=" right after the name keeps "Monkey" from matching "Monkey1 at="; only the first
		// match counts.
		Match m = Regex.Match(show, Regex.Escape(name) + @" at=\((\S+), (\S+), (\S+)\)");
		Assert.True(m.Success, name + " not shown in: " + show);
		Func<int, float> f = i => float.Parse(m.Groups[i].Value, CultureInfo.InvariantCulture);
		return new Vector3(f(1), f(2), f(3));
	}

	/// <summary>
	/// Reads the first HealthGaugeBarSign fill value in the show, parsed with the invariant culture
	/// like At.
	/// </summary>
	static float Health(string show) { return float.Parse(Regex.Match(show, @"HealthGaugeBarSign fill=(\S+)").Groups[1].Value, CultureInfo.InvariantCulture); }

	static T Find<T>(string path) where T : Component { return GameObject.Find(path).GetComponent<T>(); }

	[Fact]
	public void AMonkeyFallsUnderThreeBlowsAndScoresItsPointsAndASpiderComesDownAgainAfterItsClimb()
	{
		string[] shows = Play(Layout + Pen + "Forest0010001/Monkey pos=(-0.95,-0.45,0) prefab=StageObjects/StagePatternObjectEnemyMoveMonkey1\n"
			+ "Forest0010001/Spider pos=(1.0,0.2,0) prefab=StageObjects/StagePatternObjectEnemyElevatorSpider1 | StagePatternObjectEnemyElevatorSpider1 _destinationPositionMultiple=9\n",
			"show GameStageSet\n" + Blows + "show GameStageSet\nshow UI/GamePlayUIPanel/Score\nwait 1\nshow GameStageSet\n");
		Assert.Contains("clip=Monkey1_move", shows[1]);
		Assert.Contains("Spider at=(1.0, 0.0, 0.0) clip=Spider1_move", shows[1]);
		Assert.Contains("clip=Monkey1_dead", shows[2]);
		Assert.Contains("label=\"100\"", shows[3]);
		Assert.DoesNotContain("Monkey at=", shows[4]);
		Assert.Contains("Spider at=(1.0, -0.4, 0.0) clip=Spider1_idle", shows[4]);
	}

	[Fact]
	public void AMonkeyTurnsAtAStopOfTwoCollidersItsRayHitsAtOnce()
	{
		// Moves the pen's stops to x 0.2 and 0.5 and adds a copy named SecondStop at the same
		// places, so each stop has two colliders; the monkey starts between them at 0.35 and must
		// still be in 0.2..0.5 after 3 seconds.
		string stops = Pen.Replace("(-1.1", "(0.2").Replace("(-0.8", "(0.5");
		string[] shows = Play(Layout + stops + stops.Replace("Stop", "SecondStop")
			+ "Forest0010001/Monkey pos=(0.35,-0.45,0) prefab=StageObjects/StagePatternObjectEnemyMoveMonkey1\n",
			"wait 3\nshow GameStageSet\n");
		Assert.InRange(At(shows[1], "Monkey").x, 0.2f, 0.5f);
	}

	[Fact]
	public void AStartPointOfEntryMotionTwoKeepsTheShamanReady()
	{
		// Only the entry motion type changes from Layout; the test asks that the shaman is still
		// shown one second in.
		string[] shows = Play(Layout.Replace("_startOrEnd=1", "_startOrEnd=1 _stageMapEntryMotionType=2"), "wait 1\nshow " + Shaman + "\n");
		Assert.Contains(Shaman + " at=", shows[1]);
	}

	[Fact]
	public void AStoneHurtsAndAPitOfWaterEndsTheRun()
	{
		// Ground spans x -1.78..-0.5 and Ground2 0.2..2.2, with water in the gap. From the start
		// at -1.4, 0.4 s of walking reaches the stone at -1.0 and must cost over 0.1 of the gauge;
		// 1.5 s more walks into the water, and the failure panel offers Revive.
		string[] shows = Play("Forest0010001 | StagePatternObjectSet\n"
			+ "Forest0010001/Ground pos=(-1.14,-0.8,0) prefab=StageObjects/StagePatternObjectPlatform | tk2dSprite boundsSize=(1.28,0.4,0) | BoxCollider size=(1.28,0.4,1)\n"
			+ "Forest0010001/Water pos=(-0.2,-0.9,0) prefab=StageObjects/StagePatternObjectPlatformSinken\n"
			+ "Forest0010001/Ground2 pos=(1.2,-0.8,0) prefab=StageObjects/StagePatternObjectPlatform | tk2dSprite boundsSize=(2,0.4,0) | BoxCollider size=(2,0.4,1)\n"
			+ "Forest0010001/Start pos=(-1.4,-0.42,0) | StartingInfoObject _startOrEnd=1\n"
			+ "Forest0010001/Stone pos=(-1.0,-0.5,0) prefab=StageObjects/StagePatternObjectDamagedTrapStone\n",
			"show UI/GamePlayUIPanel/HealthGaugeBar\nhold D 0.4\nshow UI/GamePlayUIPanel/HealthGaugeBar\nhold D 1.5\nwait 3\nshow UI/GameResultFailureUIPanel\n");
		Assert.True(Health(shows[2]) < Health(shows[1]) - 0.1f);
		Assert.Contains("label=\"Revive\"", shows[3]);
	}

	[Fact]
	public void ALiftCarriesTheShamanStandingOnIt()
	{
		// The left ground is only 0.2 wide (-1.78..-1.58); the shaman starts on the lift at -1.3.
		// After 2 seconds it must be over 0.5 further right at the same height, and at the lift's
		// printed x.
		string[] shows = Play("Forest0010001 | StagePatternObjectSet\n"
			+ "Forest0010001/Ground pos=(-1.68,-0.8,0) prefab=StageObjects/StagePatternObjectPlatform | tk2dSprite boundsSize=(0.2,0.4,0) | BoxCollider size=(0.2,0.4,1)\n"
			+ "Forest0010001/Ground2 pos=(2.2,-0.8,0) prefab=StageObjects/StagePatternObjectPlatform | tk2dSprite boundsSize=(2,0.4,0) | BoxCollider size=(2,0.4,1)\n"
			+ "Forest0010001/Lift pos=(-1.3,-0.65,0) prefab=StageObjects/StagePatternObjectPlatformMove | StagePatternObjectPlatformMove _platformMoveType=Move_Horizontal_Once_AfterClash _moveDistance=2 _moveSpeed=1\n"
			+ "Forest0010001/Start pos=(-1.3,-0.42,0) | StartingInfoObject _startOrEnd=1\n",
			"show " + Shaman + "\nwait 2\nshow " + Shaman + "\nshow GameStageSet\n");
		Assert.True(At(shows[2], Shaman).x > At(shows[1], Shaman).x + 0.5f);
		Assert.Equal(At(shows[1], Shaman).y, At(shows[2], Shaman).y);
		Assert.Equal(At(shows[2], Shaman).x, At(shows[3], "Lift").x);
	}

	[Fact]
	public void ASmallSpringThrowsTheShamanHigherThanAJump()
	{
		// The spring sits under the start point; after the jump, the shaman's height at 1.15 s
		// must be more than 0.2 above its height at 0.35 s.
		string[] shows = Play(Layout + "Forest0010001/Spring pos=(-1.4,-0.55,0) prefab=StageObjects/StagePatternObjectUsefulSmallSpring\n",
			"click UI/DHControllerPanel/JumpButton\nwait 0.35\nshow " + Shaman + "\nwait 0.8\nshow " + Shaman + "\n");
		Assert.True(At(shows[2], Shaman).y > At(shows[1], Shaman).y + 0.2f);
	}

	[Fact]
	public void PickupsCountOnTheHudTheKeyOpensTheGateAndTheStarIsKeptAtTheEnd()
	{
		// The shipped example layout (README, "Stage layouts").
		string[] shows = PlayIn(Path.Combine(AppContext.BaseDirectory, "Layouts"),
			"hold D 1.5\nshow UI/GamePlayUIPanel\nshow UI/DHControllerPanel/Attack2Button\nwait 3\nshow GameStageSet\nhold D 1.5\nwait 2\nshow UI/GameResultSuccessUIPanel\n");
		Assert.Matches("Coin sprite=\\S+\\s+Label label=\"1\"", shows[1]);
		Assert.Contains("Star1 sprite=Img_StageCollectionUIStar_Fill", shows[1]);
		Assert.Contains("Yellow sprite=Img_Key_Yellow", shows[1]);
		Assert.Contains("label=\"6,400\"", shows[1]);
		Assert.Contains("label=\"11\"", shows[2]);
		Assert.True(At(shows[3], "Gate").y < -0.8f);
		Assert.Contains("label=\"Stage 1\"", shows[4]);
		// Collection index 0, the star, must be in stage 1's saved info after the run.
		Assert.Contains(0, Managers.UserData.GetStagePlayInfo(1).StageCollectionsInfoList);
	}

	[Fact]
	public void AnInformationBoardToasts()
	{
		// The board is 0.3 right of the start, so 0.3 s of walking reaches it and its toast.
		string[] shows = Play(Layout + "Forest0010001/Board pos=(-1.1,-0.45,0) prefab=StageObjects/StagePatternObjectInformationObject\n",
			"hold D 0.3\nshow UI/ToastUIPanel\n");
		Assert.Contains("to move the character.", shows[1]);
	}

	[Fact]
	public void ABubbleFlowerFloatsTheShamanInABubbleWithoutAttacks()
	{
		// The flower is 0.5 right of the start; during the bubble Attack1 is disabled, and 6 s
		// later the bubble must be gone.
		string[] shows = Play(Layout + "Forest0010001/Flower pos=(-0.9,-0.45,0) prefab=StageObjects/StagePatternObjectBubbleFlower\n",
			"hold D 0.6\nshow " + Shaman + "\nclick UI/DHControllerPanel/Attack1Button\nwait 6\nshow " + Shaman + "\n");
		Assert.Contains("Bubble at=", shows[1]);
		Assert.Contains("Attack1Button is disabled", shows[1]);
		Assert.DoesNotContain("Bubble at=", shows[2]);
	}

	[Fact]
	public void AGateStaysShutWithoutItsKeyAndSaysWhichKeyItWants()
	{
		// The gate wants key 1002 and the layout gives no key, so walking 2 s gets the blue key
		// toast; the gate stays above -0.5 and the shaman left of -0.6.
		string[] shows = Play(Layout + "Forest0010001/Gate pos=(-0.6,-0.35,0) prefab=StageObjects/StagePatternObjectGateTrap | StagePatternObjectGateTrap _keyIndexNumber=1002\n",
			"hold D 2\nshow UI/ToastUIPanel\nwait 3\nshow GameStageSet\nshow " + Shaman + "\n");
		Assert.Contains("blue key", shows[1]);
		Assert.True(At(shows[2], "Gate").y > -0.5f);
		Assert.True(At(shows[3], Shaman).x < -0.6f);
	}

	[Fact]
	public void ADamagedTrapHurtsByItsBalanceDamageAndByHalfWithDefenseUP()
	{
		// The stone at 1.5 is out of the shaman's way during the 1 s wait, so each hit below comes
		// only from invoking OnTriggerEnter with its collider.
		Play(Layout + "Forest0010001/Stone pos=(1.5,-0.5,0) prefab=StageObjects/StagePatternObjectDamagedTrapStone\n", "wait 1\n");
		ShamanCommonCharacter shaman = Find<ShamanCommonCharacter>(Shaman);
		StagePatternObjectDamagedTrap stone = Find<StagePatternObjectDamagedTrap>(Set + "Stone");
		MethodInfo touch = typeof(ShamanCommonCharacter).GetMethod("OnTriggerEnter", BindingFlags.Instance | BindingFlags.NonPublic);
		// Returns the gauge drop of one touch; the 2 s run happens after the reading, so it plays
		// no part in the returned value.
		Func<float> hit = () => {
			float before = Managers.UserData.GamePlayCharacterHealthGauge;
			touch.Invoke(shaman, new object[] { stone.ThisCollider });
			float after = Managers.UserData.GamePlayCharacterHealthGauge;
			Player.RunSeconds(2f);
			return before - after;
		};
		// The damage is read from the balance data, not fixed, and the check is exact float
		// equality; with IsDefenseUP set, the drop must equal it times BuffItemDefenseUPValue.
		float damage = Managers.GameBalanceData.GetDamagedTrapData(1011, 1).ObjectAttackDamage;
		Assert.Equal(damage, hit());
		Find<GameManager>("GameManager").IsDefenseUP = true;
		Assert.Equal(damage * Managers.GameBalanceData.BuffItemDefenseUPValue, hit());
	}

	[Fact]
	public void AnEnemyDropsOnlyWhatItsBalanceDataGivesIt()
	{
		Play(Layout + "Forest0010001/Monkey1 pos=(0.5,-0.45,0) prefab=StageObjects/StagePatternObjectEnemyMoveMonkey1\n"
			+ "Forest0010001/Monkey2 pos=(1.5,-0.45,0) prefab=StageObjects/StagePatternObjectEnemyMoveMonkey2\n", "wait 1\n");
		GameBalanceDataManager balance = Managers.GameBalanceData;
		foreach (int enemy in new[] { 1001, 1002 }) {
			GameBalanceDataManager.EnemyMoveData data = balance.GetEnemyMoveData(enemy, 1);
			// Monkey1 never drops anything, Monkey2 always drops a coin.
			GameBalanceDataManager.DropProbabilityData drop = data.DropProbability;
			// The edited entry replaces each enemy id's balance list before either monkey is hit,
			// so the drops below come from these values.
			drop.SetDropProbabilityData(enemy == 1002 ? 100 : 0, 0, enemy == 1001 ? 100 : 0, 0, 0, 0);
			data.DropProbability = drop;
			balance.SetEnemyMoveBalance(enemy, new List<GameBalanceDataManager.EnemyMoveData> { data });
		}
		StagePatternObjectEnemyMove monkey2 = Find<StagePatternObjectEnemyMove>(Set + "Monkey2");
		// 1000 damage is meant to end each monkey at once; the 0.2 s run then gives the drops time
		// to appear.
		Find<StagePatternObjectEnemyMove>(Set + "Monkey1").DamageToObject(1000f);
		monkey2.DamageToObject(1000f);
		Player.RunSeconds(0.2f);
		List<string> drops = new List<string>();
		// Only active root objects named "Drop..." count, so inactive pooled objects don't show up
		// as drops.
		foreach (GameObject root in Player.RootObjects())
			if (root.activeSelf && root.name.StartsWith("Drop")) drops.Add(root.name);
		Assert.Equal(new[] { "DropCoinObject_GoldCoin1(Clone)" }, drops);
		// The one coin must lie within 0.8 on x of where Monkey2 was.
		Assert.InRange(GameObject.Find("DropCoinObject_GoldCoin1(Clone)").transform.position.x, monkey2.ThisTransform.position.x - 0.8f, monkey2.ThisTransform.position.x + 0.8f);
	}

	[Fact]
	public void AGoneEnemyWithRevivesLeftComesBackWhenItsSetIsSeenAgain()
	{
		Play(Layout + "Forest0010001/Piranha pos=(1.5,-0.45,0) prefab=StageObjects/StagePatternObjectEnemyBoundPiranha1\n", "wait 1\n");
		StagePatternObjectSet set = Find<StagePatternObjectSet>("GameStageSet(Clone)/Forest0010001(Clone)");
		StagePatternObjectEnemyBound piranha = Find<StagePatternObjectEnemyBound>(Set + "Piranha");
		Assert.Equal(Managers.GameBalanceData.GetEnemyBoundData(2001, 1).ReviveCount, piranha.ReviveCount);
		// Runs ReviveCount + 1 times. With ReviveCount 2, passes 2 and 1 bring the piranha back
		// when its set is hidden and shown again, and pass 0 leaves it gone.
		for (int revives = piranha.ReviveCount; revives >= 0; revives--) {
			piranha.DamageToObject(1000f);
			Player.RunSeconds(1f);
			Assert.Null(GameObject.Find(Set + "Piranha"));
			set.OnPatternObjectSetInvisible();
			set.OnPatternObjectSetVisible();
			Assert.Equal(revives > 0, GameObject.Find(Set + "Piranha") != null);
		}
		Assert.True(piranha.IsRevive);
	}
}
