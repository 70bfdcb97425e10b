// Stand-in for the Unity engine (UnityEngine), which no registry serves: the objects, components and
// math types that the game's scripts call, each doing the plain real thing so that the scripts run
// outside Unity. The engine's loop and static services are in Engine.cs beside this file.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// A component leaves its GameObject, a GameObject leaves the scene, at the end of the frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj != null)
				Engine.destroyed.Add(obj);
		}

		/// <summary>
		/// The GameObject survives Application.LoadLevel.
		/// </summary>
		public static void DontDestroyOnLoad(Object obj)
		{
			(obj as GameObject ?? ((Component)obj).gameObject).kept = true;
		}
	}

	public class GameObject : Object
	{
		internal bool active = true;
		internal bool kept;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components)
				if (component is T found)
					return found;
			return null;
		}

		public void SetActive(bool value) => active = value;
		public bool activeInHierarchy => active;
		public Transform transform => GetComponent<Transform>();
		public AudioSource audio => GetComponent<AudioSource>();

		/// <summary>
		/// The first active GameObject of that name, or null.
		/// </summary>
		public static GameObject Find(string name) => Engine.objects.Find(o => o.active && o.name == name);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public AudioSource audio => gameObject.audio;
		public Camera camera => gameObject.GetComponent<Camera>();
		public GUIText guiText => gameObject.GetComponent<GUIText>();
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
	}

	public class Transform : Component
	{
		public Vector3 position { get; set; }
		public Vector3 eulerAngles { get; set; }

		public void Rotate(Vector3 angles) => eulerAngles = eulerAngles + angles;
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator *(float d, Vector3 a) => a * d;

		/// <summary>
		/// Equal when the squared distance is under 1e-10, as in the engine.
		/// </summary>
		public static bool operator ==(Vector3 a, Vector3 b)
		{
			Vector3 d = a - b;
			return d.x * d.x + d.y * d.y + d.z * d.z < 1e-10;
		}

		public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
		public override bool Equals(object other) => other is Vector3 v && this == v;
		public override int GetHashCode() => (x, y, z).GetHashCode();

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);
		public static float Distance(Vector3 a, Vector3 b) => MathF.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
	}

	public class GUIStyle
	{
	}

	public class Texture : Object
	{
		public Texture(string name) => this.name = name;
	}

	public class AudioClip : Object
	{
		public AudioClip(string name) => this.name = name;
	}

	public class GUIText : Behaviour
	{
		public string text;
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1;

		public void PlayOneShot(AudioClip clip) => Console.WriteLine("AudioSource: plays " + clip.name);
	}

	/// <summary>
	/// Orthographic, looking along +z from its object's position.
	/// </summary>
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		float unitsPerPixel => 2 * orthographicSize / Screen.height;

		public Ray ScreenPointToRay(Vector3 point)
		{
			Vector3 c = transform.position;
			return new Ray(new Vector3(c.x + (point.x - Screen.width / 2f) * unitsPerPixel, c.y + (point.y - Screen.height / 2f) * unitsPerPixel, c.z), new Vector3(0, 0, 1));
		}

		public Vector3 WorldToScreenPoint(Vector3 point)
		{
			Vector3 c = transform.position;
			return new Vector3((point.x - c.x) / unitsPerPixel + Screen.width / 2f, (point.y - c.y) / unitsPerPixel + Screen.height / 2f, point.z - c.z);
		}
	}

	/// <summary>
	/// A box of the given size around its object's position.
	/// </summary>
	public class Collider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public static class Physics
	{
		/// <summary>
		/// The nearest collider of an active object that the ray meets.
		/// </summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit)
		{
			hit = new RaycastHit { distance = float.PositiveInfinity };
			float[] from = { origin.x, origin.y, origin.z }, along = { direction.x, direction.y, direction.z };
			foreach (GameObject o in Engine.objects)
			{
				Collider box = o.GetComponent<Collider>();
				if (box == null || !o.active)
					continue;
				Vector3 p = o.transform.position;
				float[] low = { p.x - box.size.x / 2, p.y - box.size.y / 2, p.z - box.size.z / 2 };
				float[] high = { p.x + box.size.x / 2, p.y + box.size.y / 2, p.z + box.size.z / 2 };
				float near = 0, far = float.PositiveInfinity;
				for (int i = 0; i < 3; i++)
				{
					if (along[i] == 0)
					{
						if (from[i] < low[i] || from[i] > high[i])
							far = -1;
						continue;
					}
					float t1 = (low[i] - from[i]) / along[i], t2 = (high[i] - from[i]) / along[i];
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (near <= far && near < hit.distance)
				{
					hit.collider = box;
					hit.distance = near;
				}
			}
			return hit.collider != null;
		}
	}
}
