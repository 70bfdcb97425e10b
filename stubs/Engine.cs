// Stand-in for the Unity engine's own loop and static services (Application, GUI, Input, Time,
// Screen, Mathf), which no registry serves. The start registers the build's scenes here, sets the
// pointer and runs the game one frame at a time.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroyed = new List<Object>();
		internal static readonly Dictionary<int, (string name, Action build)> scenes = new Dictionary<int, (string, Action)>();
		internal static int? requestedLevel;
		internal static bool inGUI;

		/// <summary>
		/// The live GameObjects, in creation order.
		/// </summary>
		public static IReadOnlyList<GameObject> gameObjects => objects;

		/// <summary>
		/// Each button drawn in the last frame's OnGUI pass.
		/// </summary>
		public static readonly List<(Texture texture, Rect rect)> drawn = new List<(Texture, Rect)>();

		public static bool quitRequested { get; internal set; }

		public static void AddScene(int index, string name, Action build) => scenes[index] = (name, build);

		/// <summary>
		/// A new run of the game: no objects, no time gone, the button up.
		/// </summary>
		public static void Reset()
		{
			objects.Clear();
			destroyed.Clear();
			drawn.Clear();
			requestedLevel = null;
			quitRequested = false;
			Time.time = 0;
			Input.down = Input.wasDown = Input.up = false;
		}

		/// <summary>
		/// Moves the pointer to a GUI point (y down from the top) and sets the left button.
		/// </summary>
		public static void Pointer(float x, float y, bool down)
		{
			Input.mousePosition = new Vector3(x, Screen.height - y, 0);
			Input.down = down;
		}

		/// <summary>
		/// One frame: Awake and Start on new behaviours, Update, the OnGUI pass over the objects
		/// active when it began, then the frame's Destroy and LoadLevel.
		/// </summary>
		public static void Frame()
		{
			Time.time += Time.deltaTime;
			Input.up = Input.wasDown && !Input.down;
			Input.wasDown = Input.down;
			List<MonoBehaviour> live = Behaviours();
			foreach (MonoBehaviour behaviour in live)
				if (!behaviour.started)
					Call(behaviour, "Awake");
			foreach (MonoBehaviour behaviour in live)
				if (!behaviour.started)
				{
					behaviour.started = true;
					Call(behaviour, "Start");
				}
			foreach (MonoBehaviour behaviour in live)
				if (behaviour.gameObject.active)
					Call(behaviour, "Update");
			drawn.Clear();
			inGUI = true;
			foreach (MonoBehaviour behaviour in Behaviours())
				Call(behaviour, "OnGUI");
			inGUI = false;
			foreach (Object gone in destroyed)
				if (gone is GameObject o)
					objects.Remove(o);
				else
					((Component)gone).gameObject.components.Remove((Component)gone);
			destroyed.Clear();
			if (requestedLevel is int level)
			{
				requestedLevel = null;
				objects.RemoveAll(o => !o.kept);
				Application.loadedLevel = level;
				Application.loadedLevelName = scenes[level].name;
				Console.WriteLine("Application: loaded level " + level + " (" + scenes[level].name + ")");
				scenes[level].build();
			}
		}

		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject o in objects)
				if (o.active)
					foreach (Component component in o.components)
						if (component is MonoBehaviour behaviour)
							list.Add(behaviour);
			return list;
		}

		/// <summary>
		/// Calls a script's own method by name; what it throws is logged and the frame goes on.
		/// </summary>
		static void Call(MonoBehaviour behaviour, string method)
		{
			MethodInfo found = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			try
			{
				found?.Invoke(behaviour, null);
			}
			catch (TargetInvocationException e)
			{
				Console.Error.WriteLine(behaviour.GetType().Name + "." + method + ": " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }

		/// <summary>
		/// Takes effect at the end of the frame; the last request of the frame wins.
		/// </summary>
		public static void LoadLevel(int index) => Engine.requestedLevel = index;

		public static void LoadLevel(string name)
		{
			foreach (KeyValuePair<int, (string name, Action build)> scene in Engine.scenes)
				if (scene.Value.name == name)
					Engine.requestedLevel = scene.Key;
		}

		public static void Quit()
		{
			Console.WriteLine("Application: quit");
			Engine.quitRequested = true;
		}

		public static void OpenURL(string url) => Console.WriteLine("Application: opens " + url);
	}

	public static class GUI
	{
		/// <summary>
		/// True when called in the OnGUI pass of a frame in which the left button was released inside
		/// the rect (GUI points: y down from the top), else false. Outside the OnGUI pass it throws,
		/// as in the engine.
		/// </summary>
		public static bool Button(Rect position, Texture image, GUIStyle style)
		{
			if (!Engine.inGUI)
				throw new ArgumentException("GUI.Button is called outside the OnGUI pass");
			Engine.drawn.Add((image, position));
			float x = Input.mousePosition.x, y = Screen.height - Input.mousePosition.y;
			return Input.up && x >= position.x && x < position.x + position.width && y >= position.y && y < position.y + position.height;
		}
	}

	public static class Input
	{
		internal static bool down, wasDown, up;

		/// <summary>
		/// In pixels, y up from the bottom of the screen.
		/// </summary>
		public static Vector3 mousePosition { get; internal set; }

		public static bool GetMouseButton(int button) => button == 0 && down;
		public static bool GetMouseButtonUp(int button) => button == 0 && up;
	}

	public static class Time
	{
		public static float deltaTime => 1f / 60;
		public static float time { get; internal set; }
	}

	public static class Screen
	{
		public static int width => 800;
		public static int height => 600;
	}

	public static class Mathf
	{
		public static float Round(float f) => MathF.Round(f);
	}
}
