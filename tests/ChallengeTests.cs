/*
 * Plays custom levels from .penx files end to end. Each test boots the game and writes levels with
 * SaveLevel into the data folder, or into the server folder when it tests downloading. It then
 * opens ChallengeSelect and drives it with host commands. Every saved level has the same layout,
 * so assertions can rely on its item count, its GreenLimit and LineHealth of 2, and its ball and
 * target. Results are read from scene names, UI sprites and texts, the host's description and the
 * level file read back from disk.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Challenge levels from .penx files: listing, downloading and playing them, and the items acting on the ball.</summary>
public class ChallengeTests : GameTest
{
	/// <summary>
	/// Sets the item's centre and half-length in dd; the ball and target pass their own sizes, and
	/// every other item gets 0.03.
	/// </summary>
	static DrawItem Item(DrawObjects type, float x, float y, float hl = 0.03f)
	{
		DrawItem item = new DrawItem { type = type };
		item.dd.centx = x;
		item.dd.centy = y;
		item.dd.hl = hl;
		return item;
	}

	/// <summary>
	/// Writes the level to folder/name.penx and returns that path. Extra items sit in one row at y
	/// 0.5, starting at x 0.2 and each next one 0.1 further right, so three items land at 0.2, 0.3
	/// and 0.4.
	/// </summary>
	static string SaveLevel(string folder, string name, params DrawObjects[] items)
	{
		// Score starts at none, so a win can be seen written back into the file; LineHealth 2 is
		// the value the drawn line's Health is checked against below.
		Level level = new Level { LevelName = name, LevelAuthor = "Tester", FileName = name + ".penx", GreenLimit = 2, LineHealth = 2, Score = LevelScore.none };
		level.DrawItemsList.Add(Item(DrawObjects.LeftLine, 0, 0));
		level.DrawItemsList.Add(Item(DrawObjects.RightLine, 1, 0));
		for (int i = 0; i < items.Length; i++)
			level.DrawItemsList.Add(Item(items[i], 0.2f + 0.1f * i, 0.5f));
		level.DrawItemsList.Add(Item(DrawObjects.Ball, 0.5f, 0.7f, 0.01f));
		level.DrawItemsList.Add(Item(DrawObjects.Target, 0.8f, 0.3f, 0.05f));
		string path = Path.Combine(folder, name + ".penx");
		LevelFile.SaveLevelFile(path, level);
		return path;
	}

	[Fact]
	public void ChallengeIsListedPlayedAndItsBestScoreWrittenBack()
	{
		Boot();
		string path = SaveLevel(Data, "Hill", DrawObjects.GravityDec);
		Load("ChallengeSelect");
		// With one level saved, the first icon shows it with no stars and the second icon stays
		// hidden.
		Assert.True(Shown("Canvas/I1"));
		Assert.False(Shown("Canvas/I2"));
		Assert.Equal("star0", SpriteOf("Canvas/I1"));
		// The argument is the icon's index on the current page, as the second-page test shows.
		Do("call PlayLevel 0");
		Assert.Equal("ChallengeDisplay", Scene);
		// "items 1" confirms that the one GravityDec item was built in the scene.
		Assert.Contains("items 1", Host.Describe());
		Do("stroke 0.3 0.5 0.6 0.4");
		Assert.Equal(2, PlayerLoop.Objects.Last(o => o.name == "lineDir").GetComponent<LineColl>().Health);
		Do("trigger ball Target");
		// The score scene loads after a delay, so frames run for up to four seconds.
		WaitFor(() => Scene == "ScoreScene", 4);
		Assert.Equal("Hill", TextOf("Canvas/Level"));
		// The win is stored in the level's own file, and the select screen then shows three stars
		// for it.
		Assert.Equal(LevelScore.Three, LevelFile.ReadLevelFile(path).Score);
		Do("call HandleContinue");
		Assert.Equal("ChallengeSelect", Scene);
		Assert.Equal("star3", SpriteOf("Canvas/I1"));
	}

	[Fact]
	public void SecondPagePlaysItsOwnLevels()
	{
		Boot();
		// Thirteen levels fill more than one page of twelve.
		for (int i = 1; i <= 13; i++)
			SaveLevel(Data, "L" + i);
		// The expected level is taken from the directory's own file order rather than from the
		// name L13.
		string thirteenth = Directory.GetFiles(Data + "/").Where(f => f.EndsWith(".penx")).ElementAt(12);
		Load("ChallengeSelect");
		// Paging must stay in range: left on the first page and right on the last page do not move
		// past the ends. The walk therefore ends on page two, where I1 shows level 13 and I2 is
		// empty.
		Do("call LeftBtn");
		Do("call RightBtn");
		Do("call RightBtn");
		Assert.Equal("13", TextOf("Canvas/I1/Text"));
		Assert.False(Shown("Canvas/I2"));
		Do("call PlayLevel 0");
		// PlayLevel 0 on page two must load that page's level, checked by its name in
		// PlayData.nextLevel.
		Assert.Equal(Path.GetFileNameWithoutExtension(thirteenth), PlayData.GetInstance().nextLevel.LevelName);
	}

	[Fact]
	public void ItemsActOnTheBallAndTheBombLoses()
	{
		Boot();
		// Each trigger of item#1 hits the first item still left. The "items 1" check after five
		// triggers shows that each touched item is removed, which leaves only the bomb.
		string path = SaveLevel(Data, "Items", DrawObjects.GravityInc, DrawObjects.GravityDec, DrawObjects.GravityZero,
			DrawObjects.RightWind, DrawObjects.LeftWind, DrawObjects.Bomb);
		Load("ChallengeSelect");
		Do("call PlayLevel 0");
		Rigidbody2D body = Obj("ball").GetComponent<Rigidbody2D>();
		Do("trigger ball item#1");
		// GravityInc gives gravityScale 5, GravityDec then 1 and GravityZero 0.
		Assert.Equal(5f, body.gravityScale);
		Do("trigger ball item#1");
		Assert.Equal(1f, body.gravityScale);
		Do("trigger ball item#1");
		Assert.Equal(0f, body.gravityScale);
		// RightWind gives velocity x 10 and LeftWind then brings it to 0.
		Do("trigger ball item#1");
		Assert.Equal(10f, body.velocity.x);
		Do("trigger ball item#1");
		Assert.Equal(0f, body.velocity.x);
		Assert.Contains("items 1", Host.Describe());
		Do("trigger ball item#1");
		// The bomb removes the ball and the round is lost, with none in LastScore and in the file.
		Assert.Contains("no ball", Host.Describe());
		WaitFor(() => Scene == "ScoreScene", 4);
		Assert.Equal(LevelScore.none, PlayData.GetInstance().LastScore.Score);
		Assert.Equal(LevelScore.none, LevelFile.ReadLevelFile(path).Score);
	}

	[Fact]
	public void ChallengeIsDownloadedByName()
	{
		Boot();
		// The level exists only in the server folder, so it can reach the data folder only by
		// download.
		SaveLevel(ServerLevels, "Remote");
		Load("ChallengeSelect");
		Do("call AddChallenge");
		// Sets the input field's text; HandleChallengeOk then requests that name.
		Do("type Canvas/ChallengeMsgBox/InputField/Text Remote");
		Do("call HandleChallengeOk");
		Assert.False(Shown("Canvas/ChallengeMsgBox"));
		// The box closes at once, and the download is seen as done when the new level shows as the
		// first icon.
		WaitFor(() => Shown("Canvas/I1"));
		Assert.Equal("Remote", LevelFile.ReadLevelFile(Path.Combine(Data, "Remote.penx")).LevelName);
	}

	[Fact]
	public void BadOrMissingChallengeNamesShowTheError()
	{
		Boot();
		SaveLevel(ServerLevels, "Escape");
		Load("ChallengeSelect");
		// A name with a path part gets ErrMsg at once, and nothing is written outside the data
		// folder, although the server holds Escape.
		Do("type Canvas/ChallengeMsgBox/InputField/Text ../Escape");
		Do("call HandleChallengeOk");
		Assert.True(Shown("Canvas/ErrMsg"));
		Assert.False(File.Exists(Path.Combine(Data, "..", "Escape.penx")));
		Do("call HandlErrMsgOk");
		// A name the server lacks fails only after the request returns, hence WaitFor, and it
		// leaves no file.
		Do("type Canvas/ChallengeMsgBox/InputField/Text Missing");
		Do("call HandleChallengeOk");
		WaitFor(() => Shown("Canvas/ErrMsg"));
		Assert.False(File.Exists(Path.Combine(Data, "Missing.penx")));
	}
}
