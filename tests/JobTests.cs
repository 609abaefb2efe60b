/*
 * Tests that load a scene through Host, play host event lines, then read the scripts' public
 * fields and the scene's objects to check what the game did. Host and EngineHost keep their state
 * in static fields, so tests must not run side by side; the assembly attribute turns that off.
 * Each test begins with Host.Start (directly or through Duel), which reloads a scene and clears
 * Host's record of what was shown. Random.InitState, where used, must come before the events whose
 * draws it fixes, since nothing else reseeds the shared source.
 */
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One short test a job of ../shared/JOBS.md, then the rules the jobs rest on. Each loads a scene
// as the program does (example/'s Host and Scenes) and plays the host events that example/ takes.
public class JobTests
{
	/// <summary>
	/// The lines run in order, and their printouts are joined so that a test can search every
	/// changed frame at once.
	/// </summary>
	static string Play(params string[] lines) => string.Concat(lines.Select(Host.Do));

	/// <summary>
	/// GameObject.Find sees only active objects, so this relies on the Game object still being
	/// shown after the lines play.
	/// </summary>
	static WizardShotScripts Duel(params string[] lines)
	{
		Host.Start("game");
		Play(lines);
		return GameObject.Find("Game").GetComponent<WizardShotScripts>();
	}

	/// <summary>
	/// Searches shown and hidden objects alike. Prefabs were taken out of the scene by
	/// EngineHost.Asset, so a prefab's name here matches only the copies Instantiate made, named
	/// with "(Clone)".
	/// </summary>
	static GameObject[] All(string name) => EngineHost.sceneObjects.Where(g => g.name == name).ToArray();

	/// <summary>
	/// Only active copies are counted; the bullet prefabs themselves are not in the scene.
	/// </summary>
	static GameObject[] Bullets() => GameObject.FindGameObjectsWithTag("Bullet");

	static GameObject[] PowerUps() => EngineHost.sceneObjects.Where(g => new[] { "bloodUI(Clone)", "speedUI(Clone)", "ddFFUI(Clone)", "powerUI(Clone)" }.Contains(g.name)).ToArray();

	static float[] Speeds(WizardShotScripts game) => new[] { game.bulletMoveScripts.speed, game.bulletAttackScripts.speed, game.bulletMoveScriptsR.speed, game.bulletAttackScriptsR.speed };

	/// <summary>
	/// The closing "wait 0.05" is Math.Round(0.05 * 60) = 3 frames, so the game gets frames after
	/// the fifth shot.
	/// </summary>
	static readonly string[] FiveShots = { "roundaniFinish4", "BlueLAttack", "BlueRAttack", "BlueLAttack", "BlueRAttack", "BlueLAttack", "wait 0.05" };

	// Opens the firing phase, fires from alternating sides 0.25s apart, clears the shots, waits out
	// the window and moves to the replay, which roundaniFinish41 then opens.
	static void Fire(string player, int shots)
	{
		Play("roundaniFinish4");
		// Even shots use the left button and odd shots the right; "wait 0.25" runs 15 frames
		// between them.
		for (int i = 0; i < shots; i++) Play(player + (i % 2 == 0 ? "LAttack" : "RAttack"), "wait 0.25");
		// Each "hit" builds a new collider object that Asset keeps out of the scene; "wait 10"
		// runs 600 frames.
		Play("hit Untagged", "wait 10", "EndFinish");
	}

	// Opens the replay: the first bullet meets the shield and goes, the second hits the defender.
	static void BlockThenHit(string shield, string blocked)
	{
		// "wait 0.1" runs 6 frames, so the first replayed bullet is out before it touches the
		// shield's tag.
		Play("roundaniFinish41", "wait 0.1", "hit " + shield);
		Assert.Empty(Bullets());
		Assert.Single(All(blocked));
		Play("wait 0.3", "hit Untagged");
	}

	[Fact]
	public void LoadingScreenShowsProgressThenLoadsTheLevel()
	{
		Host.Start();
		string shown = Play("StartGame", "wait 0.1");
		// Progress grows by 0.25 in each frame, so four frames after the request Load replaces the
		// scene, within the click's frame plus the 6 frames of "wait 0.1".
		Assert.Contains("+backgroundUI +text +textProgress textProgress=\"0%\"", shown);
		Assert.Contains("textProgress=\"25%\"", shown);
		Assert.Contains("level=game", shown);
		Play("TeachGame", "wait 0.1");
		Assert.Equal("teach", Application.loadedLevelName);
		Play("MainGame", "wait 0.1");
		Assert.Equal("main", Application.loadedLevelName);
	}

	[Fact]
	public void EscapeGoesBackToMainAndQuitsFromMain()
	{
		// Host.Start clears quitRequested, so each scene starts without a leftover quit.
		foreach (string scene in new[] { "teach", "game" }) {
			Host.Start(scene);
			Play("key Escape", "wait 0.1");
			Assert.Equal("main", Application.loadedLevelName);
			Assert.False(EngineHost.quitRequested);
		}
		// After the loop the loaded scene is main. Host prints "quit" only once, guarded by its
		// own quit flag.
		Assert.Contains("quit", Play("key Escape"));
	}

	[Fact]
	public void StudioLinkIsHandedToThePlatform()
	{
		Host.Start();
		// Host.Frame prints the link and then clears openedURL, so it is reported once.
		Assert.Contains("url=https://www.facebook.com/examplestudio", Play("Reaload"));
	}

	[Fact]
	public void TutorialShowsOnePageAndStopsAtTheEnds()
	{
		Host.Start("teach");
		TeachScritps teach = GameObject.Find("Teach").GetComponent<TeachScritps>();
		Play("PrevBtn");
		Assert.Equal(0, teach.teachInt);
		Play("NextBtn", "NextBtn", "NextBtn", "NextBtn");
		Assert.Equal(3, teach.teachInt);
		// Four pages are built by Scenes.Teach; four Next clicks from page 0 stop at index 3, and
		// only that page is left active.
		Assert.Equal(new[] { false, false, false, true }, teach.teach.Select(p => p.activeSelf));
		Play("MainBtn");
		Assert.Equal("main", Application.loadedLevelName);
	}

	[Fact]
	public void FiringPhaseRecordsShotsUpToTheLimitThenEnds()
	{
		// Blue's button before the countdown ends and yellow's in blue's phase fire nothing.
		WizardShotScripts game = Duel("round1Finish", "BlueLAttack", "roundaniFinish4", "YellowLAttack", "BlueLAttack", "wait 0.5", "BlueRAttack");
		Assert.Equal(2, game.shot);
		Assert.Equal(new[] { -1, 1 }, game.shotRL.Take(2));
		// "wait 0.5" is 30 frames of 1/60 s, so the second shot's time is 0.5 to one decimal.
		Assert.Equal(0.5, game.shotTime[1], 1);
		Assert.Equal(2, All("shootR(Clone)").Length);
		// The bullets start at x = -1 and 1, where Scenes.Game placed blue's left and right fire
		// points.
		Assert.Equal(new[] { -1f, 1f }, Bullets().Select(b => b.transform.position.x));
		// Ten more presses leave the count at 10, the limit, although shotTime has 15 slots.
		Play(Enumerable.Repeat("BlueRAttack", 10).ToArray());
		Assert.Equal(10, game.shot);
		Assert.False(game.end.activeSelf);
		Play("hit Untagged", "wait 0.05");
		Assert.True(game.end.activeSelf);
	}

	[Fact]
	public void SpawnWindowClosesTheFiringPhaseEarly()
	{
		// "wait 9.5" and "wait 0.6" run 570 and 36 frames. The end panel appears only in the
		// second span.
		WizardShotScripts game = Duel("roundaniFinish4", "BlueLAttack", "hit Untagged", "wait 9.5");
		Assert.False(game.end.activeSelf);
		Play("wait 0.6");
		Assert.True(game.end.activeSelf);
		Assert.Equal(1, game.shottt);
		// The window stays closed, after the end panel shows and while a bullet still flies.
		Play("BlueLAttack", "wait 0.05");
		Assert.Equal(1, game.shot);
		// The two EndFinish lines move on to yellow's firing phase, whose close is shown by end1.
		game = Duel("EndFinish", "EndFinish", "roundaniFinish4", "YellowLAttack", "wait 10.5", "YellowRAttack");
		Assert.Equal(1, game.shot);
		Play("hit Untagged", "wait 0.05");
		Assert.True(game.end1.activeSelf);
	}

	[Fact]
	public void ReplayKeepsDelaysAndSidesAndTheDefenderRaisesShields()
	{
		WizardShotScripts game = Duel("roundaniFinish4", "BlueLAttack", "wait 0.5", "BlueRAttack", "hit Untagged", "wait 10", "EndFinish", "roundaniFinish41", "wait 0.3");
		Assert.Equal(new[] { -1f }, Bullets().Select(b => b.transform.position.x));
		// Blue's right shot came 0.5 s after the left. At 0.3 s into the replay only the left
		// bullet is out; at 0.7 s the right one is out too. Yellow's right press puts its shield
		// at dfTransformYR.
		Play("YellowRAttack", "wait 0.4");
		Assert.Equal(new[] { -1f, 1f }, Bullets().Select(b => b.transform.position.x));
		Assert.Equal(game.dfTransformYR.position.x, All("dfGameObjectY(Clone)").Single().transform.position.x);
		Assert.False(game.end2.activeSelf);
		Play("hit Untagged", "wait 0.05");
		Assert.True(game.end2.activeSelf);
	}

	[Fact]
	public void PhasesCycleAndRoundsSpeedUpTheBullets()
	{
		WizardShotScripts game = Duel("round1Finish", "roundaniFinish", "roundaniFinish1", "roundaniFinish2", "roundaniFinish3");
		Assert.True(game.battack.activeSelf);
		Assert.Equal(new[] { false, false, false, false, true }, game.roundani.Select(r => r.activeSelf));
		Play("roundaniFinish4");
		Assert.True(game.blueStart);
		Play("EndFinish", "roundaniFinish01", "roundaniFinish11", "roundaniFinish21", "roundaniFinish31", "roundaniFinish41");
		Assert.True(game.yDeff.activeSelf);
		Assert.True(game.blueEnd);
		Play("EndFinish");
		Assert.Equal(2, game.swichInt);
		Assert.True(game.yattack.activeSelf);
		Play("EndFinish");
		Assert.True(game.bDeff.activeSelf);
		Play("EndFinish");
		Assert.Equal(0, game.swichInt);
		Assert.True(game.round2.activeSelf);
		// Four EndFinish lines bring swichInt back to 0; the next round raises all four speeds
		// together.
		Assert.All(Speeds(game), s => Assert.Equal(1.5f, s));
		Play("round2Finish", "EndFinish", "EndFinish", "EndFinish", "EndFinish");
		Assert.False(game.round2.activeSelf);
		Assert.True(game.round3.activeSelf);
		Assert.All(Speeds(game), s => Assert.Equal(2f, s));
		Play("round3Finish");
		Assert.False(game.round3.activeSelf);
	}

	[Fact]
	public void ReplayedBulletsAreBlockedByTheShieldOrHitTheDefender()
	{
		WizardShotScripts game = Duel();
		Fire("Blue", 2);
		BlockThenHit("blueblue", "dfB(Clone)");
		// One hit leaves 9 lives, and the hit effect sits at the defender's height.
		Assert.Equal(9, game.yLive);
		Assert.Equal(game.dfTransformYL.position.y, All("hitB(Clone)").Single().transform.position.y);
		Assert.Single(All("hurtUI(Clone)"));
		Play("EndFinish");
		Fire("Yellow", 3);
		BlockThenHit("yellowyellow", "dfR(Clone)");
		Assert.Equal(9, game.bLive);
		Assert.Equal(game.dfTransformBL.position.y, All("hitR(Clone)").Single().transform.position.y);
		// The third replayed bullet, still flying when the firing phase opens, goes at any contact.
		Play("wait 0.3", "EndFinish");
		Assert.Single(Bullets());
		Play("hit blueblue");
		Assert.Empty(Bullets());
		Assert.Equal(9, game.bLive);
	}

	[Fact]
	public void FiredBulletFliesUpAndOnlyUntaggedContactsRemoveIt()
	{
		Duel("roundaniFinish4", "BlueLAttack", "wait 1");
		GameObject bullet = Bullets().Single();
		// From y = -3, 61 frames at speed 1 carry the bullet about one unit up.
		Assert.Equal(-2, bullet.transform.position.y, 1);
		Play("hit yellowyellow");
		// A destroyed object compares equal to null under Object's == rules; removal happens at
		// the end of the frame.
		Assert.True(bullet != null);
		Play("hit Untagged");
		Assert.True(bullet == null);
	}

	[Fact]
	public void HudShowsPowerLivesAndTheActiveSide()
	{
		WizardShotScripts game = Duel("roundaniFinish4", "BlueLAttack", "BlueRAttack", "BlueLAttack");
		// The lives are set between frames, and the next 3 frames must redraw the hearts; three
		// shots leave 7 of 10 power marks.
		game.bLive = 4;
		game.yLive = 9;
		Play("wait 0.05");
		Assert.Equal(Enumerable.Range(0, 10).Select(a => a < 7), game.power1.Select(p => p.activeSelf));
		Assert.Equal(Enumerable.Range(0, 10).Select(a => a < 4), game.Heart.Select(p => p.activeSelf));
		Assert.Equal(Enumerable.Range(0, 10).Select(a => a < 9), game.Heart1.Select(p => p.activeSelf));
		Assert.True(game.bPower.activeSelf && game.bbtn[1].activeSelf && !game.ybtn[1].activeSelf && !game.yHeart.activeSelf);
		Play("EndFinish");
		Assert.True(!game.bPower.activeSelf && !game.bbtn[1].activeSelf && game.ybtn[1].activeSelf && game.yHeart.activeSelf);
	}

	[Fact]
	public void OnePowerUpOfAFittingKindSpawnsAfterFiveShots()
	{
		// Seeds make the draws repeatable: with seed 1 no power-up appears after five shots, while
		// with seed 3 one appears after seven.
		Random.InitState(1);
		Duel(FiveShots);
		Assert.Empty(PowerUps());
		Random.InitState(3);
		WizardShotScripts game = Duel(FiveShots);
		Play("BlueRAttack", "BlueLAttack", "wait 0.05");
		GameObject speed = PowerUps().Single();
		Assert.Equal("speedUI(Clone)", speed.name);
		Assert.Same(game.skillTransform, speed.transform.parent);
		Assert.Same(game, speed.GetComponent<MoveSpeedScripts>().wizardShotScripts);
	}

	[Fact]
	public void BloodRaisesTheDefendersLifeUpToTen()
	{
		WizardShotScripts game = Duel();
		Fire("Blue", 5);
		Random.InitState(1);
		// "wait 1.5" runs 90 frames before the power-up is clicked.
		Play("roundaniFinish41", "wait 1.5", "BloodUpUp");
		Assert.Equal(10, game.yLive);
		Play("hit Untagged", "wait 0.05", "EndFinish");
		Fire("Yellow", 5);
		Random.InitState(1);
		Play("roundaniFinish41", "wait 1.5");
		// In yellow's replay blue is the defender, so only bLive rises, from 7 to 8.
		game.bLive = 7;
		game.yLive = 9;
		Play("BloodUpUp");
		Assert.Equal(8, game.bLive);
		Assert.Equal(9, game.yLive);
		Assert.Empty(All("bloodUI(Clone)"));
		Assert.Single(All("bloodUIk(Clone)"));
	}

	[Fact]
	public void SpeedRaisesEveryBulletUntilTheReplayEnds()
	{
		Random.InitState(3);
		WizardShotScripts game = Duel(FiveShots);
		Play("SpeedUp", "BlueLAttack");
		Assert.All(Speeds(game), s => Assert.Equal(1.5f, s));
		Assert.Equal(1.5f, Bullets().Last().GetComponent<BulletMoveScripts>().speed);
		Assert.Single(All("speedUIk(Clone)"));
		Assert.Empty(PowerUps());
		Play("EndFinish");
		Assert.All(Speeds(game), s => Assert.Equal(1.5f, s));
		// The raised speed lasts through one EndFinish and drops back to 1 after the second.
		Play("EndFinish");
		Assert.All(Speeds(game), s => Assert.Equal(1f, s));
	}

	[Fact]
	public void ClearBulletsRemovesEveryBullet()
	{
		WizardShotScripts game = Duel();
		Fire("Blue", 5);
		Random.InitState(0);
		Play("roundaniFinish41", "wait 1.5");
		Assert.Equal(5, Bullets().Length);
		Play("DestroyBullet");
		Assert.Empty(Bullets());
		Assert.Empty(PowerUps());
		Assert.Single(All("dfUIk(Clone)"));
	}

	[Fact]
	public void PowerAllowsFifteenShotsUntilTheReplayEnds()
	{
		Random.InitState(2);
		WizardShotScripts game = Duel(FiveShots);
		Play("PowerUpUp");
		// The five shots of FiveShots plus these 12 presses reach 15, the size of the shot arrays.
		Play(Enumerable.Repeat("BlueRAttack", 12).ToArray());
		Assert.Equal(15, game.shot);
		Assert.Single(All("powerUIk(Clone)"));
		Play("hit Untagged", "wait 0.05", "EndFinish");
		Assert.Equal(15, game.shotFight);
		Play("EndFinish");
		Assert.Equal(10, game.shotFight);
	}

	[Fact]
	public void NoLivesLosesAndATieAfterRoundThreeGoesToPlayerTwo()
	{
		WizardShotScripts game = Duel();
		// No frame has run since the lives were set; the 3 frames of "wait 0.05" let the result
		// show.
		game.yLive = 0;
		Play("wait 0.05");
		Assert.True(game.play1Win.activeSelf && !game.play2Win.activeSelf && !game.roundAll.activeSelf);
		// Twelve EndFinish lines are three rounds of four phases with no hits, so the lives stay
		// equal.
		game = Duel(Enumerable.Repeat("EndFinish", 12).ToArray());
		Assert.True(game.play2Win.activeSelf && !game.play1Win.activeSelf);
		game.yLive = 9;
		Play("wait 0.05", "PlayAgainF");
		Assert.True(game.play1Win.activeSelf && game.again.activeSelf && !game.win[0].activeSelf);
		Play("PlayAgainYes");
		// The Game object is found again because the scene may have been rebuilt.
		Assert.Equal(1, GameObject.Find("Game").GetComponent<WizardShotScripts>().roundInt);
		Play("PlayAgainNo");
		Assert.Equal("main", Application.loadedLevelName);
	}

	[Fact]
	public void EffectsRemoveThemselvesAfterTheirTime()
	{
		Duel("roundaniFinish4", "BlueLAttack", "wait 0.9");
		// After the click's frame plus 54 frames the effect is still there, and 12 frames later it
		// is gone.
		Assert.Single(All("shootR(Clone)"));
		Play("wait 0.2");
		Assert.Empty(All("shootR(Clone)"));
	}

	[Fact]
	public void ViewportFollowsItsCorners()
	{
		Host.Start("game");
		Camera viewport = GameObject.Find("Viewport").GetComponent<Camera>();
		// The main camera sits at the origin with size 5 on a 1280x720 screen, so x maps to 640 +
		// 72x and y to 360 + 72y. The corners at x = -4 and 4 land at 352 and 928 pixels, and 576
		// / 1280 = 0.45. The corners at y = 2 and -2 give 288 / 720 = 0.4.
		Assert.Equal(0.45, viewport.rect.width, 3);
		Assert.Equal(0.4, viewport.orthographicSize, 3);
		GameObject.Find("topLeft").transform.position = new Vector3(-6, 3, 0);
		Play("wait 0.02");
		// Moving topLeft to (-6, 3) puts its left edge at 208 / 1280 = 0.1625. Its top edge lands
		// at 576 pixels, so the height is 360 / 720 = 0.5.
		Assert.Equal(0.1625, viewport.rect.x, 3);
		Assert.Equal(0.5, viewport.orthographicSize, 3);
	}
}
