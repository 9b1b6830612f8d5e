// Stand-in for the Unity player's frame loop and scene loading, which the host drives: it loads a
// scene by its builder, calls Awake, Start and Update of the scripts, counts Invoke's time and
// gives a tap as the mouse pressed and released at one point in one frame.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>
		/// The host's builders, by scene name: each creates the objects of its scene.
		/// </summary>
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action> ();
		public static List<GameObject> objects = new List<GameObject> ();
		public const float frame = 0.02f;
		internal static bool building;
		internal static string next;

		public static void Load (string name)
		{
			objects.Clear ();
			building = true;
			scenes [name] ();
			building = false;
			Application.loadedLevelName = name;
			foreach (MonoBehaviour b in Behaviours ())
				b.Call ("Awake");
		}

		static List<MonoBehaviour> Behaviours ()
		{
			List<MonoBehaviour> all = new List<MonoBehaviour> ();
			foreach (GameObject o in objects.ToArray ())
				foreach (Component c in o.components)
					if (c is MonoBehaviour)
						all.Add ((MonoBehaviour)c);
			return all;
		}

		public static void Frame ()
		{
			Time.deltaTime = frame * Time.timeScale;
			List<MonoBehaviour> all = Behaviours ();
			foreach (MonoBehaviour b in all)
				if (!b.started) {
					b.started = true;
					b.Call ("Start");
				}
			foreach (MonoBehaviour b in all)
				b.Call ("Update");
			foreach (MonoBehaviour b in all)
				b.RunInvokes (Time.deltaTime);
			Input.pressed = false;
			if (next != null) {
				string name = next;
				next = null;
				Load (name);
			}
		}

		public static void Run (float seconds)
		{
			for (float t = 0; t < seconds; t += frame)
				Frame ();
		}

		public static void Tap (Vector2 point)
		{
			Input.mousePosition = point;
			Input.pressed = true;
			Frame ();
		}
	}
}
