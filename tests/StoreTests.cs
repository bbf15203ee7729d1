/*
 * Tests drive the Store and Competition scenes through the GameTest helpers, booting, loading a
 * scene and issuing call or key commands, then check the saved data on disk, settings flags,
 * sprites, logged output and the current scene.
 */
using Xunit;

/// <summary>The store and the competition screen.</summary>
public class StoreTests : GameTest
{
	[Fact]
	public void BuyingChangesNothingAndRestoreAppliesOwnedProducts()
	{
		Boot();
		Load("Store");
		Do("call BuyLines");
		Do("call BuyPowers");
		Do("call BuyDesignPro");
		// Buying alone must leave the state unchanged: the stock stays at 100, one freeze
		// power-up, and both settings flags false.
		Assert.Equal(100, SavedOnDisk().LineStock);
		Assert.Equal(1, Save.PowerUpFreeze);
		Assert.False(Setting(SettingsFile.KEY_INFLines) || Setting(SettingsFile.KEY_DesignPro));

		// Marking all four products owned first is what gives RestorePurchases something to apply.
		foreach (string id in new[] { Game_IAP.UnlockLines_ID, Game_IAP.BuyLines_ID, Game_IAP.BuyPowers_ID, Game_IAP.UnlockDesign_ID })
			Game_IAP.GetInstance().SetOwned(id);
		Do("call RestorePurchases");
		SaveObject save = SavedOnDisk();
		Assert.Equal(1499, save.LineStock);
		Assert.Equal(new[] { 9, 9, 9 }, new[] { save.PowerUpFreeze, save.PowerupEnlarge, save.PowerUpSlowMotion });
		Assert.True(Setting(SettingsFile.KEY_INFLines) && Setting(SettingsFile.KEY_DesignPro));

		// Both the back call and the Escape key must return to MainMenu, so the scene is reloaded
		// between them.
		Do("call HandleBack");
		Assert.Equal("MainMenu", Scene);
		Load("Store");
		Do("key Escape");
		Assert.Equal("MainMenu", Scene);
	}

	[Fact]
	public void CompetitionShowsLeaderboardAndAchievements()
	{
		Boot();
		Load("Competition");
		Do("call onLeaderboardClick");
		Assert.Equal("Leaderboard", SpriteOf("Canvas/Leaderboard"));
		Assert.Contains("GameSocial: leaderboards", Output.ToString());
		Do("call onAchievementsClick");
		// Opening achievements must switch the leaderboard sprite back to Leaderboard0.
		Assert.Equal("Leaderboard0", SpriteOf("Canvas/Leaderboard"));
		Assert.Equal("Achievements", SpriteOf("Canvas/Achievements"));
		Assert.Contains("GameSocial: achievements", Output.ToString());
		Do("call Back");
		Assert.Equal("MainMenu", Scene);
		Load("Competition");
		Do("key Escape");
		Assert.Equal("MainMenu", Scene);
	}
}
