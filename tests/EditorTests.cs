using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The level editor.</summary>
public class EditorTests : GameTest
{
	/// <summary>
	/// Types in the order the editor holds them; a new level already starts with the left and right
	/// wall lines.
	/// </summary>
	DrawObjects[] Placed { get { return DesignerMode.myLevel.DrawItemsList.Select(i => i.type).ToArray(); } }

	/// <summary>
	/// Points are fractions of the screen: "0.4 0.6" gives an item centx of 0.4.
	/// </summary>
	void Place(int button, string at)
	{
		Do("call HandleGUIButton " + button);
		Do("press " + at);
		Do("release " + at);
	}

	/// <summary>
	/// Tool 14 places the ball and tool 15 the target, as the first test's list of placed types
	/// shows.
	/// </summary>
	void OpenEditorWithBallAndTarget()
	{
		Boot();
		Load("Editor");
		Place(14, "0.5 0.7");
		Place(15, "0.8 0.3");
	}

	/// <summary>
	/// Leaves the editor, answers yes to saving, fills name, author and green limit, then confirms.
	/// On bad input the box stays open, so the helper can be called again.
	/// </summary>
	void FillSaveBox(string name, string author, string limit)
	{
		Do("call HandleBackButton");
		Do("call HandleSaveMsgBoxYes");
		Do("type Canvas/FileNameMsgBox/InputField/Text " + name);
		Do("type Canvas/FileNameMsgBox/AuthorName/Text " + author);
		Do("type Canvas/FileNameMsgBox/GreenLimit/Text " + limit);
		Do("call HandleFileNameMsgBoxOk");
	}

	[Fact]
	public void LevelIsPlacedPlayTestedSavedUploadedAndListed()
	{
		OpenEditorWithBallAndTarget();
		Place(2, "0.3 0.5");
		// Tool 9 followed by a stroke draws an orange line, the sixth item: it is breakable, has
		// health 2 and ends at the stroke's x of 0.6.
		Do("call HandleGUIButton 9");
		Do("stroke 0.2 0.4 0.6 0.3");
		Assert.Equal(new[] { DrawObjects.LeftLine, DrawObjects.RightLine, DrawObjects.Ball, DrawObjects.Target, DrawObjects.GravityInc, DrawObjects.OrangeLine }, Placed);
		DrawItem line = DesignerMode.myLevel.DrawItemsList[5];
		Assert.True(line.IsBreakable);
		Assert.Equal(2, line.Health);
		Assert.Equal(0.6f, line.endX, 3);

		// -1 starts a play-test in the editor; "items 1" shows the GravityInc item was built.
		Do("call HandleGUIButton -1");
		Assert.Contains("items 1", Host.Describe());
		Do("stroke 0.4 0.6 0.7 0.5");
		// A line drawn during the play-test also gets health 2.
		Assert.Equal(2, PlayerLoop.Objects.Last(o => o.name == "lineDir").GetComponent<LineColl>().Health);
		Do("trigger ball Target");
		// Reaching the target removes the ball at once. Within four seconds the editor is back,
		// still holding six items, with the play-test sprite off again.
		Assert.Null(Obj("ball"));
		WaitFor(() => Obj("ball") != null, 4);
		Assert.Equal(6, Placed.Length);
		Assert.Equal(4, PlayerLoop.Objects.Count(o => o.GetComponent<EditorExtras>() != null && o.GetComponent<EditorExtras>().DI.type == DrawObjects.Target));
		Assert.Equal("playtest0", SpriteOf("Canvas/-1"));
		// A play-test writes no file.
		Assert.Empty(Directory.GetFiles(Data, "*.penx"));

		// "My Level" gives a file name starting "MyLevel", without the space; the rest of the name
		// is not fixed, so the test reads it from the folder.
		FillSaveBox("My Level", "Ann", "2");
		Assert.False(Shown("Canvas/FileNameMsgBox"));
		string file = Path.GetFileName(Directory.GetFiles(Data, "*.penx").Single());
		Assert.StartsWith("MyLevel", file);
		// After the upload, MsgBox2 ends with the file name minus its five-character ".penx", and
		// the server folder holds the same file.
		WaitFor(() => Shown("Canvas/MsgBox2"));
		Assert.EndsWith(file.Remove(file.Length - 5), TextOf("Canvas/MsgBox2/Text"));
		Assert.True(File.Exists(Path.Combine(ServerLevels, file)));
		// The Facebook share prints the challenge text with that name.
		Do("call HandleFacebook");
		Assert.Contains("I challenge you to pass this level : " + file.Remove(file.Length - 5), Output.ToString());

		// Closing the message goes to PlayMenu; from there the saved level must be the first
		// challenge and keep its name and green limit.
		Do("call HandleMsgBox2Ok");
		Assert.Equal("PlayMenu", Scene);
		Do("call HandleChallenge");
		Do("call PlayLevel 0");
		Assert.Equal("ChallengeDisplay", Scene);
		Assert.Equal("My Level", PlayData.GetInstance().nextLevel.LevelName);
		Assert.Equal(2, PlayData.GetInstance().nextLevel.GreenLimit);
		Assert.Contains("items 1", Host.Describe());
	}

	[Fact]
	public void PlayTestNeedsAColouredLineAndTheEssentials()
	{
		Boot();
		Load("Editor");
		// A play-test on an empty level shows MsgBox. After choosing tool 7 it shows ErrMsg, and
		// it does so again with a ball but no target, while the play-test sprite stays off.
		Do("call HandleGUIButton -1");
		Assert.True(Shown("Canvas/MsgBox"));
		Do("call HandleMsgBoxOk");
		Do("call HandleGUIButton 7");
		Do("call HandleGUIButton -1");
		Assert.True(Shown("Canvas/ErrMsg"));
		Do("call HandleErrMsgOk");
		Place(14, "0.5 0.7");
		Do("call HandleGUIButton 7");
		Do("call HandleGUIButton -1");
		Assert.True(Shown("Canvas/ErrMsg"));
		Assert.Equal("playtest0", SpriteOf("Canvas/-1"));
	}

	[Fact]
	public void PressOnAPlacedObjectSelectsItForDeletion()
	{
		OpenEditorWithBallAndTarget();
		// A second ball moves the single ball instead of adding one, so its centre follows the new
		// point.
		Place(14, "0.4 0.6");
		Assert.Single(Placed, DrawObjects.Ball);
		Assert.Equal(0.4f, DesignerMode.myLevel.DrawItemsList.Last().dd.centx, 3);
		// After only placing, -5 removes nothing and the count stays at four; the bomb below is
		// removed only after a press lands on it.
		Do("call HandleGUIButton -5");
		Assert.Equal(4, Placed.Length);
		Place(0, "0.3 0.5");
		// The second press at the bomb's point selects it instead of adding another bomb.
		Place(0, "0.3 0.5");
		Assert.Single(Placed, DrawObjects.Bomb);
		Do("call HandleGUIButton -5");
		Assert.DoesNotContain(DrawObjects.Bomb, Placed);
		// Deleting the bomb also takes it out of the scene, so the description no longer counts
		// it.
		Assert.DoesNotContain("items 1", Host.Describe());
	}

	[Fact]
	public void SubMenusOpenOnTheirIconAndCloseOnAChoice()
	{
		Boot();
		Load("Editor");
		Assert.False(Shown("Canvas/7"));
		// -2 opens the sub-menu holding tool 7 but not the one holding 11. Choosing 8 closes it
		// and puts yellowline on the -2 icon, and -3 and 0 do the same for the menu holding 12.
		Do("call HandleGUIButton -2");
		Assert.True(Shown("Canvas/7"));
		Assert.False(Shown("Canvas/11"));
		Do("call HandleGUIButton 8");
		Assert.False(Shown("Canvas/7"));
		Assert.Equal("yellowline", SpriteOf("Canvas/-2"));
		Do("call HandleGUIButton -3");
		Assert.True(Shown("Canvas/12"));
		Do("call HandleGUIButton 0");
		Assert.False(Shown("Canvas/12"));
	}

	[Fact]
	public void SavingNeedsANameAnAuthorAndAPositiveLimit()
	{
		OpenEditorWithBallAndTarget();
		// Each box has one bad field: empty name, empty author, a zero limit or a limit that is
		// not a number. None of them writes a file, and the box stays open.
		FillSaveBox("", "Ann", "2");
		FillSaveBox("Lv", "", "2");
		FillSaveBox("Lv", "Ann", "0");
		FillSaveBox("Lv", "Ann", "two");
		Assert.True(Shown("Canvas/FileNameMsgBox"));
		Assert.Empty(Directory.GetFiles(Data, "*.penx"));

		// With the upload sent to another script path, saving ends in ErrMsg, and after OK the
		// editor still places items.
		Camera.main.GetComponent<EditorManager>().URLScript = "http://priterex.example/game/missing.pl";
		FillSaveBox("Lv", "Ann", "2");
		WaitFor(() => Shown("Canvas/ErrMsg"));
		Do("call HandleErrMsgOk");
		Place(0, "0.3 0.5");
		Assert.Contains(DrawObjects.Bomb, Placed);

		// A fresh editor without ball or target refuses to save: asking to save shows ErrMsg and
		// never opens the name box.
		Boot();
		Load("Editor");
		Do("call HandleBackButton");
		Do("call HandleSaveMsgBoxYes");
		Assert.True(Shown("Canvas/ErrMsg"));
		Assert.False(Shown("Canvas/FileNameMsgBox"));
	}
}
