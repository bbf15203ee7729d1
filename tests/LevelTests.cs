using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Analytics;
using Xunit;

/// <summary>Level select, playing a built-in level, the score screen and sharing.</summary>
public class LevelTests : GameTest
{
	/// <summary>Opens built-in level 1 from the level select screen.</summary>
	void PlayLevel1()
	{
		Boot();
		Load("LevelSelect");
		Do("call Canvas/I1/Text HandleIconClick");
		Assert.Equal("S1", Scene);
	}

	/// <summary>
	/// Each stroke ends at a different y, cycling 0.2 to 0.6: the third stroke ends at 0.4 and the
	/// sixth at 0.2 again.
	/// </summary>
	void Win(int lines)
	{
		for (int i = 0; i < lines; i++)
			Do("stroke 0.2 0.3 0.4 0." + (2 + i % 5));
		Do("trigger ball Target");
		WaitFor(() => Scene == "ScoreScene", 4);
	}

	[Fact]
	public void LevelSelectShowsScoresAndPagesWithinBounds()
	{
		Boot();
		Load("LevelSelect");
		// On a fresh save level 1 is open with no stars and level 2 is locked. LeftBtn on the
		// first page stays there, and clicking the locked icon stays on this screen.
		Assert.Equal("star0", SpriteOf("Canvas/I1"));
		Assert.Equal("lock", SpriteOf("Canvas/I2"));
		Do("call LeftBtn");
		Assert.Equal("1", TextOf("Canvas/I1/Text"));
		Do("call Canvas/I2/Text HandleIconClick");
		Assert.Equal("LevelSelect", Scene);

		// With levels 1 to 30 at three stars and 31 open, the screen opens on the page from 25,
		// where I6 is level 30 and I7 is 31. Three RightBtn calls go to 37, then 49, then stay at
		// 49, the last page of 60 levels.
		for (int i = 0; i < 30; i++)
			Save.Scores[i] = LevelScore.Three;
		Save.Scores[30] = LevelScore.none;
		Load("LevelSelect");
		Assert.Equal("25", TextOf("Canvas/I1/Text"));
		Assert.Equal("star3", SpriteOf("Canvas/I6"));
		Assert.Equal("star0", SpriteOf("Canvas/I7"));
		Do("call RightBtn");
		Do("call RightBtn");
		Do("call RightBtn");
		Assert.Equal("49", TextOf("Canvas/I1/Text"));
		// I7 on the last page is level 55, still locked, so the click changes nothing.
		Do("call Canvas/I7/Text HandleIconClick");
		Assert.Equal("LevelSelect", Scene);
		// Back and the Escape key both return to PlayMenu.
		Do("call Back");
		Assert.Equal("PlayMenu", Scene);
		Load("LevelSelect");
		Do("key Escape");
		Assert.Equal("PlayMenu", Scene);
	}

	[Fact]
	public void WinningLevelOneScoresUnlocksAndShowsTheScore()
	{
		PlayLevel1();
		// Level ids in PlayData count from 1, while Scores indexes from 0, so level 1's result is
		// at Scores[0].
		Assert.Equal(1, PlayData.GetInstance().nextLevelId);
		Do("stroke 0.3 0.5 0.7 0.4");
		Assert.Equal("1", TextOf("Canvas/LinesCount"));
		Assert.Contains("lines 4", Host.Describe());
		Do("trigger ball Target");
		WaitFor(() => Scene == "ScoreScene", 4);
		// The win stores Three for level 1, opens level 2 with none and leaves level 3 locked.
		SaveObject save = SavedOnDisk();
		Assert.Equal(LevelScore.Three, save.Scores[0]);
		Assert.Equal(LevelScore.none, save.Scores[1]);
		Assert.Equal(LevelScore.locked, save.Scores[2]);

		Assert.Equal("LEVEL 1", TextOf("Canvas/Level"));
		// "/ X 1" shows the one line used.
		Assert.Equal("/ X 1", TextOf("Canvas/Used"));
		Assert.Equal("stars3", SpriteOf("Canvas/Score"));
		Assert.Equal("continue", SpriteOf("Canvas/Continue"));
		Assert.Equal("replay0", SpriteOf("Canvas/Replay"));
		string output = Output.ToString();
		Assert.Contains("interstitial shown at Default", output);
		Assert.Contains("ACHIEVEMENT_ID_COLLECT_1", output);
		Assert.DoesNotContain("ACHIEVEMENT_ID_COLLECT_5", output);
		Assert.Contains("score 1 posted to LEADERBOARD_ID_COLLECTED_LINES", output);
		Assert.Contains("Level 1 {Score=Three}", Analytics.Sent);
		Do("call HandleContinue");
		Assert.Equal("LevelSelect", Scene);
	}

	[Fact]
	public void StarsFollowTheLineCountAndTheBestIsKept()
	{
		PlayLevel1();
		// Three lines give two stars. A replay with four lines gives one star, but the saved best
		// stays at two.
		Win(3);
		Assert.Equal(LevelScore.Two, Save.Scores[0]);
		Do("call HandleReplay");
		Assert.Equal("S1", Scene);
		Win(4);
		Assert.Equal(LevelScore.One, PlayData.GetInstance().LastScore.Score);
		Assert.Equal(LevelScore.Two, SavedOnDisk().Scores[0]);
	}

	[Fact]
	public void EveryBuiltInLevelBuildsAndTheLastOneStoresItsWin()
	{
		Boot();
		// Every id is built through scene S1 by setting nextLevelId, and each must have a ball and
		// a target with four edges.
		for (int id = 1; id <= 60; id++)
		{
			PlayData.GetInstance().nextLevelId = id;
			Load("S1");
			Assert.NotNull(Obj("ball"));
			Assert.Contains("target edges 4", Host.Describe());
		}
		// Level 60 is the last one loaded, so one win stores at index 59.
		Win(1);
		Assert.Equal(LevelScore.Three, SavedOnDisk().Scores[59]);
		Assert.Equal("LEVEL 60", TextOf("Canvas/Level"));
	}

	[Fact]
	public void BallLeavingTheScreenLoses()
	{
		PlayLevel1();
		// Moving the ball below the screen (y -0.1) or past the right edge (x 1.1) ends the round
		// at once as a loss. Level 2 stays locked, and replay gets the sprite it lacks after a
		// win.
		Do("moveobj ball 0.5 -0.1");
		Assert.Equal("ScoreScene", Scene);
		Assert.Equal(LevelScore.none, PlayData.GetInstance().LastScore.Score);
		Assert.Equal(LevelScore.locked, SavedOnDisk().Scores[1]);
		Assert.Equal("stars0", SpriteOf("Canvas/Score"));
		Assert.Equal("replay", SpriteOf("Canvas/Replay"));
		Do("call HandleReplay");
		Assert.Equal("S1", Scene);
		Do("moveobj ball 1.1 0.5");
		Assert.Equal("ScoreScene", Scene);
	}

	[Fact]
	public void OnlyStrokesBelowTheTopLineDrawAndHudResetsOrLeaves()
	{
		PlayLevel1();
		// The level starts paused with timeScale 0 and resumes on its own within two seconds.
		Assert.Equal(0, Time.timeScale);
		WaitFor(() => Time.timeScale == 1, 2);
		// A stroke from y 0.95 starts above the top line and a zero-length stroke draws nothing,
		// so the count stays 0. The touch then draws a line, which level 1 gives health 4.
		Do("stroke 0.3 0.95 0.7 0.5");
		Do("stroke 0.3 0.5 0.3 0.5");
		Assert.Equal("0", TextOf("Canvas/LinesCount"));
		Do("touch 0.3 0.5 0.6 0.4");
		Assert.Equal("1", TextOf("Canvas/LinesCount"));
		Assert.Equal(4, PlayerLoop.Objects.Last(o => o.name == "lineDir").GetComponent<LineColl>().Health);
		// Reset clears the count and stays in S1; Back goes to LevelSelect.
		Do("call HandleReset");
		Assert.Equal("0", TextOf("Canvas/LinesCount"));
		Assert.Equal("S1", Scene);
		Do("call HandleBack");
		Assert.Equal("LevelSelect", Scene);
	}

	[Fact]
	public void AchievementsFollowTheThreeStarCount()
	{
		Boot();
		// Ten three-star levels reach the 10 achievement but not the 50 one.
		for (int i = 0; i < 10; i++)
			Save.Scores[i] = LevelScore.Three;
		PlayData.GetInstance().LastScore = new ScoreContainer(10, 2, 0, LevelScore.Three);
		Load("ScoreScene");
		string output = Output.ToString();
		Assert.Contains("ACHIEVEMENT_ID_COLLECT_10", output);
		Assert.DoesNotContain("ACHIEVEMENT_ID_COLLECT_50", output);
		Assert.Contains("score 10 posted", output);
	}

	[Fact]
	public void SharingGivesLinesOncePerLevelAndNetwork()
	{
		Boot();
		PlayData.GetInstance().LastScore = new ScoreContainer(1, 1, 0, LevelScore.Three);
		Load("ScoreScene");
		// The first share shows MsgBox. The second Facebook share on this level adds nothing, and
		// Twitter adds its own reward, so the stock goes from 100 to 150 with both flags for level
		// 1 set.
		Do("call HandleFacebook");
		Assert.True(Shown("Canvas/MsgBox"));
		Do("call HandleOk MsgBox");
		Do("call HandleFacebook");
		Do("call HandleTwitter");
		SaveObject save = SavedOnDisk();
		Assert.Equal(150, save.LineStock);
		Assert.True(save.FacebookShared[0] && save.TwitterShared[0]);

		// Without the screenshot file SS.png the Twitter post fails and MsgBoxErr shows.
		File.Delete(Path.Combine(Data, "SS.png"));
		Do("call HandleTwitter");
		Assert.True(Shown("Canvas/MsgBoxErr"));
	}

	[Fact]
	public void NoShareRewardWithUnlimitedLinesOrForChallenges()
	{
		Boot();
		// Unlimited lines block the reward, and so does a serialized level with no MsgBox, so the
		// stock stays at 100.
		SettingsFile.GetInstance().settings.Pairs[SettingsFile.KEY_INFLines] = true;
		PlayData.GetInstance().LastScore = new ScoreContainer(1, 1, 0, LevelScore.Three);
		Load("ScoreScene");
		Do("call HandleFacebook");
		SettingsFile.GetInstance().settings.Pairs[SettingsFile.KEY_INFLines] = false;
		PlayData.GetInstance().nextLevelType = PlayData.LevelType.Serialized;
		PlayData.GetInstance().nextLevel = new Level { LevelName = "Mine" };
		Load("ScoreScene");
		Do("call HandleTwitter");
		Assert.Equal(100, SavedOnDisk().LineStock);
		Assert.False(Shown("Canvas/MsgBox"));
	}
}
