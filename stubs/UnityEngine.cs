// Stand-in for the Unity engine: only what the scripts, the start and the tests call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		/// <summary>
		/// Removes a GameObject from the list at once and ignores components, where Unity destroys
		/// either at frame end.
		/// </summary>
		public static void Destroy(Object o) => GameObject.All.Remove(o as GameObject);
	}

	public class GameObject : Object
	{
		public static List<GameObject> All = new List<GameObject>();
		List<Component> parts = new List<Component>();
		public GameObject(string n) { name = n; All.Add(this); }
		public Renderer renderer => GetComponent<Renderer>();
		public T AddComponent<T>() where T : Component, new() { T c = new T { gameObject = this }; parts.Add(c); return c; }
		public T GetComponent<T>() => parts.OfType<T>().FirstOrDefault();
		public void SendMessage(string method)
		{
			foreach (Component c in parts.ToArray())
				c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, null);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public GUITexture guiTexture => GetComponent<GUITexture>();
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component { }
	public class Renderer : Component { public Material material; }
	public class Material : Object { }
	public class Texture : Object { }
	public class GUIText : Component { public string text; }
	public class GUITexture : Component { public Rect pixelInset; public Texture texture; }
	public class Collider : Component { public Rect area; }
	public struct Vector3 { public float x, y; }
	public struct Ray { public Vector3 origin; }
	public struct RaycastHit { public Collider collider; }

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float w, float h) { this.x = x; this.y = y; width = w; height = h; }
		public bool Contains(Vector3 p) => p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;
	}

	public class Camera
	{
		public static Camera main = new Camera();
		public Ray ScreenPointToRay(Vector3 p) => new Ray { origin = p };
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			// Takes the first collider in list order that contains the point, where Unity takes
			// the nearest hit along a 3D ray.
			hit.collider = GameObject.All.Select(o => o.GetComponent<Collider>()).FirstOrDefault(c => c != null && c.area.Contains(ray.origin));
			return hit.collider != null;
		}
	}

	public static class Screen { public static int width = 800, height = 480, sleepTimeout; }
	public static class SleepTimeout { public const int NeverSleep = -1; }
	public enum KeyCode { None, Escape }

	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool down;
		public static KeyCode key;
		public static bool GetMouseButtonDown(int button) => down;
		public static bool GetKeyDown(KeyCode k) => key == k;
		/// <summary>
		/// Same as GetKeyDown here, where Unity's GetKey stays true while the key is held.
		/// </summary>
		public static bool GetKey(KeyCode k) => key == k;
	}

	public static class Application
	{
		public static string loadedLevelName;
		public static bool quit;
		public static void LoadLevel(string level) { loadedLevelName = level; Debug.Log("LoadLevel " + level); }
		public static void OpenURL(string url) => Debug.Log("OpenURL " + url);
		public static void Quit() { quit = true; Debug.Log("Quit"); }
	}

	public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
	public static class AudioListener { public static float volume = 1; }
}
