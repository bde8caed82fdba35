// Stand-in for the Unity engine (scenes, assets and device services): SceneManager, Resources, PlayerPrefs, Debug,
// Application, QualitySettings, SystemInfo, and the UnityEngine.SocialPlatforms namespace.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine.SceneManagement
{
	/// <summary>Loads are handed to Engine.SceneLoader: LoadScene at the next frame, LoadSceneAsync over a few frames.</summary>
	public static class SceneManager
	{
		public static void LoadScene(string sceneName) => Engine.RequestLoad(sceneName);
		public static AsyncOperation LoadSceneAsync(string sceneName) => Engine.RequestLoadAsync(sceneName);
	}
}

namespace UnityEngine.SocialPlatforms
{
	/// <summary>Placeholder so that `using UnityEngine.SocialPlatforms;` compiles; nothing of it is used.</summary>
	public interface ILocalUser { }
}

namespace UnityEngine
{
	/// <summary>The game's art is missing: a load gives a blank placeholder named after the path's last part
	/// (a prefab GameObject; a RuntimeAnimatorController under Controllers/), or what Engine.AddResource set.</summary>
	public static class Resources
	{
		internal static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();
		public static Object Load(string path) => path.StartsWith("Controllers/") ? Load<RuntimeAnimatorController>(path) : Load<GameObject>(path);
		public static T Load<T>(string path) where T : Object
		{
			if (cache.TryGetValue(path, out Object o) && o is T found && found) return found;
			string name = path.Substring(path.LastIndexOf('/') + 1);
			T made = typeof(T) == typeof(GameObject) || typeof(T) == typeof(Object)
				? (T)(Object)Engine.MakePrefab(new GameObject(name))
				: (T)Activator.CreateInstance(typeof(T), true);
			made.name = name;
			return (T)(cache[path] = made);
		}
		public static AsyncOperation UnloadUnusedAssets() => new AsyncOperation { isDone = true, progress = 1f };
	}

	/// <summary>Key/value store with distinct int, float and string values. Kept in a file when FilePath is set
	/// (read on first use, written by Save and at exit), else in memory.</summary>
	public static class PlayerPrefs
	{
		public static string FilePath;
		static Dictionary<string, object> data;
		internal static Dictionary<string, object> Data
		{
			get
			{
				if (data != null) return data;
				data = new Dictionary<string, object>();
				if (FilePath != null && File.Exists(FilePath))
					foreach (string line in File.ReadAllLines(FilePath))
					{
						string[] p = line.Split('\t');
						if (p.Length != 3) continue;
						string key = Unescape(p[0]), v = Unescape(p[2]);
						data[key] = p[1] == "i" ? int.Parse(v, CultureInfo.InvariantCulture)
							: p[1] == "f" ? float.Parse(v, CultureInfo.InvariantCulture) : (object)v;
					}
				return data;
			}
			set => data = value;
		}

		public static int GetInt(string key, int defaultValue = 0) => Data.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
		public static float GetFloat(string key, float defaultValue = 0f) => Data.TryGetValue(key, out object v) && v is float f ? f : defaultValue;
		public static string GetString(string key, string defaultValue = "") => Data.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
		public static void SetInt(string key, int value) => Data[key] = value;
		public static void SetFloat(string key, float value) => Data[key] = value;
		public static void SetString(string key, string value) => Data[key] = value ?? "";
		public static bool HasKey(string key) => Data.ContainsKey(key);
		public static void DeleteAll() => Data.Clear();

		public static void Save()
		{
			if (FilePath == null || data == null) return;
			var sb = new StringBuilder();
			var keys = new List<string>(data.Keys);
			keys.Sort(StringComparer.Ordinal);
			foreach (string k in keys)
			{
				object v = data[k];
				string type = v is int ? "i" : v is float ? "f" : "s";
				string text = v is float f ? f.ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(v, CultureInfo.InvariantCulture);
				sb.Append(Escape(k)).Append('\t').Append(type).Append('\t').Append(Escape(text)).Append('\n');
			}
			File.WriteAllText(FilePath, sb.ToString());
		}
		static string Escape(string s) => s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
		static string Unescape(string s)
		{
			var sb = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] != '\\' || i + 1 == s.Length) { sb.Append(s[i]); continue; }
				char c = s[++i];
				sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
			}
			return sb.ToString();
		}
	}

	/// <summary>The console: one line on standard output per message.</summary>
	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message == null ? "Null" : message.ToString());
		public static void LogError(object message) => Log(message);
	}

	public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, WindowsEditor, IPhonePlayer, Android, LinuxPlayer }

	public static class Application
	{
		public static RuntimePlatform platform => RuntimePlatform.Android;
		public static void OpenURL(string url) => Console.WriteLine("OpenURL: " + url);
	}

	public static class QualitySettings
	{
		internal static int level;
		public static void SetQualityLevel(int index) => level = index;
		public static int GetQualityLevel() => level;
	}

	public static class SystemInfo
	{
		public static int systemMemorySize => Engine.SystemMemorySize;
	}
}
