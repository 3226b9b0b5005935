// Stand-in for Unity's UI and events (namespaces UnityEngine.UI, UnityEngine.Events): only the members
// that the project calls. Nothing is drawn; Host.print tells what a screen would show.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
	public class Image : MonoBehaviour
	{
		public Sprite sprite;
		public Color color = new Color (1, 1, 1);
		public float fillAmount = 1;
	}

	public class Text : MonoBehaviour
	{
		public string text = string.Empty;
		public Color color = new Color (0, 0, 0);
	}

	public class Button : MonoBehaviour
	{
		public Events.UnityEvent onClick = new Events.UnityEvent ();
		public Image image { get { return GetComponent<Image> (); } }
	}
}

namespace UnityEngine.Events
{
	public delegate void UnityAction ();

	public class UnityEvent
	{
		List<UnityAction> m_calls = new List<UnityAction> ();

		public void AddListener (UnityAction call)
		{
			m_calls.Add (call);
		}

		public void Invoke ()
		{
			foreach (UnityAction call in m_calls.ToArray ())
				call ();
		}

		/// <summary>
		/// The same listeners, on the copies of their targets where those were copied.
		/// </summary>
		internal UnityEvent copy (Dictionary<Object, Object> map)
		{
			UnityEvent copy = (UnityEvent)Activator.CreateInstance (GetType ());
			foreach (UnityAction call in m_calls) {
				Object target;
				copy.m_calls.Add (call.Target is Object && map.TryGetValue ((Object)call.Target, out target)
					? (UnityAction)Delegate.CreateDelegate (typeof(UnityAction), target, call.Method) : call);
			}
			return copy;
		}
	}
}
