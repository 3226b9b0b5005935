// Stand-in for the Unity engine's player loop and renderer: the host program's side of the stand-in
// engine. It loads the scenes that the host builds in code, runs frames (Awake, Start, Update),
// clicks buttons by path and prints what a screen would show.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using UnityEngine.UI;

namespace UnityEngine
{
	public static class Host
	{
		/// <summary>
		/// The host's scenes by name, each building its objects in code.
		/// </summary>
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action> ();
		public static bool quit;
		internal static List<GameObject> roots = new List<GameObject> ();
		internal static List<GameObject> kept = new List<GameObject> ();
		internal static string pending;
		internal static bool loading;

		/// <summary>
		/// A new launch: nothing left of an earlier one, saved data read again; the scene opens on the
		/// next frame.
		/// </summary>
		public static void start (string scene)
		{
			roots.Clear ();
			kept.Clear ();
			Time.time = 0;
			quit = false;
			PlayerPrefs.reload ();
			pending = scene;
		}

		/// <summary>
		/// One frame: a level asked for in the last one loads, then Start runs where it has not, then Update.
		/// </summary>
		public static void frame (float deltaTime)
		{
			if (pending != null)
				load ();
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			List<MonoBehaviour> list = behaviours ();
			foreach (MonoBehaviour b in list)
				if (!b.m_started) {
					b.m_started = true;
					invoke (b, "Start");
				}
			foreach (MonoBehaviour b in list)
				invoke (b, "Update");
		}

		static void load ()
		{
			roots.RemoveAll (r => !kept.Contains (r));
			loading = true;
			scenes [pending] ();
			loading = false;
			pending = null;
			foreach (GameObject root in roots.ToArray ())
				awake (root);
		}

		static List<MonoBehaviour> behaviours ()
		{
			var list = new List<MonoBehaviour> ();
			foreach (GameObject root in roots)
				collect (root.transform, list);
			return list;
		}

		static void collect (Transform t, List<MonoBehaviour> list)
		{
			if (!t.gameObject.activeSelf)
				return;
			foreach (Component c in t.gameObject.m_components)
				if (c is MonoBehaviour)
					list.Add ((MonoBehaviour)c);
			foreach (Transform child in t.children)
				collect (child, list);
		}

		/// <summary>
		/// Awake on each behaviour of an active tree that has not had it.
		/// </summary>
		internal static void awake (GameObject go)
		{
			if (!go.activeInHierarchy)
				return;
			foreach (Component c in go.m_components.ToArray ()) {
				MonoBehaviour b = c as MonoBehaviour;
				if (b != null && !b.m_awoken) {
					b.m_awoken = true;
					invoke (b, "Awake");
				}
			}
			foreach (Transform child in go.transform.children.ToArray ())
				awake (child.gameObject);
		}

		internal static void invoke (Component target, string methodName)
		{
			MethodInfo method = target.GetType ().GetMethod (methodName,
				BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (method != null)
				method.Invoke (target, BindingFlags.DoNotWrapExceptions, null, null, null);
		}

		/// <summary>
		/// Follows a path of names down from the given level; "name#N" is the Nth child of that name.
		/// </summary>
		internal static Transform find (IEnumerable<Transform> level, string path, bool activeOnly)
		{
			Transform found = null;
			foreach (string part in path.Split ('/')) {
				string name = part;
				int n = 1;
				int hash = part.LastIndexOf ('#');
				if (hash > 0) {
					name = part.Substring (0, hash);
					n = int.Parse (part.Substring (hash + 1));
				}
				found = null;
				foreach (Transform t in level)
					if (t.gameObject.name == name && (!activeOnly || t.gameObject.activeSelf) && --n == 0) {
						found = t;
						break;
					}
				if (found == null)
					return null;
				level = found.children;
			}
			return found;
		}

		/// <summary>
		/// Copies what Unity serializes: public and [SerializeField] fields of values, strings, engine
		/// objects (pointed at the copy where they lie inside the copied tree) and events.
		/// </summary>
		internal static void copyFields (Object source, Object copy, Dictionary<Object, Object> map)
		{
			for (Type type = source.GetType (); type != typeof(MonoBehaviour); type = type.BaseType)
				foreach (FieldInfo field in type.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (!field.IsPublic && !field.IsDefined (typeof(SerializeField), false))
						continue;
					object value = field.GetValue (source);
					Object mapped;
					if (value is Object && map.TryGetValue ((Object)value, out mapped))
						value = mapped;
					else if (value is Events.UnityEvent)
						value = ((Events.UnityEvent)value).copy (map);
					else if (value != null && !field.FieldType.IsValueType && !(value is string) && !(value is Object))
						continue;
					field.SetValue (copy, value);
				}
		}

		/// <summary>
		/// Clicks the active button at the path; false where there is none.
		/// </summary>
		public static bool click (string path)
		{
			GameObject go = GameObject.Find (path);
			Button button = go == null ? null : go.GetComponent<Button> ();
			if (button == null)
				return false;
			button.onClick.Invoke ();
			return true;
		}

		/// <summary>
		/// What the screen shows: a line for each active object on screen that shows a sprite or a text,
		/// or is a button, with the path that finds it.
		/// </summary>
		public static string print ()
		{
			var text = new StringBuilder ();
			foreach (GameObject root in roots.ToArray ()) {
				Vector2 size = ((RectTransform)root.transform).sizeDelta;
				if (size.x == 0)
					size = new Vector2 (Screen.width, Screen.height);
				print (root.transform, root.name, 0, 0, size, text);
			}
			return text.ToString ();
		}

		static void print (Transform t, string path, float x, float y, Vector2 size, StringBuilder text)
		{
			if (!t.gameObject.activeSelf)
				return;
			Image image = t.GetComponent<Image> ();
			Text label = t.GetComponent<Text> ();
			Button button = t.GetComponent<Button> ();
			string line = (image != null && image.sprite != null ? " [" + image.sprite.name + "]" : string.Empty)
				+ (label != null && label.text != string.Empty ? " \"" + label.text + "\"" : string.Empty)
				+ (button != null ? " (button)" : string.Empty);
			if (line != string.Empty && Math.Abs (x) <= size.x / 2 && Math.Abs (y) <= size.y / 2)
				text.AppendLine (path + line);
			var seen = new Dictionary<string, int> ();
			foreach (Transform child in t.children) {
				if (!child.gameObject.activeSelf)
					continue;
				int n;
				seen.TryGetValue (child.gameObject.name, out n);
				seen [child.gameObject.name] = ++n;
				print (child, path + "/" + child.gameObject.name + (n > 1 ? "#" + n : string.Empty),
					x + child.localPosition.x, y + child.localPosition.y, size, text);
			}
		}
	}
}
