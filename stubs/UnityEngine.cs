// Stand-in for the Unity engine: only the members that the scripts call, and Engine, the host's frame loop on a simulated clock.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		/// <summary>
		/// Only a null check; Unity also gives false for a destroyed object.
		/// </summary>
		public static implicit operator bool (Object o) { return o != null; }
		public static T FindObjectOfType<T> () { return Engine.objects.SelectMany (g => g.components).OfType<T> ().FirstOrDefault (); }
		/// <summary>
		/// Does nothing here; Unity keeps the object alive across scene loads.
		/// </summary>
		public static void DontDestroyOnLoad (Object o) { }
	}

	public class GameObject : Object {
		public string name;
		public Transform transform;
		internal List<Component> components = new List<Component> ();
		public GameObject (string name) { this.name = name; Engine.objects.Add (this); transform = AddComponent<Transform> (); }
		public T AddComponent<T> () where T : Component, new() { T c = new T { gameObject = this }; components.Add (c); Engine.fresh.Add (c); return c; }
		public T GetComponent<T> () { return components.OfType<T> ().FirstOrDefault (); }
		public static GameObject Find (string name) { return Engine.objects.Find (g => g.name == name); }
		public void SendMessage (string method, object value = null) {
			var receivers = components.Select (c => (c, m: c.GetType ().GetMethod (method, Engine.all))).Where (r => r.m != null).ToList ();
			if (receivers.Count == 0) Debug.LogError ("SendMessage " + method + " has no receiver!");
			foreach (var (c, m) in receivers) Engine.Call (() => m.Invoke (c, m.GetParameters ().Length > 0 ? new [] { value } : null));
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
		public void SendMessage (string method, object value = null) { gameObject.SendMessage (method, value); }
	}

	public class Transform : Component { }

	public class MonoBehaviour : Component {
		/// <summary>
		/// Returns nothing, unlike Unity, which returns a Coroutine; the routine still runs to its
		/// first yield at once.
		/// </summary>
		public void StartCoroutine (IEnumerator routine) { Engine.Resume (routine); }
		public void Invoke (string method, float seconds) { StartCoroutine (Later (method, seconds)); }
		IEnumerator Later (string method, float seconds) {
			yield return new WaitForSeconds (seconds);
			GetType ().GetMethod (method, Engine.all).Invoke (this, null);
		}
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine (message); }
		public static void LogWarning (object message) { Console.WriteLine ("Warning: " + message); }
		public static void LogError (object message) { Console.WriteLine ("Error: " + message); }
	}

	/// <summary>
	/// Values live only in memory here, while Unity's PlayerPrefs persist between runs.
	/// </summary>
	public static class PlayerPrefs {
		internal static Dictionary<string, int> ints = new Dictionary<string, int> ();
		public static int GetInt (string key) { return ints.GetValueOrDefault (key); }
		public static void SetInt (string key, int value) { ints [key] = value; }
	}

	public static class Time {
		/// <summary>
		/// A writable field that only Engine.Play moves; in Unity, Time.time is read-only.
		/// </summary>
		public static float time;
	}

	public class WaitForSeconds {
		public float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class WWW {
		public string text, error;
		public WWW (string url) {
			// The download blocks and finishes inside the constructor; Unity's WWW loads in the
			// background.
			try { text = new HttpClient ().GetStringAsync (url).Result; }
			catch (Exception e) { error = e.GetBaseException ().Message; }
		}
	}

	public static class Engine {
		internal const BindingFlags all = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
		internal static List<GameObject> objects = new List<GameObject> ();
		internal static List<Component> fresh = new List<Component> ();
		static List<(float due, IEnumerator routine)> waiting = new List<(float, IEnumerator)> ();

		public static void Play (float seconds) {
			for (float end = Time.time + seconds; Time.time < end; Time.time += 0.125f) {
				var due = waiting.FindAll (w => w.due <= Time.time);
				waiting.RemoveAll (w => w.due <= Time.time);
				var starting = fresh.ToList ();
				fresh.Clear ();
				starting.ForEach (c => Send (c, "Start"));
				objects.SelectMany (g => g.components).ToList ().ForEach (c => Send (c, "Update"));
				due.ForEach (w => Resume (w.routine));
			}
		}

		public static void Reset () {
			objects.Clear ();
			fresh.Clear ();
			waiting.Clear ();
			PlayerPrefs.ints.Clear ();
			Time.time = 0;
		}

		static void Send (Component c, string method) {
			MethodInfo m = c.GetType ().GetMethod (method, all);
			if (m != null) Call (() => { if (m.Invoke (c, null) is IEnumerator routine) Resume (routine); });
		}

		internal static void Resume (IEnumerator routine) {
			Call (() => { if (routine.MoveNext ()) waiting.Add ((Time.time + (routine.Current is WaitForSeconds w ? w.seconds : 0), routine)); });
		}

		internal static void Call (Action action) {
			try { action (); } catch (Exception e) { Debug.LogError (e.GetBaseException ().Message); }
		}
	}
}
