// A plain stand-in for the Unity engine, the host program, which is not rebuilt here:
// only the members that the scripts, example/Scenes.cs and the tests call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		bool destroyed;
		public static implicit operator bool(Object obj) { return obj != null && !obj.destroyed; }
		/// <summary>
		/// Unlike Unity, which clones the original with its components at the given position and
		/// rotation, this stub returns a new empty GameObject and ignores both position and
		/// rotation.
		/// </summary>
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) { return new GameObject(original.name + "(Clone)"); }
		/// <summary>
		/// Destroys immediately, whereas Unity defers destruction until the end of the frame.
		/// </summary>
		public static void Destroy(Object obj) { obj.destroyed = true; }
	}

	public class GameObject : Object
	{
		static List<GameObject> all = new List<GameObject>();
		List<Component> components = new List<Component>();
		public string tag;
		public bool activeSelf { get; private set; } = true;
		public Transform transform;
		public GameObject(string name) { this.name = name; transform = AddComponent<Transform>(); all.Add(this); }
		public void SetActive(bool value) { activeSelf = value; }
		/// <summary>
		/// Unity calls Awake on the new component; this stub calls nothing.
		/// </summary>
		public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
		public T GetComponent<T>() where T : Component { return components.Find(c => c is T) as T; }
		public void SendMessage(string methodName, SendMessageOptions options)
		{
			foreach (var c in components)
				c.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(c, null);
		}
		/// <summary>
		/// Unity returns only active objects and throws for an undefined tag; this stub also
		/// matches inactive objects and returns null.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) { return all.FindLast(g => g.tag == tag && g); }
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
	}
	public class MonoBehaviour : Component { }
	public class Transform : Component { public Vector3 position; public Quaternion rotation; }
	public class Renderer : Component { public Material[] materials; }
	public class Material { public Color color; }
	public class AudioClip : Object { }
	public struct Vector3 { }
	public struct Quaternion { }
	public enum SendMessageOptions { DontRequireReceiver }

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		/// <summary>
		/// Unity's yellow is RGBA(1, 0.92, 0.016, 1), not pure yellow.
		/// </summary>
		public static Color yellow { get { return new Color(1, 1, 0, 1); } }
		public override string ToString() { return $"RGBA({r}, {g}, {b}, {a})"; }
	}

	public static class Debug { public static void Log(object message) { Console.WriteLine(message); } }
	public static class AudioSource { public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { Console.WriteLine("Sound: " + clip.name); } }
	public static class Random
	{
		static System.Random random = new System.Random();
		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	public static class Application
	{
		public static string loadedLevelName;
		public static bool isPlaying = true;
		public static void LoadLevel(string name) { loadedLevelName = name; Console.WriteLine("Level loaded: " + name); }
		public static void Quit() { isPlaying = false; Console.WriteLine("Quit: isPlaying = False"); }
	}
}

namespace UnityEngine.UI
{
	public class Image : Component { public Color color; }
}

namespace UnityEngine.EventSystems
{
	public interface IEventSystemHandler { }
	public interface IDropHandler { }
	public interface IPointerEnterHandler { }
	public interface IPointerExitHandler { }
	public class PointerEventData { public GameObject pointerDrag; }
}
