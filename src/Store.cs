/*
 * Store screen. Escape and HandleBack return to the main menu. Each buy button starts a Game_IAP
 * purchase, and RestorePurchases asks for past purchases; all of them report through
 * PurchaseCallback, which applies the product's effect to the save or settings file by product ID.
 */
using UnityEngine;

public class Store : MonoBehaviour
{
	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
			Application.LoadLevel("MainMenu");
	}

	public void HandleBack() {
		Audio.GetInstance().PlaySFX(Audio.SFX.Button);
		Application.LoadLevel("MainMenu");
	}

	public void BuyLines() {
		Audio.GetInstance().PlaySFX(Audio.SFX.Button);
		Game_IAP.GetInstance().Purchase(Game_IAP.UnlockLines_ID, PurchaseCallback);
	}

	public void BuyPowers() {
		Audio.GetInstance().PlaySFX(Audio.SFX.Button);
		Game_IAP.GetInstance().Purchase(Game_IAP.BuyPowers_ID, PurchaseCallback);
	}
		
	public void BuyDesignPro() {
		Audio.GetInstance().PlaySFX(Audio.SFX.Button);
		Game_IAP.GetInstance().Purchase(Game_IAP.UnlockDesign_ID, PurchaseCallback);
	}
		
	public void RestorePurchases() {
		Audio.GetInstance().PlaySFX(Audio.SFX.Button);
		Game_IAP.GetInstance().QueryPurchases(PurchaseCallback);
	}
		
	/// <summary>
	/// BuyPowers sets all three power-up counts to 9 rather than adding to them. UnlockLines sets
	/// the stock to 999 and the infinite-lines flag, and UnlockDesign sets its own flag. Settings
	/// are saved only in the branches that change them, while the save file is written on every
	/// call, even for an unmatched ID.
	/// </summary>
	void PurchaseCallback(string prod) {
		if (prod == Game_IAP.BuyPowers_ID) {
			SaveFile.GetInstance().SaveObj.PowerupEnlarge = SaveFile.GetInstance().SaveObj.PowerUpFreeze = SaveFile.GetInstance().SaveObj.PowerUpSlowMotion = 9;
		} else if (prod == Game_IAP.BuyLines_ID) {
			SaveFile.GetInstance().SaveObj.LineStock += 500;
		} else if (prod == Game_IAP.UnlockLines_ID) {
			SaveFile.GetInstance().SaveObj.LineStock = 999;
			SettingsFile.GetInstance().settings.Pairs[SettingsFile.KEY_INFLines] = true;
			SettingsFile.GetInstance().SaveGameFile();
		} else if (prod == Game_IAP.UnlockDesign_ID) {
			SettingsFile.GetInstance().settings.Pairs[SettingsFile.KEY_DesignPro] = true;
			SettingsFile.GetInstance().SaveGameFile();
		}
		SaveFile.GetInstance().SaveGameFile ();
	}
}
