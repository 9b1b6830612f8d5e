// Stand-in for the Unity engine (4.x API): screen, time, input, log, application and saved
// preferences, as the game's scripts call them. The host sets the screen size and the taps.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Screen
	{
		public static int width = 1280, height = 720;
	}

	public static class Time
	{
		public static float timeScale = 1, deltaTime;
	}

	public static class Input
	{
		internal static bool pressed;
		public static Vector3 mousePosition;

		public static bool GetMouseButtonDown (int button)
		{
			return pressed && button == 0;
		}

		public static bool GetMouseButtonUp (int button)
		{
			return pressed && button == 0;
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		/// <summary>
		/// The scene changes at the end of the frame; an unknown name changes nothing.
		/// </summary>
		public static void LoadLevel (string name)
		{
			if (Engine.scenes.ContainsKey (name))
				Engine.next = name;
			else
				Debug.Log ("error: level '" + name + "' is not in the build");
		}

		public static void OpenURL (string url)
		{
			Debug.Log ("open url: " + url);
		}
	}

	/// <summary>
	/// Kept in a text file, a key a line, so that saved progress outlives the program: the file
	/// that PLAYERPREFS names, else PlayerPrefs.txt. Each call reads it and each Set writes it.
	/// </summary>
	public static class PlayerPrefs
	{
		static string file {
			get { return Environment.GetEnvironmentVariable ("PLAYERPREFS") ?? "PlayerPrefs.txt"; }
		}

		// A value is stored as "i:" or "s:" followed by it, so that each Get knows its type.
		static Dictionary<string, string> Read ()
		{
			Dictionary<string, string> keys = new Dictionary<string, string> ();
			if (File.Exists (file))
				foreach (string line in File.ReadAllLines (file)) {
					string[] kv = line.Split ('\t');
					keys [kv [0]] = kv [1];
				}
			return keys;
		}

		static void Write (string key, string value)
		{
			Dictionary<string, string> keys = Read ();
			keys [key] = value;
			List<string> lines = new List<string> ();
			foreach (KeyValuePair<string, string> kv in keys)
				lines.Add (kv.Key + "\t" + kv.Value);
			File.WriteAllLines (file, lines);
		}

		static string Get (string key, string type)
		{
			string value;
			return Read ().TryGetValue (key, out value) && value.StartsWith (type) ? value.Substring (2) : null;
		}

		public static bool HasKey (string key)
		{
			return Read ().ContainsKey (key);
		}

		public static int GetInt (string key)
		{
			return int.Parse (Get (key, "i:") ?? "0");
		}

		public static string GetString (string key)
		{
			return Get (key, "s:") ?? "";
		}

		public static void SetInt (string key, int value)
		{
			Write (key, "i:" + value);
		}

		public static void SetString (string key, string value)
		{
			Write (key, "s:" + value);
		}
	}
}
