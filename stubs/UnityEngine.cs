// Stand-in for the Unity engine (namespace UnityEngine): not the engine, only the members that the
// project calls, doing their work on a plain tree of GameObjects that Host (Host.cs) runs frame by frame.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Only a null reference tests false here. In Unity a destroyed object also tests false.
		/// </summary>
		public static implicit operator bool (Object o)
		{
			return !ReferenceEquals (o, null);
		}

		/// <summary>
		/// Deep copy of a GameObject's tree, as a new root. References inside the tree, button listeners
		/// included, point at the copy; references outside it stay.
		/// </summary>
		public static Object Instantiate (Object original)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<Object, Object> ();
			GameObject copy = source.clone (null, map);
			copy.name = source.name + "(Clone)";
			foreach (var pair in map)
				if (pair.Key is MonoBehaviour)
					Host.copyFields (pair.Key, pair.Value, map);
			Host.awake (copy);
			return map [original];
		}

		/// <summary>
		/// The cast makes a component argument throw here. Unity also accepts a component and keeps
		/// its GameObject.
		/// </summary>
		public static void DontDestroyOnLoad (Object target)
		{
			Host.kept.Add ((GameObject)target);
		}
	}

	public class Component : Object
	{
		internal GameObject m_gameObject;
		public GameObject gameObject { get { return m_gameObject; } }
		public Transform transform { get { return m_gameObject.transform; } }
		public string tag { get { return m_gameObject.tag; } set { m_gameObject.tag = value; } }

		public T GetComponent<T> ()
		{
			return m_gameObject.GetComponent<T> ();
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool m_awoken, m_started;
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		/// <summary>
		/// Every object gets a RectTransform here. In Unity a plain GameObject gets a Transform.
		/// </summary>
		public readonly Transform transform = new RectTransform ();
		internal bool m_active = true;
		internal List<Component> m_components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			attach (transform);
			Host.roots.Add (this);
		}

		public bool activeSelf { get { return m_active; } }
		public bool activeInHierarchy {
			get { return m_active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			m_active = value;
			Host.awake (this);
		}

		public T AddComponent<T> () where T : Component
		{
			T component = Activator.CreateInstance<T> ();
			attach (component);
			if (!Host.loading)
				Host.awake (this);
			return component;
		}

		internal void attach (Component component)
		{
			component.m_gameObject = this;
			m_components.Add (component);
		}

		public T GetComponent<T> ()
		{
			foreach (Component c in m_components)
				if (c is T)
					return (T)(object)c;
			return default(T);
		}

		/// <summary>
		/// A path from a scene root, through active objects only.
		/// </summary>
		public static GameObject Find (string path)
		{
			Transform found = Host.find (Host.roots.Select (r => r.transform), path, true);
			return found == null ? null : found.gameObject;
		}

		/// <summary>
		/// Calls the method, public or not, on each component that has it.
		/// </summary>
		public void SendMessage (string methodName)
		{
			foreach (Component c in m_components.ToArray ())
				Host.invoke (c, methodName);
		}

		internal GameObject clone (Transform parent, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject (name);
			copy.tag = tag;
			copy.m_active = m_active;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localScale = transform.localScale;
			if (parent != null)
				copy.transform.SetParent (parent);
			map [this] = copy;
			map [transform] = copy.transform;
			foreach (Component c in m_components)
				if (c != transform) {
					Component cc = (Component)Activator.CreateInstance (c.GetType ());
					copy.attach (cc);
					map [c] = cc;
				}
			foreach (Transform child in transform.children)
				child.gameObject.clone (copy.transform, map);
			return copy;
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		internal List<Transform> children = new List<Transform> ();
		Transform m_parent;

		public Transform parent { get { return m_parent; } }

		/// <summary>
		/// localPosition is kept as it was. Unity's SetParent keeps the world position by default
		/// and changes the local one.
		/// </summary>
		public void SetParent (Transform newParent)
		{
			if (m_parent != null)
				m_parent.children.Remove (this);
			else
				Host.roots.Remove (gameObject);
			m_parent = newParent;
			if (newParent != null)
				newParent.children.Add (this);
			else
				Host.roots.Add (gameObject);
		}

		public Transform Find (string path)
		{
			return Host.find (children, path, false);
		}

		public Transform FindChild (string path)
		{
			return Find (path);
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 sizeDelta;
	}

	public class Sprite : Object { }

	public class AudioClip : Object { }

	/// <summary>
	/// The sound device is not emulated: what would be heard is printed.
	/// </summary>
	public class AudioSource : MonoBehaviour
	{
		public AudioClip clip;
		public bool loop;
		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = clip != null;
			Debug.Log ("music: " + (clip == null ? "none" : clip.name));
		}

		public void Stop ()
		{
			isPlaying = false;
			Debug.Log ("music: stopped");
		}

		public void PlayOneShot (AudioClip effect)
		{
			Debug.Log ("sound: " + (effect == null ? "none" : effect.name));
		}
	}

	/// <summary>
	/// The renderer is not rebuilt: particles are never drawn.
	/// </summary>
	public class ParticleSystem : MonoBehaviour
	{
		/// <summary>
		/// The empty body pauses nothing, unlike Unity.
		/// </summary>
		public void Pause () { }
	}

	public struct Vector3
	{
		public float x, y, z;
		public static readonly Vector3 zero = new Vector3 (0, 0, 0);
		public static readonly Vector3 one = new Vector3 (1, 1, 1);

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a = 1f)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public static class Mathf
	{
		public static float Round (float f) { return (float)Math.Round (f); }
		public static int RoundToInt (float f) { return (int)Math.Round (f); }
		public static int FloorToInt (float f) { return (int)Math.Floor (f); }
		public static int Max (int a, int b) { return Math.Max (a, b); }
	}

	public static class Random
	{
		static System.Random s_random = new System.Random ();

		/// <summary>
		/// From min up to max, max excluded.
		/// </summary>
		public static int Range (int min, int max)
		{
			return s_random.Next (min, max);
		}
	}

	public static class Time
	{
		public static float time;
		public static float deltaTime;
	}

	public static class Screen
	{
		public static int width = 720;
		public static int height = 1280;
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public enum SystemLanguage { Chinese, ChineseSimplified, ChineseTraditional, English }

	public static class Application
	{
		public static string dataPath = AppContext.BaseDirectory;
		public static SystemLanguage systemLanguage = languageOf (CultureInfo.CurrentUICulture.Name);
		public static string bundleIdentifier = "com.Company.ProductName";
		public static string companyName = "DefaultCompany";
		static string s_persistentDataPath = Path.Combine (AppContext.BaseDirectory, "persistent");

		public static string persistentDataPath {
			get { Directory.CreateDirectory (s_persistentDataPath); return s_persistentDataPath; }
			set { s_persistentDataPath = value; }
		}

		static SystemLanguage languageOf (string culture)
		{
			if (!culture.StartsWith ("zh"))
				return SystemLanguage.English;
			return culture.Contains ("Hant") || culture.EndsWith ("TW") || culture.EndsWith ("HK") || culture.EndsWith ("MO")
				? SystemLanguage.ChineseTraditional : SystemLanguage.ChineseSimplified;
		}

		/// <summary>
		/// Takes effect when the frame ends, as in Unity.
		/// </summary>
		public static void LoadLevel (string name)
		{
			Host.pending = name;
		}

		public static void Quit ()
		{
			// Only a flag is set and the program keeps running. Unity closes the player.
			Host.quit = true;
		}

		public static void OpenURL (string url)
		{
			// The URL is only printed, not opened.
			Debug.Log ("open url: " + url);
		}
	}

	/// <summary>
	/// Saved to a file under Application.persistentDataPath by Save.
	/// </summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> s_values;
		static string s_file;

		static Dictionary<string, string> values ()
		{
			string file = Path.Combine (Application.persistentDataPath, "PlayerPrefs.txt");
			if (file != s_file) {
				s_file = file;
				s_values = new Dictionary<string, string> ();
				if (File.Exists (file))
					foreach (string line in File.ReadAllLines (file)) {
						string[] pair = line.Split ('\t');
						s_values [pair [0]] = pair [1];
					}
			}
			return s_values;
		}

		internal static void reload ()
		{
			s_file = null;
		}

		public static int GetInt (string key, int defaultValue)
		{
			string value;
			// A stored value that is not a number throws here. Unity gives the default for a key
			// of another type.
			return values ().TryGetValue (key, out value) ? int.Parse (value) : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			values () [key] = value.ToString ();
		}

		public static string GetString (string key, string defaultValue)
		{
			string value;
			return values ().TryGetValue (key, out value) ? value : defaultValue;
		}

		public static void SetString (string key, string value)
		{
			values () [key] = value;
		}

		public static void Save ()
		{
			Dictionary<string, string> all = values ();
			File.WriteAllLines (s_file, all.Select (p => p.Key + "\t" + p.Value));
		}
	}

	/// <summary>
	/// Reads "jar:file://DATAPATH!/assets/NAME" from DATAPATH/assets/NAME, where Android's APK holds it.
	/// </summary>
	public class WWW
	{
		public readonly byte[] bytes;
		/// <summary>
		/// The file is read at once in the constructor. Unity's WWW loads in the background.
		/// </summary>
		public bool isDone { get { return true; } }

		public WWW (string url)
		{
			bytes = File.ReadAllBytes (url.Replace ("jar:file://", string.Empty).Replace ("!/", "/"));
		}
	}

	/// <summary>
	/// Loads what lies under DATAPATH/Resources by name without its extension, and the prefabs that
	/// the host registers with Add. A missing name gives null.
	/// </summary>
	public static class Resources
	{
		static Dictionary<string, Object> s_prefabs = new Dictionary<string, Object> ();

		public static void Add (string path, GameObject prefab)
		{
			Host.roots.Remove (prefab);
			s_prefabs [path] = prefab;
		}

		public static Object Load (string path)
		{
			return Load<Object> (path);
		}

		public static T Load<T> (string path) where T : Object
		{
			Object prefab;
			if (s_prefabs.TryGetValue (path, out prefab))
				return prefab as T;
			string dir = Path.Combine (Application.dataPath, "Resources", Path.GetDirectoryName (path));
			if (!Directory.Exists (dir) || Directory.GetFiles (dir, Path.GetFileName (path) + ".*").Length == 0)
				return null;
			// The file's contents are not read: the asset is an empty instance with only its name.
			T asset = Activator.CreateInstance<T> ();
			asset.name = Path.GetFileName (path);
			return asset;
		}
	}

	[AttributeUsage (AttributeTargets.Field)]
	public class SerializeField : Attribute { }

	[AttributeUsage (AttributeTargets.Class)]
	public class RequireComponent : Attribute
	{
		/// <summary>
		/// The type is ignored and nothing is added. Unity adds the required component.
		/// </summary>
		public RequireComponent (Type type) { }
	}

	[AttributeUsage (AttributeTargets.Class)]
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu (string menuName) { }
	}
}
