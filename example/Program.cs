using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The host's part: registers the scenes, loads scene 0, then plays the player's mouse input, one
/// typed command a line (GUI points: x from the left, y down from the top), and prints the screen
/// after each.
/// </summary>
public static class Program
{
	public static void Main()
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Start();
		Print();
		string line;
		while (!Engine.quitRequested && (line = Console.ReadLine()) != null)
		{
			if (Do(line))
				Print();
			else
				Console.WriteLine("cannot read: " + line);
		}
	}

	public static void Start()
	{
		Engine.Reset();
		Scenes.Register();
		Application.LoadLevel(0);
		Engine.Frame();
		Engine.Frame();
	}

	/// <summary>
	/// click X Y, drag X1 Y1 X2 Y2 (over ten frames) or wait S; one more frame then draws the screen
	/// that follows. False for a line it cannot read.
	/// </summary>
	public static bool Do(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return false;
		float[] n = new float[words.Length - 1];
		for (int i = 1; i < words.Length; i++)
			if (!float.TryParse(words[i], NumberStyles.Float, CultureInfo.InvariantCulture, out n[i - 1]))
				return false;
		if (words[0] == "click" && n.Length == 2)
		{
			Press(n[0], n[1], true);
			Press(n[0], n[1], false);
		}
		else if (words[0] == "drag" && n.Length == 4)
		{
			Press(n[0], n[1], true);
			for (int i = 1; i <= 10; i++)
				Press(n[0] + (n[2] - n[0]) * i / 10, n[1] + (n[3] - n[1]) * i / 10, true);
			Press(n[2], n[3], false);
		}
		else if (words[0] == "wait" && n.Length == 1)
		{
			for (int i = 0; i < Math.Round(n[0] * 60); i++)
				Engine.Frame();
		}
		else
			return false;
		Engine.Frame();
		return true;
	}

	static void Press(float x, float y, bool down)
	{
		Engine.Pointer(x, y, down);
		Engine.Frame();
	}

	/// <summary>
	/// The loaded level, the buttons drawn in the last frame, each GUIText, and each piece and outline
	/// at its screen point.
	/// </summary>
	public static void Print()
	{
		Console.WriteLine("level " + Application.loadedLevel + " " + Application.loadedLevelName);
		foreach ((Texture texture, Rect rect) in Engine.drawn)
			Console.WriteLine($"  button {texture.name} at {rect.x:0.#},{rect.y:0.#} size {rect.width:0.#}x{rect.height:0.#}");
		foreach (GameObject o in Engine.gameObjects)
		{
			GUIText text = o.GetComponent<GUIText>();
			if (text != null)
				Console.WriteLine("  text " + text.text);
			if (o.name.StartsWith("kusok") || o.name.StartsWith("ankor"))
			{
				Vector3 point = Point(o);
				Console.WriteLine($"  {o.name} at {point.x:0.#},{point.y:0.#}" + (o.GetComponent<Collider>() != null ? $" turned {o.transform.eulerAngles.z:0.#}" : ""));
			}
		}
	}

	/// <summary>
	/// Where an object shows on the screen, in GUI points.
	/// </summary>
	public static Vector3 Point(GameObject o)
	{
		Vector3 screen = GameObject.Find("Main Camera").GetComponent<Camera>().WorldToScreenPoint(o.transform.position);
		return new Vector3(screen.x, Screen.height - screen.y, 0);
	}
}
