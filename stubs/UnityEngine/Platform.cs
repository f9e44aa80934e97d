// Stand-in for the Unity engine, not Unity itself: PlayerPrefs in memory, Application (loading a level
// or opening an address prints it), touches that the host sets, Random and WWW.EscapeURL.
using System;
using System.Collections.Generic;
using System.Net;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue) { return values.TryGetValue(key, out object value) && value is int number ? number : defaultValue; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static string GetString(string key, string defaultValue) { return values.TryGetValue(key, out object value) && value is string text ? text : defaultValue; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		// No scene files stand behind the levels, so none has a name.
		public static string loadedLevelName { get { return ""; } }

		public static void LoadLevel(int index)
		{
			loadedLevel = index;
			Console.WriteLine("LoadLevel " + index);
		}

		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase { get; set; }
		public Vector2 position { get; set; }
	}

	public static class Input
	{
		public static Touch[] touches { get; set; } = new Touch[0];
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		// The top is excluded.
		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	public class WWW
	{
		public static string EscapeURL(string s) { return WebUtility.UrlEncode(s); }
	}
}
