/*
 * Covers the screens before play: the splash timer, and the first start, where the language scene
 * creates the save and settings files. It also covers growing an older save to 60 levels, push
 * notifications sent through the host, the main and play menus, the daily line bonus and localized
 * texts. Tests write files directly, such as the bonus date through DateSaveFile, before loading a
 * scene. They read results from the save on disk, from sprites and texts, and from console output.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Splash, language, push notifications, main menu, daily bonus, texts, play menu.</summary>
public class MenuTests : GameTest
{
	[Fact]
	public void SplashLoadsLanguageAfterTwoSeconds()
	{
		// At 1.5 seconds the splash is still shown; the language scene follows within two more
		// seconds.
		Load("Splash");
		Host.Wait(1.5);
		Assert.Equal("Splash", Scene);
		WaitFor(() => Scene == "Language", 2);
	}

	[Fact]
	public void FirstStartCreatesFilesAndFlagsWrapAround()
	{
		// A first start gives 60 levels with level 1 open and the rest locked, 100 lines, one of
		// each power-up and five settings, all false.
		Boot();
		SaveObject save = SavedOnDisk();
		Assert.Equal(60, save.Scores.Count);
		Assert.Equal(LevelScore.none, save.Scores[0]);
		Assert.All(save.Scores.Skip(1), s => Assert.Equal(LevelScore.locked, s));
		Assert.Equal(new[] { 100, 1, 1, 1 }, new[] { save.LineStock, save.PowerUpFreeze, save.PowerupEnlarge, save.PowerUpSlowMotion });
		Assert.True(File.Exists(Path.Combine(Data, "settings.pen")));
		Assert.Equal(5, SettingsFile.GetInstance().settings.Pairs.Count);
		Assert.All(SettingsFile.GetInstance().settings.Pairs.Values, v => Assert.False((bool)v));

		// Prev gives French, and two Next calls pass the start language to reach German.
		Do("call Prev");
		Assert.Equal(PlayData.Lang.fr, PlayData.GetInstance().GameLanguage);
		Assert.Equal("french", SpriteOf("Canvas/Flag"));
		Do("call Next");
		Do("call Next");
		Assert.Equal(PlayData.Lang.de, PlayData.GetInstance().GameLanguage);
		Assert.StartsWith("Spracheinstellung", TextOf("Canvas/Text"));
		Do("call proceed");
		Assert.Equal("MainMenu", Scene);
	}

	[Fact]
	public void SaveFileGrowsToSixtyLockedLevels()
	{
		// A 40-level save written before boot is grown to 60: the old scores are kept, the new
		// ones are locked, and the share lists grow too.
		SaveObject old = new SaveObject();
		for (int i = 0; i < 40; i++)
		{
			old.Scores.Add(LevelScore.Three);
			old.TwitterShared.Add(true);
			old.FacebookShared.Add(false);
		}
		SaveFile.GetInstance().SaveObj = old;
		SaveFile.GetInstance().SaveGameFile();
		Boot();
		SaveObject save = SavedOnDisk();
		Assert.Equal(60, save.Scores.Count);
		Assert.Equal(60, save.TwitterShared.Count);
		Assert.Equal(LevelScore.Three, save.Scores[39]);
		Assert.Equal(LevelScore.locked, save.Scores[40]);
	}

	[Fact]
	public void PushNotificationGivesLinesOrOpensStore()
	{
		Boot();
		// notify passes additional data to the push handler: LinesGiveAway=25 takes the stock from
		// 100 to 125, and Update opens the store address.
		Do("notify LinesGiveAway=25");
		Assert.Equal(125, SavedOnDisk().LineStock);
		Do("notify Update=now");
		Assert.Contains("OpenURL: https://apps.example/android/", Output.ToString());
	}

	[Fact]
	public void MainMenuPlaysMusicMutesAndOpensScreens()
	{
		Boot();
		Do("call proceed");
		AudioSource music = Obj("Audio").GetComponent<AudioSource>();
		Assert.Equal("Menu", music.clip.name);
		Assert.True(music.isPlaying);
		Do("call onMuteClick");
		Assert.True(Audio.GetInstance().IsMute());
		Assert.Equal("sound0", SpriteOf("Canvas/Sound"));
		Do("call onMuteClick");
		Assert.False(Audio.GetInstance().IsMute());
		Assert.Equal("sound", SpriteOf("Canvas/Sound"));

		// onPlayClick is called directly, so the pressed sprite can be checked before the scene
		// changes one frame later.
		Obj("Main Camera").GetComponent<MainMenu>().onPlayClick();
		Assert.Equal("play", SpriteOf("Canvas/Play"));
		Host.Frames(1);
		Assert.Equal("PlayMenu", Scene);
		foreach (string[] button in new[] { new[] { "onStoreClick", "Store" }, new[] { "onCompetitionClick", "Competition" }, new[] { "onHowToPlayClick", "HowToPlay" } })
		{
			Load("MainMenu");
			Do("call " + button[0]);
			Assert.Equal(button[1], Scene);
		}
		Load("MainMenu");
		// Escape on the main menu asks to quit instead of loading a scene.
		Do("key Escape");
		Assert.True(PlayerLoop.QuitRequested);
	}

	/// <summary>
	/// Creates the date file if needed, then overwrites it with the given day, month and year.
	/// </summary>
	void SetBonusDate(DateTime date)
	{
		DateSaveFile.GetInstance().CheckGameFile();
		DateSaveFile.GetInstance().SaveObj = new DateSaveObject(date.Day, date.Month, date.Year);
		DateSaveFile.GetInstance().SaveGameFile();
	}

	[Fact]
	public void DailyBonusGivesLinesForEachDayMissed()
	{
		Boot();
		// Three missed days add 75 lines, 25 each, so 100 becomes 175, and the stored date moves
		// to today.
		SetBonusDate(DateTime.Now.AddDays(-3));
		Load("MainMenu");
		WaitFor(() => Shown("Canvas/DailyBonusMsgBox"));
		Assert.Equal(175, SavedOnDisk().LineStock);
		Assert.Equal(DateTime.Now.Day, DateSaveFile.GetInstance().SaveObj.day);
		Do("call HandleOk");
		Assert.False(Shown("Canvas/DailyBonusMsgBox"));
	}

	[Fact]
	public void DailyBonusStopsAtTenDays()
	{
		Boot();
		// Fifteen missed days count as ten: 100 + 10 × 25 = 350.
		SetBonusDate(DateTime.Now.AddDays(-15));
		Load("MainMenu");
		WaitFor(() => Shown("Canvas/DailyBonusMsgBox"));
		Assert.Equal(350, SavedOnDisk().LineStock);
	}

	[Fact]
	public void NoDailyBonusOnTheSameDayOrWithUnlimitedLines()
	{
		Boot();
		// Today's date gives no box. With unlimited lines even two missed days give none, and the
		// stock stays at 100.
		SetBonusDate(DateTime.Now);
		Load("MainMenu");
		Host.Wait(1);
		Assert.False(Shown("Canvas/DailyBonusMsgBox"));
		SetBonusDate(DateTime.Now.AddDays(-2));
		SettingsFile.GetInstance().settings.Pairs[SettingsFile.KEY_INFLines] = true;
		Load("MainMenu");
		Host.Wait(1);
		Assert.False(Shown("Canvas/DailyBonusMsgBox"));
		Assert.Equal(100, SavedOnDisk().LineStock);
	}

	[Fact]
	public void TextsFollowTheChosenLanguage()
	{
		// HowToPlay shows English at first; after Next in the language scene it shows the
		// component's German text.
		Boot();
		Load("HowToPlay");
		Assert.StartsWith("Draw lines", TextOf("Canvas/Text"));
		Load("Language");
		Do("call Next");
		Load("HowToPlay");
		Assert.Equal(Obj("Canvas/Text").GetComponent<UITextLocalization>().German, TextOf("Canvas/Text"));
		Assert.StartsWith("Zeichne", TextOf("Canvas/Text"));
	}

	[Fact]
	public void PlayMenuOpensModesAndShowsItsHintOnce()
	{
		Boot();
		Load("PlayMenu");
		// The hint shows on the first visit, sets its setting, hides within six seconds and stays
		// hidden on the next visit.
		Assert.True(Shown("Canvas/Tutorial"));
		Assert.True(Setting(SettingsFile.KEY_Tutorial_PlayMeny));
		WaitFor(() => !Shown("Canvas/Tutorial"), 6);
		Load("PlayMenu");
		Assert.False(Shown("Canvas/Tutorial"));

		// Original opens LevelSelect and switches the music to Gameplay.
		Do("call HandleOriginal");
		Assert.Equal("LevelSelect", Scene);
		Assert.Equal("Gameplay", Obj("Audio").GetComponent<AudioSource>().clip.name);
		foreach (string[] button in new[] { new[] { "HandleChallenge", "ChallengeSelect" }, new[] { "HandleDesign", "Editor" }, new[] { "Back", "MainMenu" } })
		{
			Load("PlayMenu");
			Do("call " + button[0]);
			Assert.Equal(button[1], Scene);
		}
		Load("PlayMenu");
		// Escape here returns to MainMenu, while on the main menu it asks to quit.
		Do("key Escape");
		Assert.Equal("MainMenu", Scene);
	}
}
