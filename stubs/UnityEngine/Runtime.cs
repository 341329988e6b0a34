// Stand-in of UnityEngine's services: Time, Debug, PlayerPrefs (a plain text file), Resources
// (what the host registered, else a blank placeholder), Application, Screen, QualitySettings,
// Input (touches, mouse and axes the host sets) and the inspector attributes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime;
		public static float time;
	}

	public static class Debug
	{
		/// <summary>
		/// Messages go to standard error as plain lines. Unity writes them to its console and
		/// player log.
		/// </summary>
		public static void Log(object message) => Console.Error.WriteLine(message);
		public static void LogException(Exception e) => Console.Error.WriteLine(e.GetType().FullName + ": " + e.Message + "\n" + e.StackTrace);
		/// <summary>
		/// Draws nothing here. In Unity the line appears in the Scene view.
		/// </summary>
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
	}

	/// <summary>PlayerPrefs kept in a text file: PLAYERPREFS_FILE, else PlayerPrefs.txt in the user's local data folder.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;
		public static string path => Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") is string p && p != ""
			? p : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "gym", "PlayerPrefs.txt");

		static Dictionary<string, string> Values
		{
			get
			{
				if (values != null) return values;
				values = new Dictionary<string, string>();
				if (File.Exists(path))
					foreach (var line in File.ReadAllLines(path))
					{
						int tab = line.IndexOf('\t');
						if (tab > 0) values[line.Substring(0, tab)] = line.Substring(tab + 1).Replace("\\n", "\n");
					}
				return values;
			}
		}

		/// <summary>Forgets what was read, so the file is read again (another run, or the file changed).</summary>
		public static void Reload() => values = null;

		static void Set(string key, string value)
		{
			Values[key] = value;
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
			File.WriteAllLines(path, Values.Select(kv => kv.Key + "\t" + kv.Value.Replace("\n", "\\n")));
		}

		public static void SetInt(string key, int value) => Set(key, value.ToString());
		public static void SetFloat(string key, float value) => Set(key, value.ToString("R", System.Globalization.CultureInfo.InvariantCulture));
		public static void SetString(string key, string value) => Set(key, value ?? "");
		public static int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out var v) && int.TryParse(v, out var i) ? i : defaultValue;
		public static float GetFloat(string key, float defaultValue = 0f) =>
			Values.TryGetValue(key, out var v) && float.TryParse(v, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var f) ? f : defaultValue;
		public static string GetString(string key, string defaultValue = "") => Values.TryGetValue(key, out var v) ? v : defaultValue;
	}

	/// <summary>Assets: what the host registered under a path, else a blank placeholder of the asked type.</summary>
	public static class Resources
	{
		static readonly Dictionary<string, Object[]> assets = new Dictionary<string, Object[]>();
		/// <summary>The host registers an asset; a GameObject leaves the scene and runs no more (a prefab).</summary>
		public static void Register(string path, params Object[] objects)
		{
			assets[path] = objects;
			foreach (var g in objects.OfType<GameObject>())
			{
				Engine.roots.Remove(g.transform);
				foreach (var o in g.transform.Tree()) Engine.behaviours.RemoveAll(b => b.gameObject == o);
			}
		}

		public static Object Load(string path) => Load(path, typeof(GameObject));
		public static Object Load(string path, Type type) =>
			assets.TryGetValue(path, out var a) && a.Length > 0 ? a[0] : Blank(path, type);
		public static Object[] LoadAll(string path, Type type) =>
			assets.TryGetValue(path, out var a) ? a.Where(type.IsInstanceOfType).ToArray() : new Object[0];

		static Object Blank(string path, Type type)
		{
			if (type == typeof(GameObject))
			{
				var g = new GameObject(path.Split('/').Last());
				g.SetActive(false);
				Engine.roots.Remove(g.transform);
				return g;
			}
			var o = (Object)Activator.CreateInstance(type);
			o.name = path.Split('/').Last();
			return o;
		}
	}

	public enum SystemLanguage { English, Greek, Hungarian }
	public static class Application
	{
		public static SystemLanguage systemLanguage = SystemLanguage.English;
	}

	public static class Screen
	{
		public static int width = 1280, height = 720;
	}

	public static class QualitySettings
	{
		static int level = 2;
		/// <summary>
		/// Any index is kept as given. Unity clamps it to the quality levels that are defined.
		/// </summary>
		public static void SetQualityLevel(int index) => level = index;
		public static int GetQualityLevel() => level;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public struct Touch
	{
		public int fingerId;
		public Vector2 position, deltaPosition;
		public TouchPhase phase;
	}

	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static Vector3 mousePosition;
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		/// <summary>
		/// An axis that was never set reads 0 here. Unity throws for an axis that is not defined.
		/// </summary>
		public static float GetAxis(string name) => axes.TryGetValue(name, out var v) ? v : 0f;
	}

	[AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public abstract class PropertyAttribute : Attribute { }
	[AttributeUsage(AttributeTargets.Class)] public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
}
