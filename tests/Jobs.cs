// The game's jobs, played through the scene and the commands of the start (example/), as a user would.
using System;
using System.Linq;
using System.Threading;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Game, Engine and PlayerPrefs are static and shared, hence the assembly-wide switch that runs
/// tests one at a time; each test starts from Play or Game.Load, which wipes both the scene and the
/// prefs.
/// </summary>
public class Jobs {
	// A fresh scene, then the commands; returns all that they printed.
	static string Play(params string[] commands) {
		// Returns Load's output first, then each command's output in the given order.
		return Game.Load() + string.Concat(commands.Select(Game.Do));
	}

	[Fact]
	public void StartScreenShowsLevelOneGoalApplesAndMusic() {
		string o = Play();
		Assert.Contains("level: Level 1", o);
		Assert.Contains("instructions: Your goal in the first of", o);
		Assert.Contains("car plays aaaa1", o);
		// The game writes its level goal to synol; level 1's goal is 20.
		Assert.Equal(20, PlayerPrefs.GetInt("synol"));
		string[] sprites = Engine.objects.Where(a => a.name == "app(Clone)").Select(a => a.GetComponent<SpriteRenderer>().sprite.name).ToArray();
		Assert.Equal(100, sprites.Length);
		// Half of the 100 apples are coins, because touchapple hides only items numbered up to 50.
		Assert.Equal(50, sprites.Count(s => s == "coin"));
		Assert.False(Game.Find("mcqn").activeSelf);
	}

	[Theory]
	[InlineData("click")]
	[InlineData("down 5 5")]
	public void TouchOrClickStartsTheCountdown(string start) {
		// wait 5 is 300 frames, long enough for the whole countdown.
		string o = Play(start, "wait 5");
		Assert.Matches("(?s)gameover: 3\\.\\.\\..*gameover: 2\\.\\.\\..*gameover: 1\\.\\.\\..*gameover: Go! Go! Go!", o);
		Assert.True(Game.Find("mcqn").activeSelf);
		Assert.True(Game.Find("mcqn").collider.enabled);
	}

	[Fact]
	public void CoinHidesCountsAndSounds() {
		Play("click", "wait 5");
		string o = Game.Do("apple 1");
		Assert.False(Game.Apple(1).activeSelf);
		Assert.Contains("total: Total Coins    1", o);
		Assert.Contains("highscore: High Score     1", o);
		Assert.Contains("sound plays right", o);
		Assert.DoesNotContain("Total Coins", Game.Do("apple 1")); // a hidden coin is not caught again
	}

	[Fact]
	public void RockRestartsAfterFourSecondsWithTheCoinsBack() {
		Play("click", "wait 5", "apple 1", "apple 2");
		// After a fresh load Start runs in creation order, so apple 60 took posa 60, above 50, and
		// is a rock.
		string o = Game.Do("apple 60");
		Assert.Contains("gameover: Oh No... That was a rock...", o);
		Assert.Contains("sound plays wrong", o);
		Assert.False(Game.Find("mcqn").collider.enabled);
		Assert.DoesNotContain("Total Coins", Game.Do("apple 3")); // nothing is caught until the restart
		// 3.5 s after the rock there is no countdown, and the next second brings it, so the
		// restart falls between.
		Assert.DoesNotContain("3...", Game.Do("wait 3.5"));
		o = Game.Do("wait 1");
		Assert.Contains("gameover: 3...", o);
		Assert.Contains("total: Total Coins    0", o);
		Assert.True(Game.Apple(1).activeSelf);
		// The high score keeps the 2 coins caught, although the total went back to 0.
		Assert.Equal(2, PlayerPrefs.GetInt("highscore"));
	}

	[Fact]
	public void GoalRaisesTheLevelUpToTheGamesEnd() {
		Play();
		int[] goals = { 20, 25, 35, 50 };
		for (int level = 1; level <= 4; level++) {
			Game.Do("click");
			Game.Do("wait 5");
			// Catches one coin short of the goal and checks that the level has not moved; Apple n
			// counts by creation, so these are level 1's apples.
			for (int n = 1; n < goals[level - 1]; n++) Game.Do("apple " + n);
			Assert.Equal(level, PlayerPrefs.GetInt("level", 1));
			string o = Game.Do("apple " + goals[level - 1]) + Game.Do("wait 0.1");
			Assert.Contains("gameover: Congratulations you completed / this level!!!", o);
			Assert.Contains("level: Level " + (level + 1), o);
		}
		Assert.Equal(50, PlayerPrefs.GetInt("synol"));
		// Clones from every level stay in the scene: 1050 in all.
		Assert.Equal(100 + 150 + 200 + 300 + 300, Engine.objects.Count(o => o.name == "app(Clone)"));
		Assert.Contains("instructions: You've completed the game!!!", Game.Do("show"));
		// A relaunch keeps PlayerPrefs, so the game opens at level 5 with only that level's 300
		// apples.
		Assert.Contains("level: Level 5", Game.Load(true));
		Assert.Equal(5, PlayerPrefs.GetInt("level", 1));
		Assert.Equal(300, Engine.objects.Count(o => o.name == "app(Clone)"));
	}

	[Fact]
	public void LapEndsAtMiddleTwoThirtySecondsOn() {
		DateTime start = DateTime.Now;
		Play("click", "wait 5", "apple 1", "apple 2", "apple 3");
		Assert.DoesNotContain("Oops", Game.Do("middle2"));
		// Sleeps until 31 s after the test began; the 17 coins left are the goal of 20 less the 3
		// caught.
		Thread.Sleep(start.AddSeconds(31) - DateTime.Now);
		Assert.Contains("gameover: Oops you left 17 coins... / Starting again get ready!!!", Game.Do("middle2"));
		string o = Game.Do("wait 2");
		Assert.Contains("gameover: 3...", o);
		Assert.True(Game.Apple(1).activeSelf);
	}

	static Vector3 Facing(string name) { return Game.Find(name).transform.rotation * Vector3.forward; }

	static Vector3 Toward(string from, string to) { return (Game.Find(to).transform.position - Game.Find(from).transform.position).normalized; }

	// The body's velocity one frame after it is set.
	static Vector3 After(string name, Vector3 velocity) {
		Rigidbody body = Game.Find(name).GetComponent<Rigidbody>();
		body.velocity = velocity;
		Game.Do("wait 0.02");
		return body.velocity;
	}

	[Fact]
	public void InterstitialIsGooglesFirstThenChartboostsOnceCached() {
		string o = Play("down 5 5");
		Assert.Contains("Google: a blank interstitial shows", o);
		Assert.DoesNotContain("Chartboost", o);
		o = Game.Do("wait 5") + Game.Do("apple 60") + Game.Do("wait 4.5");
		Assert.Contains("Chartboost: a blank interstitial shows", o);
		Assert.DoesNotContain("Google", o);
	}

	[Fact]
	public void KeysAndScreenArrowsSteerUntilTheBarrier() {
		Play("click", "wait 5", "left 1");
		Transform mcqn = Game.Find("mcqn").transform;
		float y = mcqn.position.y;
		Assert.True(y > 10);
		Game.Do("barrier");
		// Presses the left screen arrow after the barrier; mcqn's y must not change.
		Game.Do("down -6 -3");
		Game.Do("wait 1");
		Game.Do("up");
		Assert.Equal(y, mcqn.position.y); // no further that way
		Game.Do("down 6 -3");
		Game.Do("up");
		Assert.True(mcqn.position.y < y);
		y = mcqn.position.y;
		Game.Do("right 1");
		Assert.True(mcqn.position.y < y);
	}

	[Fact]
	public void CarIsPushedOnBelow1200AndHeldBackAbove1500() {
		Play();
		Assert.True(After("car", Vector3.zero).x < -1200); // the car's forward is its left
		// -1300 lies between the bounds, so one frame leaves it as set.
		Assert.Equal(-1300, After("car", new Vector3(-1300, 0, 0)).x);
		Assert.True(After("car", new Vector3(-1600, 0, 0)).x > -1500);
	}

	[Fact]
	public void EyesSliderDragsWithinItsBoundsAndIsSaved() {
		Play("wait 1", "down 3 1.74", "drag 0 5", "up");
		// The eyes key is never saved when the touch misses, so GetFloat falls back to 0.
		Assert.Equal(0, PlayerPrefs.GetFloat("eyes")); // the finger missed the slider
		Game.Do("down 0 1.74");
		Game.Do("drag 0 5");
		// 5 / 3.48 * 100 is about 143.7; precision 1 compares to one decimal place.
		Assert.Equal(5 / 3.48f * 100, PlayerPrefs.GetFloat("eyes"), 1);
		// The drag to 30 is held at the slider's bound of 11.2, which gives about 321.8.
		Game.Do("drag 0 30");
		Assert.Equal(11.2f / 3.48f * 100, PlayerPrefs.GetFloat("eyes"), 1);
	}

	[Fact]
	public void CameraFollowsAndLooksAtTheCar() {
		Play();
		Game.Find("car").transform.position = new Vector3(100, 0, 0);
		Game.Do("wait 1");
		// The camera keeps its load-time offset of (2.07, -0.03, 1.95) from the car, so a car at
		// (100, 0, 0) puts it at (102.07, -0.03, 1.95).
		Assert.True(Vector3.Distance(Game.Find("camera").transform.position, new Vector3(102.072477f, -0.02666138f, 1.954361f)) < 0.01f);
		Assert.True(Vector3.Distance(Facing("camera"), Toward("camera", "car")) < 0.01f);
	}

	[Fact]
	public void FollowerPushesOnNearTheCarAndBackBeyond() {
		Play();
		// At load the follower sits at z -100; moved to -1000 it is pushed the other way.
		Assert.True(After("follower", Vector3.zero).z > 0);
		Game.Find("follower").transform.position = new Vector3(0, 0, -1000);
		Assert.True(After("follower", Vector3.zero).z < 0);
	}

	[Fact]
	public void OpponentsLapSetsAntipalos() {
		// A lap counts once start-finish, middle1, middle2 and start-finish come in that order;
		// skipping middle1 counts nothing.
		Play("opponent start-finish", "opponent middle2", "opponent start-finish");
		Assert.Equal(0, PlayerPrefs.GetInt("antipalos")); // middle1 was missed
		// Play reloads, which wipes the previous antipalos.
		Play("opponent start-finish", "opponent middle1", "opponent middle2");
		Assert.Equal(0, PlayerPrefs.GetInt("antipalos"));
		Game.Do("opponent start-finish");
		Assert.Equal(1, PlayerPrefs.GetInt("antipalos"));
	}

	[Fact]
	public void MarkerIsGreenNearTheCameraAndRedBeyond() {
		Play();
		Assert.Equal(Color.green, Game.Find("marker").renderer.material.color);
		// Moved far from the camera, the marker turns red within one frame.
		Game.Find("marker").transform.position = new Vector3(0, 0, 5000);
		Game.Do("wait 0.02");
		Assert.Equal(Color.red, Game.Find("marker").renderer.material.color);
	}

	[Fact]
	public void BillboardTurnsToTheCamera() {
		Play();
		Game.Find("billboard").transform.position = new Vector3(10, 3, 0);
		Game.Do("wait 1");
		Assert.True(Vector3.Distance(Facing("billboard"), Toward("billboard", "camera")) < 0.01f);
	}

	[Fact]
	public void CacheAsksTheAndroidActivity() {
		Assert.Contains("Android: com.unity3d.player.UnityPlayer.currentActivity.cache()", Play("cache"));
	}
}
