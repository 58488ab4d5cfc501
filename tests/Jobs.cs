// The game's jobs, played through the scene and the commands of the start (example/), as a user would.
using System;
using System.Linq;
using System.Threading;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Jobs {
	// A fresh scene, then the commands; returns all that they printed.
	static string Play(params string[] commands) {
		return Game.Load() + string.Concat(commands.Select(Game.Do));
	}

	static GameObject Apple(int n) { return Engine.objects.Where(o => o.name == "app(Clone)").ElementAt(n - 1); }

	[Fact]
	public void StartScreenShowsLevelOneGoalApplesAndMusic() {
		string o = Play();
		Assert.Contains("level: Level 1", o);
		Assert.Contains("instructions: Your goal in the first of", o);
		Assert.Contains("car plays aaaa1", o);
		Assert.Equal(20, PlayerPrefs.GetInt("synol"));
		string[] sprites = Engine.objects.Where(a => a.name == "app(Clone)").Select(a => a.GetComponent<SpriteRenderer>().sprite.name).ToArray();
		Assert.Equal(100, sprites.Length);
		Assert.Equal(50, sprites.Count(s => s == "coin"));
		Assert.False(Game.Find("mcqn").activeSelf);
	}

	[Theory]
	[InlineData("click")]
	[InlineData("down 5 5")]
	public void TouchOrClickStartsTheCountdown(string start) {
		string o = Play(start, "wait 5");
		Assert.Matches("(?s)gameover: 3\\.\\.\\..*gameover: 2\\.\\.\\..*gameover: 1\\.\\.\\..*gameover: Go! Go! Go!", o);
		Assert.True(Game.Find("mcqn").activeSelf);
		Assert.True(Game.Find("mcqn").collider.enabled);
	}

	[Fact]
	public void CoinHidesCountsAndSounds() {
		Play("click", "wait 5");
		string o = Game.Do("apple 1");
		Assert.False(Apple(1).activeSelf);
		Assert.Contains("total: Total Coins    1", o);
		Assert.Contains("highscore: High Score     1", o);
		Assert.Contains("sound plays right", o);
		Assert.DoesNotContain("Total Coins", Game.Do("apple 1")); // a hidden coin is not caught again
	}

	[Fact]
	public void RockRestartsAfterFourSecondsWithTheCoinsBack() {
		Play("click", "wait 5", "apple 1", "apple 2");
		string o = Game.Do("apple 60");
		Assert.Contains("gameover: Oh No... That was a rock...", o);
		Assert.Contains("sound plays wrong", o);
		Assert.False(Game.Find("mcqn").collider.enabled);
		Assert.DoesNotContain("Total Coins", Game.Do("apple 3")); // nothing is caught until the restart
		Assert.DoesNotContain("3...", Game.Do("wait 3.5"));
		o = Game.Do("wait 1");
		Assert.Contains("gameover: 3...", o);
		Assert.Contains("total: Total Coins    0", o);
		Assert.True(Apple(1).activeSelf);
		Assert.Equal(2, PlayerPrefs.GetInt("highscore"));
	}

	[Fact]
	public void GoalRaisesTheLevelUpToTheGamesEnd() {
		Play();
		int[] goals = { 20, 25, 35, 50 };
		for (int level = 1; level <= 4; level++) {
			Game.Do("click");
			Game.Do("wait 5");
			for (int n = 1; n < goals[level - 1]; n++) Game.Do("apple " + n);
			Assert.Equal(level, PlayerPrefs.GetInt("level"));
			string o = Game.Do("apple " + goals[level - 1]) + Game.Do("wait 0.1");
			Assert.Contains("gameover: Congratulations you completed / this level!!!", o);
			Assert.Contains("level: Level " + (level + 1), o);
		}
		Assert.Equal(50, PlayerPrefs.GetInt("synol"));
		Assert.Equal(100 + 150 + 200 + 300 + 300, Engine.objects.Count(o => o.name == "app(Clone)"));
		Assert.Contains("instructions: You've completed the game!!!", Game.Do("show"));
	}

	[Fact]
	public void LapEndsAtMiddleTwoThirtySecondsOn() {
		DateTime start = DateTime.Now;
		Play("click", "wait 5", "apple 1", "apple 2", "apple 3");
		Assert.DoesNotContain("Oops", Game.Do("middle2"));
		Thread.Sleep(start.AddSeconds(31) - DateTime.Now);
		Assert.Contains("gameover: Oops you left 17 coins... / Starting again get ready!!!", Game.Do("middle2"));
		string o = Game.Do("wait 2");
		Assert.Contains("gameover: 3...", o);
		Assert.True(Apple(1).activeSelf);
	}
}
