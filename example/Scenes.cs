/*
 * Builds every scene of the game in code, for the engine to run when that scene loads. Register
 * stores one build action per index. The menu build creates the main, difficulty, level list,
 * store and sound objects. All but MainMenu, SoundOn and Mus start inactive, and each button
 * script's public fields are wired to the objects it switches between. Each level build creates
 * the camera, the end-of-level buttons, a timer and a puzzle script whose piece and outline fields
 * are filled by name. Button and Set reach fields through reflection, so a field name a script
 * lacks makes the build throw.
 */
using System.Reflection;
using UnityEngine;

/// <summary>
/// The build's scenes, made in code: 0 the menu, 1 to 27 the levels. Each button's texture is named
/// after what it does.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		Engine.AddScene(0, "menu", Menu);
		for (int i = 1; i <= 27; i++)
		{
			// The copy gives each closure its own number. A for loop has one variable for the
			// whole loop, so lambdas capturing i would all build level 28 once the loop had ended.
			int level = i;
			Engine.AddScene(level, level == 1 ? "iq" : "level" + level, () => Level(level));
		}
	}

	static void Menu()
	{
		GameObject music = new GameObject("Mus");
		music.AddComponent<AudioSource>();
		music.AddComponent<MusicAlways>();

		// SoundOn starts active and SoundOff hidden, and each of the two sound scripts is handed
		// both objects.
		GameObject soundOn = new GameObject("SoundOn"), soundOff = Panel("SoundOff");
		SoundOFFon mute = Button<SoundOFFon>(soundOn, "soundoff", 700, 20);
		mute.soundg = soundOn;
		mute.soundd = soundOff;
		Soundoff unmute = Button<Soundoff>(soundOff, "soundon", 700, 20);
		unmute.soundON = soundOn;
		unmute.soundOFF = soundOff;

		GameObject main = new GameObject("MainMenu"), difficulty = Panel("DifficultyMenu"), more = Panel("MoreGamesMenu");
		MENU menu = main.AddComponent<MENU>();
		menu.mplay = new Texture("play");
		menu.mdifficulty = new Texture("difficulty");
		menu.mmoregames = new Texture("moregames");
		menu.mexit = new Texture("exit");
		menu.width = 16;
		menu.height = 12;
		menu.hd = 2.4f;
		menu.hm = 3.8f;
		menu.he = 5.2f;
		menu.MainMenu = main;
		menu.diffmenu = difficulty;
		menu.mgamesmenu = more;
		DifficultyButtonMenu difficultyButton = Button<DifficultyButtonMenu>(main, "difficulty", 400, 50);
		difficultyButton.MainMenu = main;
		difficultyButton.diffmenu = difficulty;
		MoregamemenuButton moreButton = Button<MoregamemenuButton>(main, "moregames", 400, 170);
		moreButton.MainMenu = main;
		moreButton.mgamesmenu = more;
		Button<ExitBytton>(main, "exit", 400, 290);

		GameObject normal = Panel("NormalLevels"), superior = Panel("SuperiorLevels"), genius = Panel("GeniusLevels");
		NormalLevelButton normalButton = Button<NormalLevelButton>(difficulty, "normal", 50, 50);
		normalButton.DifficultyMenu = difficulty;
		normalButton.normalmenu = normal;
		Superiorlevelbutton superiorButton = Button<Superiorlevelbutton>(difficulty, "superior", 50, 170);
		superiorButton.DifficultyMenu = difficulty;
		superiorButton.supermenu = superior;
		NORMALLevels geniusButton = Button<NORMALLevels>(difficulty, "genius", 50, 290);
		geniusButton.DifficultyMenu = difficulty;
		geniusButton.glmenu = genius;
		Buttons back = Button<Buttons>(difficulty, "back", 400, 50);
		back.back = true;
		back.MainMenu = main;
		back.DifficultyMenu = difficulty;
		Button<Buttons>(difficulty, "home", 400, 170).home = true;

		LevelList<NormalGames>(normal, difficulty, "n", "normallevelmenu", "normallevelmenu", "backn");
		LevelList<Superiorgames>(superior, difficulty, "s", "superiorlevelmenu", "superiorlevelmenu", "backs");
		LevelList<geniusgames>(genius, difficulty, "g", "geniuslevelmenu", "glmenu", "backg");

		string[] stores = { "SmileUp", "Towerdefense", "cityquest", "runsanta", "valentine", "waterboat" };
		// Six store buttons sit in two rows of three, 150 points apart: k 4 gives column 1 and row
		// 1, so x 200 and y 200. The texture is the lowercased name, and the field named after the
		// store, matched ignoring case, is set true.
		for (int k = 0; k < stores.Length; k++)
			Set(Button<Moregames>(more, stores[k].ToLower(), 50 + 150 * (k % 3), 50 + 150 * (k / 3)), stores[k], true);
		Moregames moreBack = Button<Moregames>(more, "back", 50, 350);
		moreBack.Back = true;
		moreBack.mainMenu = main;
		moreBack.MoreGamesMenu = more;
	}

	/// <summary>
	/// Nine level buttons, the list script's own Back (which reopens its moregamesmenu, here the
	/// difficulty menu) and Buttons with the list's back flag.
	/// </summary>
	static void LevelList<T>(GameObject list, GameObject difficulty, string prefix, string listField, string buttonsListField, string backFlag) where T : MonoBehaviour, new()
	{
		// Nine buttons sit in a three by three grid, with columns 150 and rows 120 points apart: k
		// 5 gives (5-1)%3 = 1 and (5-1)/3 = 1, so x 200 and y 170. Each button's texture and its
		// true field both take the prefix and number, such as n5.
		for (int k = 1; k <= 9; k++)
			Set(Button<T>(list, prefix + k, 50 + 150 * ((k - 1) % 3), 50 + 120 * ((k - 1) / 3)), prefix + k, true);
		T back = Button<T>(list, "back", 50, 410);
		Set(back, "Back", true);
		Set(back, "moregamesmenu", difficulty);
		Set(back, listField, list);
		// The two field names differ only for the genius list, whose scripts name the field for
		// that list differently.
		Buttons buttons = Button<Buttons>(list, "back", 400, 410);
		Set(buttons, backFlag, true);
		Set(buttons, buttonsListField, list);
		buttons.DifficultyMenu = difficulty;
	}

	/// <summary>
	/// Level 1 runs lerp (3 pieces), 2 to 9 NormalLerp (5), 10 to 18 TpuzzleLerp (4), 19 to 27
	/// DavidStarLerp (10). Outlines lie in a row above, the pieces in reverse order in a row below.
	/// </summary>
	static void Level(int level)
	{
		// It is named Main Camera because Program.Point finds it by that name. It sits at z -10
		// looking along +z, so with the default size of 5 one world unit spans 60 pixels and the
		// view is about 13.3 units wide and 10 tall.
		GameObject camera = new GameObject("Main Camera");
		camera.AddComponent<Camera>();
		camera.transform.position = new Vector3(0, 0, -10);
		camera.AddComponent<Mouse>();

		ButtonNextLevel next = Button<ButtonNextLevel>(Panel("NextLevel"), "next", 400, 150);
		// After level 27 the next button leads back to the menu, scene 0.
		next.scene = level < 27 ? level + 1 : 0;
		GameObject retry = Button<RetryButton>(Panel("Retry"), "retry", 100, 150).gameObject;
		Button<homebutton>(new GameObject("Home"), "home", 10, 260);

		Timer timer = new GameObject("Timer").AddComponent<Timer>();
		timer.gameObject.AddComponent<GUIText>();
		timer.timers = 60;
		timer.retrybutton = retry;
		timer.nextlevelbutton = next.gameObject;

		GameObject puzzle = new GameObject("Puzzle");
		puzzle.AddComponent<AudioSource>();
		MonoBehaviour script = level == 1 ? puzzle.AddComponent<lerp>() : level <= 9 ? puzzle.AddComponent<NormalLerp>() : level <= 18 ? puzzle.AddComponent<TpuzzleLerp>() : (MonoBehaviour)puzzle.AddComponent<DavidStarLerp>();
		// These fields are set by name on whichever script was chosen, so each of the four puzzle
		// scripts needs all of them.
		Set(script, "levelcomplete", new AudioClip("levelcomplete"));
		Set(script, "buttonnext", next.gameObject);
		Set(script, "retrybutton", retry);
		Set(script, "maincamera", camera);
		int pieces = level == 1 ? 3 : level <= 9 ? 5 : level <= 18 ? 4 : 10;
		for (int k = 1; k <= pieces; k++)
		{
			// The first piece and outline carry no number: k 1 gives kusok and ankor, k 2 gives
			// kusok2 and ankor2.
			string number = k == 1 ? "" : k.ToString();
			GameObject piece = new GameObject("kusok" + number), outline = new GameObject("ankor" + number);
			piece.AddComponent<Collider>();
			// Both rows are centred on x 0 with 1.2 units between neighbours, pieces at y -4 and
			// outlines at y 4. The piece row runs the other way: with 3 pieces, piece 1 lies at x
			// 1.2 and its outline at x -1.2. Only pieces get a Collider, so only they can be hit
			// by Physics.Raycast.
			piece.transform.position = new Vector3((pieces + 1 - k - (pieces + 1) / 2f) * 1.2f, -4, 0);
			outline.transform.position = new Vector3((k - (pieces + 1) / 2f) * 1.2f, 4, 0);
			Set(script, "kusok" + number, piece.transform);
			Set(script, "ankor" + number, outline.transform);
		}
	}

	static GameObject Panel(string name)
	{
		// Panels start inactive, so their scripts get neither Update nor OnGUI, and
		// GameObject.Find does not see them until something activates them.
		GameObject panel = new GameObject(name);
		panel.SetActive(false);
		return panel;
	}

	/// <summary>
	/// Adds a button script and places its top left corner at x, y through its width, height and hm.
	/// </summary>
	static T Button<T>(GameObject panel, string texture, float x, float y) where T : MonoBehaviour, new()
	{
		T button = panel.AddComponent<T>();
		// Every public Texture field gets the same texture, named after the button, which is how
		// Program.Print and the tests tell buttons apart.
		foreach (FieldInfo field in typeof(T).GetFields())
			if (field.FieldType == typeof(Texture))
				field.SetValue(button, new Texture(texture));
		// Width holds Screen.width divided by x, so x 400 stores 2 and x 50 stores 16, while
		// height holds the full 600.
		Set(button, "width", Screen.width / x);
		Set(button, "height", (float)Screen.height);
		Set(button, "hm", y);
		return button;
	}

	/// <summary>
	/// Sets a script's public field by name, as the editor does.
	/// </summary>
	static void Set(object script, string field, object value)
	{
		// IgnoreCase lets a name such as back match a field spelled Back. A name with no public
		// instance field makes GetField return null, and the call then throws
		// NullReferenceException.
		script.GetType().GetField(field, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase).SetValue(script, value);
	}
}
