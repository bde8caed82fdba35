// The host: what the Unity player and the scene files do. It builds scenes by name, runs the frame loop of the
// engine stand-in and reads commands, one a line (see Execute).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
	/// <summary>The scene builders, by the name the code loads them with.</summary>
	public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>
	{
		["MainMenu"] = MainMenuScene.Build,
		["NewCareer"] = NewCareerScene.Build,
		["loadingscreen"] = LoadingScreenScene.Build,
		["Practice"] = PracticeScene.Build,
	};
	static Host() { MatchScene.Register(); }

	/// <summary>Loads the scene through SceneManager and runs a frame, so that its scripts' Start has run.</summary>
	public static void Start(string scene)
	{
		Engine.SceneLoader = Build;
		SceneManager.LoadScene(scene);
		Engine.Step();
	}

	/// <summary>A fresh world (Engine.Reset: PlayerPrefs empty, in memory) started at the scene.</summary>
	public static void Load(string scene)
	{
		Engine.Reset();
		Start(scene);
	}

	static void Build(string scene)
	{
		if (Scenes.TryGetValue(scene, out Action build)) build();
		else Console.WriteLine("scene " + scene + " holds no script of src/: loaded empty");
	}

	/// <summary>Runs commands until the end of the input, then quits as the player does (PlayerPrefs saved).</summary>
	public static void Run(TextReader input)
	{
		string line;
		while ((line = input.ReadLine()) != null) Execute(line);
		Engine.Quit();
	}

	/// <summary>Runs one command and a frame; returns what was printed meanwhile (also written to stdout).</summary>
	public static string Execute(string line)
	{
		line = line.Trim();
		if (line.Length == 0 || line.StartsWith("#")) return "";
		var captured = new StringWriter();
		TextWriter stdout = Console.Out;
		Console.SetOut(new Tee(stdout, captured));
		try
		{
			if (Command(line)) Engine.Step();
		}
		catch (Exception e) when (e is FormatException || e is ArgumentException || e is InvalidCastException)
		{
			Console.WriteLine("bad argument: " + line);
		}
		finally { Console.SetOut(stdout); }
		return captured.ToString();
	}

	/// <summary>Runs one command; false when it ran its own frames (wait).</summary>
	static bool Command(string line)
	{
		List<string> w = Words(line, out List<int> at);
		string cmd = w[0];
		int n = w.Count;
		string Rest(int i) => i < n ? line.Substring(at[i]).Trim().Trim('"') : null;
		GameObject go = null;
		if (n > 1 && Array.IndexOf(new[] { "click", "type", "anim", "enter", "exit", "move", "push", "down", "drag", "show" }, cmd) >= 0)
		{
			go = Lookup(w[1]);
			if (go == null) { Console.WriteLine("no object " + w[1]); return true; }
		}
		switch (cmd)
		{
			case "click" when n >= 3:
				if (!go.activeInHierarchy) Console.WriteLine(go.name + " is inactive");
				else if (n == 3) go.SendMessage(w[2]);
				else go.SendMessage(w[2], Arg(go, w[2], Rest(3)));
				break;
			case "type" when n >= 2:
				Text text = go.GetComponent<Text>();
				if (text == null) Console.WriteLine("no Text on " + go.name);
				else text.text = Rest(2) ?? "";
				break;
			case "wait" when n == 2:
				Engine.Run(Num(w[1]));
				return false;
			case "pref" when n >= 3:
				string v = Rest(2);
				if (int.TryParse(v, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i)) PlayerPrefs.SetInt(w[1], i);
				else if (v.Contains(".") && float.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out float f)) PlayerPrefs.SetFloat(w[1], f);
				else PlayerPrefs.SetString(w[1], v);
				break;
			case "prefs" when n <= 2:
				var keys = new List<string>(Engine.Prefs.Keys);
				keys.Sort(StringComparer.Ordinal);
				foreach (string k in keys)
					if (n == 1 || k.StartsWith(w[1], StringComparison.Ordinal)) Console.WriteLine(k + "=" + Format(Engine.Prefs[k]));
				break;
			case "anim" when n == 3 || n == 4:
				Animator animator = go.GetComponent<Animator>();
				if (animator == null) Console.WriteLine("no Animator on " + go.name);
				else animator.SetState(w[2], n == 4 ? Num(w[3]) : 0f);
				break;
			case "enter" when n == 3:
			case "exit" when n == 3:
				Trigger(go, w[2], cmd == "enter" ? "OnTriggerEnter" : "OnTriggerExit");
				break;
			case "move" when n == 5:
				go.transform.position = new Vector3(Num(w[2]), Num(w[3]), Num(w[4]));
				break;
			case "push" when n == 5:
				// A hit: the body moves off at this velocity; with no up or down part it rolls along the ground.
				Rigidbody body = go.GetComponent<Rigidbody>();
				body.isKinematic = false;
				body.useGravity = Num(w[3]) != 0f;
				body.velocity = new Vector3(Num(w[2]), Num(w[3]), Num(w[4]));
				break;
			case "mouse" when n == 3:
				Engine.MousePosition = new Vector3(Num(w[1]), Num(w[2]), 0f);
				break;
			case "down" when n == 2:
			case "drag" when n == 2:
				if (!go.activeInHierarchy) Console.WriteLine(go.name + " is inactive");
				else Engine.Notify(go, cmd == "down" ? "OnMouseDown" : "OnMouseDrag");
				break;
			case "show" when n == 2:
				Show(go);
				break;
			case "scene" when n == 1:
				Console.WriteLine("scene " + Engine.SceneName);
				foreach (GameObject g in Engine.Objects) if (g.transform.parent == null) Tree(g, "  ");
				break;
			case "gplay" when n >= 2:
				GooglePlayManager play = SA_Singleton<GooglePlayManager>.Instance;
				if (w[1] == "friend" && n >= 4) play.AddPlayer(w[2], Rest(3), new Texture2D(96, 96) { name = w[2] + "_icon" });
				else if (w[1] == "request" && n >= 5) { play.AddPendingRequest(w[2], (GPGameRequestType)Enum.Parse(typeof(GPGameRequestType), "TYPE_" + w[3], true), 1, Rest(4)); play.DetectPendingRequests(); }
				else if (w[1] == "disconnect") SA_Singleton<GooglePlayConnection>.Instance.Disconnect();
				else Console.WriteLine("unknown command: " + line);
				break;
			case "dialog" when n == 2:
				if (!AndroidDialog.AnswerLast((AndroidDialogResult)Enum.Parse(typeof(AndroidDialogResult), w[1], true))) Console.WriteLine("no dialog open");
				break;
			case "load" when n == 2:
				SceneManager.LoadScene(w[1]);
				break;
			default:
				Console.WriteLine("unknown command: " + line);
				break;
		}
		return true;
	}

	/// <summary>Words split at spaces; "double quotes" keep a name with spaces together.</summary>
	static List<string> Words(string line, out List<int> starts)
	{
		var words = new List<string>();
		starts = new List<int>();
		for (int i = 0; i < line.Length;)
		{
			if (line[i] == ' ' || line[i] == '\t') { i++; continue; }
			starts.Add(i);
			int end;
			if (line[i] == '"') { end = line.IndexOf('"', i + 1); if (end < 0) end = line.Length; words.Add(line.Substring(i + 1, end - i - 1)); i = end + 1; }
			else { end = i; while (end < line.Length && line[end] != ' ' && line[end] != '\t') end++; words.Add(line.Substring(i, end - i)); i = end; }
		}
		return words;
	}

	/// <summary>The active object of that name, else an inactive one (so hidden panels can be shown).</summary>
	public static GameObject Lookup(string name)
	{
		GameObject go = GameObject.Find(name);
		if (go) return go;
		foreach (GameObject g in Engine.Objects) if (g.name == name) return g;
		return null;
	}

	static float Num(string s) => float.Parse(s, CultureInfo.InvariantCulture);

	/// <summary>A click's argument: of the receiving method's parameter type if one has a parameter, else an int,
	/// a float, true/false or the text.</summary>
	static object Arg(GameObject go, string method, string text)
	{
		foreach (MonoBehaviour c in go.GetComponents<MonoBehaviour>())
			for (Type t = c.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					ParameterInfo[] ps = m.GetParameters();
					if (m.Name != method || ps.Length != 1) continue;
					Type p = ps[0].ParameterType;
					if (p == typeof(string)) return text;
					if (p == typeof(GameObject)) return Lookup(text);
					if (p.IsEnum) return Enum.Parse(p, text, true);
					if (p == typeof(bool) || p == typeof(int) || p == typeof(float)) return Convert.ChangeType(text, p, CultureInfo.InvariantCulture);
				}
		if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i)) return i;
		if (float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out float f)) return f;
		if (bool.TryParse(text, out bool b)) return b;
		return text;
	}

	/// <summary>Both objects get the trigger message with the other's collider, as in Unity; a collider is added
	/// to an object that has none. A disabled collider or an inactive object gets no trigger.</summary>
	static void Trigger(GameObject zone, string otherName, string message)
	{
		GameObject other = Lookup(otherName);
		if (other == null) { Console.WriteLine("no object " + otherName); return; }
		Collider zc = zone.GetComponent<Collider>() ?? zone.AddComponent<BoxCollider>();
		Collider oc = other.GetComponent<Collider>() ?? other.AddComponent<BoxCollider>();
		if (!zone.activeInHierarchy || !other.activeInHierarchy || !zc.enabled || !oc.enabled)
		{
			Console.WriteLine("no trigger: an object is inactive or its collider disabled");
			return;
		}
		Engine.Notify(zone, message, oc);
		Engine.Notify(other, message, zc);
	}

	/// <summary>Active state, position, components, texts, and the game scripts' public fields and properties.</summary>
	static void Show(GameObject go)
	{
		Console.WriteLine(go.name + (go.activeSelf ? go.activeInHierarchy ? " active" : " active, parent inactive" : " inactive") + " at " + go.transform.position);
		var names = new List<string>();
		foreach (Component c in go.GetComponents<Component>())
			if (!(c is Transform))
				names.Add(c.GetType().Name + (c is Behaviour b && !b.enabled || c is Collider cl && !cl.enabled || c is Renderer r && !r.enabled ? " (disabled)" : ""));
		Console.WriteLine("  components: " + string.Join(", ", names));
		foreach (Text t in go.GetComponentsInChildren<Text>(true))
			Console.WriteLine("  text" + (t.gameObject == go ? "" : " " + t.name) + ": " + t.text);
		foreach (Image i in go.GetComponentsInChildren<Image>(true))
			if (i.sprite != null) Console.WriteLine("  image" + (i.gameObject == go ? "" : " " + i.name) + ": " + i.sprite.name);
		if (go.GetComponent<Animator>() is Animator a)
			foreach (var kv in (Dictionary<string, object>)typeof(Animator).GetField("parameters", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(a))
				if (kv.Value is true) Console.WriteLine("  animator bool on: " + kv.Key);
		foreach (Component c in go.GetComponents<Component>())
			for (Type t = c.GetType(); t.Assembly != typeof(Engine).Assembly; t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
					Console.WriteLine("  " + c.GetType().Name + "." + f.Name + " = " + Format(f.GetValue(c)));
				foreach (PropertyInfo p in t.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
					if (p.CanRead && p.GetIndexParameters().Length == 0)
					{
						object v;
						try { v = p.GetValue(c); } catch (TargetInvocationException e) { v = e.InnerException.GetType().Name; }
						Console.WriteLine("  " + c.GetType().Name + "." + p.Name + " = " + Format(v));
					}
			}
	}

	static string Format(object v)
	{
		if (v is UnityEngine.Object o) return o ? o.name : "null";
		if (v == null) return "null";
		if (v is string s) return s;
		if (v is float f) return f.ToString(CultureInfo.InvariantCulture);
		if (v is IEnumerable e)
		{
			var parts = new List<string>();
			foreach (object x in e) parts.Add(Format(x));
			return string.Join(",", parts);
		}
		return Convert.ToString(v, CultureInfo.InvariantCulture);
	}

	static void Tree(GameObject g, string indent)
	{
		Console.WriteLine(indent + g.name + (g.activeSelf ? "" : " (inactive)"));
		foreach (Transform c in g.transform) Tree(c.gameObject, indent + "  ");
	}

	/// <summary>Writes to two writers: the console and Execute's capture.</summary>
	sealed class Tee : TextWriter
	{
		readonly TextWriter a, b;
		public Tee(TextWriter a, TextWriter b) { this.a = a; this.b = b; }
		public override Encoding Encoding => a.Encoding;
		public override void Write(char value) { a.Write(value); b.Write(value); }
		public override void Write(string value) { a.Write(value); b.Write(value); }
		public override void WriteLine(string value) { a.WriteLine(value); b.WriteLine(value); }
	}
}
