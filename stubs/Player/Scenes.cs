// The host that plays Unity's part: builds each scene the game loads by name, in its plainest form.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	static GameObject canvas;

	/// <summary>PlayerLoop.SceneBuilder: the objects the scripts look up, with the scripts attached and their Inspector fields set.</summary>
	public static void Build(string name)
	{
		canvas = new GameObject("Canvas");
		switch (name)
		{
		case "Splash":
			Cam(typeof(Priterex));
			Img("Logo", "priterex");
			break;
		case "Language":
			Add<LangSelect>(Cam(), s => {
				s.english = Spr("english"); s.german = Spr("german"); s.italian = Spr("italian");
				s.spanish = Spr("spanish"); s.frensch = Spr("french");
				s.NextPage = Spr("next"); s.NextPage0 = Spr("next0"); s.PrevPage = Spr("prev"); s.PrevPage0 = Spr("prev0");
			});
			Img("Flag", "english");
			Img("Left", "prev0");
			Img("Right", "next0");
			Txt("Text", "Language setting only affects instructions and game alerts");
			Img("Ok", "ok");
			break;
		case "MainMenu":
			Add<MainMenu>(Cam(typeof(DailyBonus)), s => { s.sound = Spr("sound"); s.sound0 = Spr("sound0"); });
			foreach (string[] b in new[] { new[] { "Play", "play0" }, new[] { "Store", "store0" }, new[] { "Comp", "competition0" }, new[] { "htPlay", "howtoplay0" }, new[] { "Sound", "sound" } })
				Img(b[0], b[1]);
			Box("DailyBonusMsgBox", "Daily bonus: 25 free lines for each day!", "Tagesbonus: 25 Gratislinien für jeden Tag!",
				"Bonus du jour : 25 lignes gratuites par jour !", "Bonus giornaliero: 25 linee gratis per ogni giorno!", "Bono diario: ¡25 líneas gratis por cada día!");
			break;
		case "PlayMenu":
			Cam(typeof(PlayMenu));
			Txt("Title", "Choose how to play", "Wähle, wie du spielen willst", "Choisissez comment jouer", "Scegli come giocare", "Elige cómo jugar");
			Img("Original", "original0");
			Img("Challenge", "challenge0");
			Img("Design", "design0");
			Img("Back", "back0");
			Hint(SettingsFile.KEY_Tutorial_PlayMeny, "Tap a mode to start", "Tippe auf einen Modus, um zu beginnen",
				"Touchez un mode pour commencer", "Tocca una modalità per iniziare", "Toca un modo para empezar");
			break;
		case "Store":
			Cam(typeof(Store));
			Txt("Title", "Store", "Laden", "Boutique", "Negozio", "Tienda");
			foreach (string b in new[] { "BuyLines", "BuyPowers", "BuyDesignPro", "Restore", "Back" })
				Img(b, b.ToLower() + "0");
			break;
		case "Competition":
			Cam(typeof(Competition));
			Img("Leaderboard", "Leaderboard0");
			Img("Achievements", "Achievements0");
			Img("Back", "back0");
			break;
		case "HowToPlay":
			Cam(typeof(Competition));
			Txt("Text", "Draw lines to guide the falling ball into the target. The fewer lines you use, the more stars you earn. Items change the ball: heavy, light, no gravity, wind. Avoid the bomb!",
				"Zeichne Linien, um die fallende Kugel ins Ziel zu lenken. Je weniger Linien du brauchst, desto mehr Sterne bekommst du. Gegenstände verändern die Kugel: schwer, leicht, schwerelos, Wind. Meide die Bombe!",
				"Tracez des lignes pour guider la balle qui tombe jusqu'à la cible. Moins vous utilisez de lignes, plus vous gagnez d'étoiles. Les objets changent la balle : lourde, légère, sans gravité, vent. Évitez la bombe !",
				"Disegna linee per guidare la palla che cade nel bersaglio. Meno linee usi, più stelle guadagni. Gli oggetti cambiano la palla: pesante, leggera, senza gravità, vento. Evita la bomba!",
				"Dibuja líneas para guiar la bola que cae hasta el objetivo. Cuantas menos líneas uses, más estrellas ganas. Los objetos cambian la bola: pesada, ligera, sin gravedad, viento. ¡Evita la bomba!");
			Img("Back", "back0");
			break;
		case "LevelSelect":
			Add<levelSelect>(Cam(), s => {
				s.SLicon = Spr("lock"); s.S0icon = Spr("star0"); s.S1icon = Spr("star1"); s.S2icon = Spr("star2"); s.S3icon = Spr("star3");
				s.NextPage = Spr("next"); s.NextPage0 = Spr("next0"); s.PrevPage = Spr("prev"); s.PrevPage0 = Spr("prev0");
			});
			Icons(true);
			break;
		case "ChallengeSelect":
			Add<challengeSelect>(Cam(), s => {
				s.SLicon = Spr("lock"); s.S0icon = Spr("star0"); s.S1icon = Spr("star1"); s.S2icon = Spr("star2"); s.S3icon = Spr("star3");
				s.NextPage = Spr("next"); s.NextPage0 = Spr("next0"); s.PrevPage = Spr("prev"); s.PrevPage0 = Spr("prev0");
			});
			Icons(false);
			Img("Add", "add0");
			Field(Box("ChallengeMsgBox", "Name of the level to download"), "InputField");
			Box("ErrMsg", "The level could not be downloaded");
			Hint(SettingsFile.KEY_Tutorial_ChallengeSelect, "Tap + to download a level by its name", "Tippe auf +, um ein Level über seinen Namen zu laden",
				"Touchez + pour télécharger un niveau par son nom", "Tocca + per scaricare un livello con il suo nome", "Toca + para descargar un nivel por su nombre");
			break;
		case "S1":
		case "ChallengeDisplay":
			Add<GameManager>(Cam(typeof(HUD)), s => { s.Mat = new Material { name = "LineMat" }; s.physMat = new PhysicsMaterial2D { name = "Bounce" }; });
			PlayHud();
			break;
		case "ScoreScene":
			Add<ScoreDisplay>(Cam(), s => {
				s.noneScore = Spr("stars0"); s.yellowScore = Spr("stars1"); s.CyanScore = Spr("stars2"); s.PinkScore = Spr("stars3");
				s.ContinueOn = Spr("continue"); s.ContinueOff = Spr("continue0"); s.ReplayOn = Spr("replay"); s.ReplayOff = Spr("replay0");
				s.FacebookOn = Spr("facebook"); s.TwitterOn = Spr("twitter");
			});
			Txt("Level", "LEVEL");
			Txt("Used", "/ X 0");
			Img("Score", "stars0");
			foreach (string b in new[] { "Replay", "Continue", "Facebook", "Twitter" })
				Img(b, b.ToLower() + "0");
			Box("MsgBox", "Thanks for sharing: 25 free lines!");
			Box("MsgBoxErr", "Sharing failed");
			break;
		case "Editor":
			Add<EditorManager>(Cam(typeof(HUD)), s => { s.Mat = new Material { name = "LineMat" }; s.physMat = new PhysicsMaterial2D { name = "Bounce" }; });
			PlayHud();
			string[] icons = { "delete", "targets", "multi", "lines", "playtest", "bomb", "light", "heavy", "nogravity", "windright", "windleft",
				"whiteline", "greenline", "yellowline", "orangeline", "redline", "x2", "x3", "x4", "ball", "target", "smalltarget" };
			for (int i = -5; i <= 16; i++)
				Img(i.ToString(), icons[i + 5] + "0");
			Img("Facebook", "facebook0");
			Img("Twitter", "twitter0");
			Box("MsgBox", "Choose a coloured line to play the level");
			Box("ErrMsg", "Place a ball and a target first (or the upload failed)");
			GameObject save = Box("SaveMsgBox", "Save the level?");
			Img("No", "no", save);
			GameObject file = Box("FileNameMsgBox", "Name your level");
			Field(file, "InputField");
			Field(file, "AuthorName");
			Field(file, "GreenLimit");
			string[] colours = { "green", "yellow", "orange", "red" };
			for (int i = 17; i <= 20; i++)
				Img(i.ToString(), colours[i - 17] + "0", file);
			Box("MsgBox2", "Level uploaded, its name: ");
			Hint(SettingsFile.KEY_Tutorial_Editor, "Choose an item, then tap the screen to place it", "Wähle ein Objekt und tippe dann auf den Bildschirm, um es zu platzieren",
				"Choisissez un objet, puis touchez l'écran pour le placer", "Scegli un oggetto, poi tocca lo schermo per posizionarlo", "Elige un objeto y toca la pantalla para colocarlo");
			break;
		default:
			// Unity refuses to load a scene that is not in the build and logs an error. Here an
			// unknown name only writes a log line, and builds nothing but the empty Canvas made
			// above.
			Debug.Log("Scenes: no scene named " + name);
			break;
		}
	}

	/// <summary>Adds a component with its fields set before Awake, as the Inspector does.</summary>
	public static T Add<T>(GameObject go, Action<T> set = null) where T : Component, new()
	{
		// The object is switched off while the component is added and its fields are set, then put
		// back to its earlier state. This stands in for the Inspector's serialized fields, which
		// Unity fills before Awake; an object that was already inactive stays inactive.
		bool active = go.activeSelf;
		go.SetActive(false);
		T c = go.AddComponent<T>();
		set?.Invoke(c);
		go.SetActive(active);
		return c;
	}

	static Sprite Spr(string name) { return Resources.Load<Sprite>(name); }

	static GameObject Cam(params Type[] scripts)
	{
		GameObject cam = new GameObject("Main Camera") { tag = "MainCamera" };
		cam.transform.position = new Vector3(0, 0, -10);
		cam.AddComponent<Camera>().orthographicSize = 5;
		foreach (Type t in scripts)
			typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(t).Invoke(cam, null);
		return cam;
	}

	static GameObject Node(string name, GameObject parent)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = (parent ?? canvas).transform;
		return go;
	}

	static GameObject Img(string name, string sprite, GameObject parent = null)
	{
		GameObject go = Node(name, parent);
		go.AddComponent<Image>().sprite = Spr(sprite);
		return go;
	}

	/// <summary>A Text; with translations (German, French, Italian, Spanish) it gets UITextLocalization.</summary>
	static GameObject Txt(string name, string text, GameObject parent, params string[] loc)
	{
		GameObject go = Node(name, parent);
		go.AddComponent<Text>().text = text;
		if (loc.Length == 4)
			Add<UITextLocalization>(go, l => { l.German = loc[0]; l.French = loc[1]; l.Italian = loc[2]; l.Spanish = loc[3]; });
		return go;
	}
	static GameObject Txt(string name, string text, params string[] loc) { return Txt(name, text, null, loc); }

	/// <summary>A hidden message box under Canvas with its Text and Ok button.</summary>
	static GameObject Box(string name, string text, params string[] loc)
	{
		GameObject box = Img(name, "msgbox");
		box.SetActive(false);
		Txt("Text", text, box, loc);
		Img("Ok", "ok", box);
		return box;
	}

	static void Field(GameObject parent, string name) { Txt("Text", "", Img(name, "inputfield", parent)); }

	static void Hint(string key, string text, params string[] loc)
	{
		Add<Tutorial>(Txt("Tutorial", text, loc), t => { t.Key = key; t.Time = 5000; });
	}

	/// <summary>Level icons I1..I12 with their number labels, paging arrows and Back.</summary>
	static void Icons(bool builtIn)
	{
		for (int i = 1; i <= 12; i++)
		{
			GameObject label = Txt("Text", i.ToString(), Img("I" + i, "lock"));
			if (builtIn) label.AddComponent<LoadPlayLevel>();
		}
		Img("left", "prev0");
		Img("right", "next0");
		Img("Back", "back0");
	}

	/// <summary>What PlayScene finds: the splash effects and the HUD's buttons and counters.</summary>
	static void PlayHud()
	{
		new GameObject("PS").AddComponent<ParticleSystem>();
		new GameObject("PSBomb").AddComponent<ParticleSystem>();
		Img("Back", "back0");
		Img("Reset", "reset0");
		foreach (string c in new[] { "LinesCount", "FreezeCount", "EnlargeCount", "SlowMotionCount" })
			Txt(c, "0");
	}
}
