/*
 * Drives the game end to end through Program, as the console host does, and checks the engine
 * state and console lines that result. Each test object sends standard output and error to its own
 * writers and starts a fresh run, so Lines counts only that test's output. Helpers turn button
 * texture names and object positions into click and drag commands. Tests run one at a time because
 * Engine, Input and the console are shared static state.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the game through the start's scenes and typed input, clicking buttons found by their
/// texture name in what the last frame drew.
/// </summary>
public class GameTests
{
	readonly StringWriter output = new StringWriter();
	readonly StringWriter errors = new StringWriter();

	public GameTests()
	{
		Console.SetOut(output);
		Console.SetError(errors);
		NewGame();
	}

	static void NewGame()
	{
		// This static field is not cleared by Engine.Reset, so it would otherwise carry a value
		// from an earlier test into this run.
		MusicAlways.musicplay = null;
		Program.Start();
	}

	/// <summary>
	/// Invariant formatting keeps the dot decimal point that Program.Do parses, and a line it
	/// rejects fails the test.
	/// </summary>
	static void Do(FormattableString line) => Assert.True(Program.Do(FormattableString.Invariant(line)));

	static void Click(string texture, int nth = 0)
	{
		// Several buttons can share a texture, so nth picks among those drawn in the last frame,
		// in draw order, and the click lands on the rect's centre. ElementAt throws when fewer are
		// drawn.
		Rect r = Engine.drawn.Where(b => b.texture.name == texture).ElementAt(nth).rect;
		Do($"click {r.x + r.width / 2} {r.y + r.height / 2}");
	}

	static void Open(string list, string level)
	{
		Click("difficulty", 1);
		Click(list);
		Click(level);
	}

	static string Piece(string name, int k) => k == 1 ? name : name + k;

	static void Drag(string piece, string outline, float below = 0)
	{
		// Below moves the drop point down the screen. At 60 pixels a world unit, a below of 16
		// leaves the piece 0.27 units short of its outline.
		Vector3 from = Program.Point(GameObject.Find(piece)), to = Program.Point(GameObject.Find(outline));
		Do($"drag {from.x} {from.y} {to.x} {to.y + below}");
	}

	static void Solve(int first = 1)
	{
		// Drags pieces from the given number on until a name finds no active object, then runs 60
		// more frames.
		for (int k = first; GameObject.Find(Piece("kusok", k)) != null; k++)
			Drag(Piece("kusok", k), Piece("ankor", k));
		Do($"wait 1");
	}

	static bool Showing(string name) => GameObject.Find(name) != null;
	static bool Drawn(string texture) => Engine.drawn.Any(b => b.texture.name == texture);
	static string TimerText() => GameObject.Find("Timer").GetComponent<GUIText>().text;
	int Lines(string text) => output.ToString().Split('\n').Count(line => line.Contains(text));

	[Fact]
	public void MainMenuOpensMenusPlaysAndQuits()
	{
		Click("difficulty");
		Assert.True(Showing("DifficultyMenu") && !Showing("MainMenu"));
		Click("back");
		Click("moregames");
		Assert.True(Showing("MoreGamesMenu") && !Showing("MainMenu"));
		Click("back");
		// Exit is drawn twice and each click logs a quit. The test goes on after quitRequested
		// because only Program.Main checks it.
		Click("exit");
		Click("exit", 1);
		Assert.Equal(2, Lines("Application: quit"));
		Assert.True(Engine.quitRequested);
		Click("play");
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal("iq", Application.loadedLevelName);
	}

	[Fact]
	public void MenusOpenAndReturn()
	{
		Click("moregames", 1);
		Assert.True(Showing("MoreGamesMenu") && !Showing("MainMenu"));
		Click("back");
		Assert.True(Showing("MainMenu") && !Showing("MoreGamesMenu"));
		Click("difficulty", 1);
		Assert.True(Showing("DifficultyMenu") && !Showing("MainMenu"));
		foreach ((string button, string list) in new[] { ("normal", "NormalLevels"), ("superior", "SuperiorLevels"), ("genius", "GeniusLevels") })
			for (int back = 0; back < 2; back++)
			{
				Click(button);
				Assert.True(Showing(list) && !Showing("DifficultyMenu"));
				Click("back", back);
				Assert.True(Showing("DifficultyMenu") && !Showing(list));
			}
		Click("back");
		Assert.True(Showing("MainMenu") && !Showing("DifficultyMenu"));
		// Engine.Call writes what a script throws to standard error, so an empty writer means no
		// script failed.
		Assert.Equal("", errors.ToString());
	}

	[Theory]
	[InlineData("normal", "n3", 3)]
	[InlineData("superior", "s1", 10)]
	[InlineData("genius", "g9", 27)]
	public void LevelListButtonsLoadTheirLevel(string list, string button, int level)
	{
		// The superior list starts at level 10 and the genius list at 19, so g9 loads 27.
		Open(list, button);
		Assert.Equal(level, Application.loadedLevel);
	}

	[Fact]
	public void StoreButtonOpensItsStore()
	{
		Click("moregames", 1);
		Click("cityquest");
		Assert.Equal(1, Lines("Application: opens https://play.google.com/store/apps/details?id=com.example.cityquest"));
	}

	[Theory]
	[InlineData("normal", "n1")]
	[InlineData("normal", "n2")]
	[InlineData("superior", "s1")]
	[InlineData("genius", "g1")]
	public void PiecesSnapOntoTheirOutlinesAndTheLevelEnds(string list, string level)
	{
		Open(list, level);
		// The first drop lands 16 points below its outline, 0.27 units off, and the remaining
		// pieces are then solved, so the level must not end while one piece is out of place.
		Drag("kusok", "ankor", 16);
		Solve(2);
		Assert.True(Vector3.Distance(GameObject.Find("kusok").transform.position, GameObject.Find("ankor").transform.position) > 0.25f);
		Assert.False(Showing("NextLevel"));
		Assert.Equal(0, Lines("plays levelcomplete"));

		// Solving again drags every piece, the first included, onto its outline; == on Vector3
		// allows a squared distance under 1e-10.
		Solve();
		for (int k = 1; Showing(Piece("kusok", k)); k++)
			Assert.True(GameObject.Find(Piece("kusok", k)).transform.position == GameObject.Find(Piece("ankor", k)).transform.position);
		Assert.Equal(1, Lines("plays levelcomplete"));
		Assert.True(Showing("NextLevel"));
		Assert.Null(GameObject.Find("Main Camera").GetComponent<Mouse>());
	}

	[Fact]
	public void DragMovesOnlyThePieceUnderThePressAndDoubleClickTurnsIt()
	{
		Open("normal", "n1");
		// GUI point 700,450 is world point 5,-2.5, clear of the three pieces of level 1 along y
		// -4, so this press must move nothing.
		Do($"click 700 450");
		// kusok starts at world point 1.2,-4, which is GUI point 472,540.
		Vector3 start = Program.Point(GameObject.Find("kusok"));
		Do($"drag {start.x} {start.y} {start.x} 300");
		Do($"wait 1");
		Do($"click 700 450");
		Assert.Equal(300, Program.Point(GameObject.Find("kusok")).y, 0.5f);
		Do($"wait 1");
		Do($"click {start.x} 300");
		Do($"click {start.x} 300");
		Assert.Equal(90, GameObject.Find("kusok").transform.eulerAngles.z);
		Assert.Equal("", errors.ToString());
	}

	[Fact]
	public void TimerRunsOutUnlessTheLevelIsWon()
	{
		Open("normal", "n1");
		// 61 seconds is 3660 frames, past the timer's 60.
		Do($"wait 61");
		Assert.Equal("Too slow", TimerText());
		Assert.True(Drawn("retry"));

		NewGame();
		Open("normal", "n1");
		Solve();
		Do($"wait 61");
		Assert.Equal("You won", TimerText());
		Assert.False(Drawn("retry"));
	}

	[Fact]
	public void NextRetryAndHomeLoadTheirLevels()
	{
		Open("normal", "n1");
		Solve();
		Click("next");
		Assert.Equal(2, Application.loadedLevel);

		Do($"wait 61");
		Click("retry");
		// Level 2 was loaded once by next and once by retry.
		Assert.Equal(2, Lines("loaded level 2"));
		Assert.Equal("60", TimerText());
		Assert.Equal(1, Lines("interstitial ad requested"));

		Click("home");
		Assert.Equal(0, Application.loadedLevel);
		Click("difficulty", 1);
		Click("home");
		// Start, the home button of level 2 and the home button of the difficulty menu each load
		// scene 0.
		Assert.Equal(3, Lines("loaded level 0"));
		Assert.True(Showing("MainMenu") && !Showing("DifficultyMenu"));
		Assert.Equal("", errors.ToString());
	}

	[Fact]
	public void SoundButtonsTurnTheMusicDownAndUp()
	{
		AudioSource music = GameObject.Find("Mus").audio;
		Click("soundoff");
		Assert.Equal(0.01f, music.volume);
		Assert.True(Showing("SoundOff") && !Showing("SoundOn"));
		Click("soundon");
		Assert.Equal(0.9f, music.volume);
		Assert.True(Showing("SoundOn") && !Showing("SoundOff"));

		Click("play");
		Click("home");
		// The menu build creates another Mus each time scene 0 loads, so a single Mus holding the
		// first AudioSource means the first object outlived the loads and the new one did not
		// stay.
		Assert.Single(Engine.gameObjects, o => o.name == "Mus");
		Assert.Same(music, GameObject.Find("Mus").audio);
	}
}
