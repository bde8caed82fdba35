// Stand-in for the Unity engine (the player loop): Engine (stand-in only, not Unity API: the frame loop, scene
// loading, prefabs and message dispatch that the Unity player does), Time, Input, coroutines, AsyncOperation, WWW.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> all = new List<GameObject>();
		static readonly List<Coroutine> routines = new List<Coroutine>();
		static readonly List<(Object obj, double at)> doomed = new List<(Object, double)>();
		static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
		static readonly Dictionary<(Type, string, Type), MethodInfo> methods = new Dictionary<(Type, string, Type), MethodInfo>();
		static string pendingScene;
		static List<Component> deferred;
		internal static double time, unscaled, fixedTime;
		internal static int frame;

		/// <summary>Builds the named scene; called by SceneManager loads after the old scene's objects are gone.</summary>
		public static Action<string> SceneLoader;
		public static string SceneName { get; private set; } = "";
		public static float FrameTime = 1f / 30f;
		public const float FixedStep = 0.02f;
		public static Vector3 MousePosition;
		public static int SystemMemorySize = 2048;
		/// <summary>Exceptions thrown by scripts called from the engine; logged and swallowed, as Unity does.</summary>
		public static readonly List<Exception> Errors = new List<Exception>();
		/// <summary>Every live object of the loaded world (inactive ones and DontDestroyOnLoad ones included; no prefabs).</summary>
		public static List<GameObject> Objects => all.FindAll(g => g.InScene);
		public static IDictionary<string, object> Prefs => PlayerPrefs.Data;

		/// <summary>A fresh world: no objects, time 0, timeScale 1, PlayerPrefs empty and in memory, Random seeded 0, Google Play and IAP stand-ins fresh.</summary>
		public static void Reset()
		{
			foreach (GameObject g in all) { g.destroyed = true; foreach (Component c in g.components) c.destroyed = true; }
			all.Clear(); routines.Clear(); doomed.Clear(); loads.Clear(); Errors.Clear();
			pendingScene = null; deferred = null; SceneName = "";
			time = unscaled = fixedTime = 0; frame = 0;
			Time.deltaTime = 0f; Time.timeScale = 1f; MousePosition = Vector3.zero;
			PlayerPrefs.FilePath = null; PlayerPrefs.Data = null;
			Random.InitState(0);
			Resources.cache.Clear();
			QualitySettings.level = 0;
			GooglePlayConnection.Reset(); GooglePlayManager.Reset(); AndroidDialog.Reset(); Purchasing.UnityPurchasing.pay = false;
		}

		/// <summary>One frame: scene loads, Starts, FixedUpdates, Updates, coroutines, then end-of-frame destroys.</summary>
		public static void Step()
		{
			frame++;
			float dt = FrameTime * Time.timeScale;
			unscaled += FrameTime; time += dt;
			foreach (AsyncOperation op in loads.ToArray())
			{
				// Progress climbs a fixed 0.3 a frame, reaching 0.9 on the third frame whatever
				// the scene, where Unity's follows the real loading work; as in Unity it holds at
				// 0.9 while allowSceneActivation is false, and the scene is then built on a later
				// frame.
				if (op.progress < 0.9f) op.progress = Math.Min(0.9f, op.progress + 0.3f);
				else if (op.allowSceneActivation) { loads.Remove(op); LoadNow(op.scene); op.progress = 1f; op.isDone = true; }
			}
			if (pendingScene != null) { string s = pendingScene; pendingScene = null; LoadNow(s); }
			RunStarts();
			Time.deltaTime = FixedStep;
			// As many fixed steps run as the scaled time calls for, with no cap, where Unity
			// limits a frame's catch-up by Time.maximumDeltaTime. With FrameTime 1/30 and
			// timeScale 1, three frames run 1, 2 and 2 steps of 0.02, five steps per 0.1 s.
			while (fixedTime + FixedStep <= time + 1e-6)
			{
				fixedTime += FixedStep;
				foreach (MonoBehaviour b in Running()) if (Runs(b)) Message(b, "FixedUpdate");
				foreach (GameObject g in all.ToArray())
					if (g.ActiveInScene) foreach (Component c in g.components.ToArray()) (c as Rigidbody)?.Integrate(FixedStep);
			}
			Time.deltaTime = dt;
			foreach (MonoBehaviour b in Running()) if (Runs(b)) Message(b, "Update");
			foreach (Coroutine co in routines.ToArray())
			{
				if (co.done) continue;
				if (co.owner.destroyed || !co.owner.go.ActiveInScene) co.done = true;
				else if (co.frame < frame && co.Ready()) co.Advance();
			}
			routines.RemoveAll(c => c.done);
			foreach (var d in doomed.ToArray())
				if (d.at <= time + 1e-6) { doomed.Remove(d); DestroyNow(d.obj); }
		}

		/// <summary>Runs frames for that many unscaled seconds.</summary>
		public static void Run(float seconds)
		{
			int n = (int)Math.Ceiling(seconds / FrameTime - 1e-4);
			for (int i = 0; i < n; i++) Step();
		}

		/// <summary>What the player does at exit: OnApplicationQuit on every script, then PlayerPrefs saved.</summary>
		public static void Quit()
		{
			foreach (MonoBehaviour b in Running()) Message(b, "OnApplicationQuit");
			PlayerPrefs.Save();
		}

		/// <summary>The app going to the background (true) or back (false): OnApplicationPause on every script.</summary>
		public static void Pause(bool paused)
		{
			foreach (MonoBehaviour b in Running())
			{
				MethodInfo m = FindMethod(b.GetType(), "OnApplicationPause", typeof(bool));
				if (m != null) Call(b, m, new object[] { paused });
			}
		}

		/// <summary>Takes the object out of the world as a prefab: not found, not updated; Instantiate copies it into the scene.</summary>
		public static GameObject MakePrefab(GameObject go)
		{
			if (go.ActiveInScene) Sleep(go.ActiveSubtree(), true);
			go.tr.parentT?.children.Remove(go.tr);
			go.tr.parentT = null;
			go.prefab = true;
			return go;
		}

		/// <summary>What Resources.Load(path) gives from now on (otherwise a blank placeholder).</summary>
		public static void AddResource(string path, Object asset) => Resources.cache[path] = asset;

		static IEnumerable<MonoBehaviour> Running()
		{
			var list = new List<MonoBehaviour>();
			foreach (GameObject g in all.ToArray())
				if (g.ActiveInScene) foreach (Component c in g.components) if (c is MonoBehaviour b && b.enabled && b.started) list.Add(b);
			return list;
		}
		static bool Runs(MonoBehaviour b) => !b.destroyed && b.enabled && b.go.ActiveInScene;

		static void RunStarts()
		{
			for (int pass = 0; pass < 10; pass++)
			{
				var list = new List<MonoBehaviour>();
				foreach (GameObject g in all.ToArray())
					if (g.ActiveInScene) foreach (Component c in g.components) if (c is MonoBehaviour b && b.enabled && b.awoken && !b.started) list.Add(b);
				if (list.Count == 0) return;
				foreach (MonoBehaviour b in list) if (Runs(b) && !b.started) { b.started = true; Message(b, "Start"); }
			}
		}

		internal static void RequestLoad(string scene) => pendingScene = scene;
		internal static AsyncOperation RequestLoadAsync(string scene)
		{
			var op = new AsyncOperation { scene = scene };
			loads.Add(op);
			return op;
		}

		static void LoadNow(string scene)
		{
			foreach (GameObject g in all.ToArray())
				if (g.InScene && g.tr.parentT == null && !g.persistent) DestroyNow(g);
			SceneName = scene;
			deferred = new List<Component>();
			try { SceneLoader?.Invoke(scene); }
			finally
			{
				List<Component> woken = deferred;
				deferred = null;
				var seen = new HashSet<Component>();
				foreach (Component c in woken) if (seen.Add(c) && !c.destroyed && c.go.ActiveInScene) WakeOne(c);
			}
		}

		/// <summary>Awake (once) and OnEnable for a component that has come alive; deferred while a scene is being built.</summary>
		internal static void WakeOne(Component c)
		{
			if (deferred != null) { deferred.Add(c); return; }
			if (!c.awoken) { c.awoken = true; Message(c, "Awake"); }
			if (c is Behaviour b && b.enabled && !c.destroyed && c.go.ActiveInScene) Message(c, "OnEnable");
		}
		internal static void Wake(List<GameObject> gos)
		{
			foreach (GameObject g in gos) foreach (Component c in g.components.ToArray()) WakeOne(c);
		}
		internal static void Sleep(List<GameObject> gos, bool stopRoutines)
		{
			foreach (GameObject g in gos)
				foreach (Component c in g.components.ToArray()) SleepOne(c, stopRoutines);
		}
		static void SleepOne(Component c, bool stopRoutines)
		{
			if (c is Behaviour b && c.awoken && b.enabled && !c.destroyed) Message(c, "OnDisable");
			if (stopRoutines) foreach (Coroutine co in routines) if (co.owner == (object)c) co.done = true;
		}

		internal static void ScheduleDestroy(Object obj, float t) => doomed.Add((obj, time + t));

		static void DestroyNow(Object o)
		{
			if (o.destroyed) return;
			if (o is GameObject g)
			{
				if (g.ActiveInScene) Sleep(g.ActiveSubtree(), true);
				foreach (GameObject x in g.ActiveSubtree(true))
				{
					x.destroyed = true;
					foreach (Component c in x.components) c.destroyed = true;
					all.Remove(x);
				}
				g.tr.parentT?.children.Remove(g.tr);
			}
			else if (o is Transform) Debug.LogError("Can't destroy Transform component of '" + o.name + "'.");
			else if (o is Component c)
			{
				if (c.go.ActiveInScene) SleepOne(c, true);
				c.destroyed = true;
				c.go.components.Remove(c);
			}
			else o.destroyed = true;
		}

		/// <summary>Instantiate: copies a GameObject with its children and its scripts' serialized fields.</summary>
		internal static Object Clone(Object original)
		{
			if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
			if (original is GameObject g) return CloneGO(g, out _);
			if (original is Component oc) { CloneGO(oc.go, out var m); return m[oc]; }
			Object copy = original.Copy();
			copy.name = original.name + "(Clone)";
			return copy;
		}

		static GameObject CloneGO(GameObject src, out Dictionary<Object, Object> map)
		{
			var m = map = new Dictionary<Object, Object>();
			var pairs = new List<(Component from, Component to)>();
			GameObject Copy(GameObject s, Transform parent)
			{
				var d = new GameObject(s.name) { tag = s.tag, active = s.active };
				m[s] = d; m[s.tr] = d.tr;
				d.tr.parentT = parent; parent?.children.Add(d.tr);
				d.tr.localPosition = s.tr.localPosition; d.tr.localRotation = s.tr.localRotation; d.tr.localScale = s.tr.localScale;
				foreach (Component c in s.components)
				{
					if (c is Transform || c.destroyed) continue;
					var n = (Component)Activator.CreateInstance(c.GetType(), true);
					n.go = d; d.components.Add(n); m[c] = n; pairs.Add((c, n));
				}
				foreach (Transform ch in s.tr.children) Copy(ch.go, d.tr);
				return d;
			}
			GameObject root = Copy(src, null);
			root.name = src.name + "(Clone)";
			root.tr.position = src.tr.position; root.tr.rotation = src.tr.rotation;
			foreach (var (from, to) in pairs)
				for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if ((t.Assembly == typeof(Engine).Assembly || f.IsPublic || f.IsDefined(typeof(SerializeField))) && !f.IsDefined(typeof(NonSerializedAttribute)) && !f.IsInitOnly)
							f.SetValue(to, CopyValue(f.GetValue(from), m));
			if (root.ActiveInScene) Wake(root.ActiveSubtree());
			return root;
		}

		static object CopyValue(object v, Dictionary<Object, Object> map)
		{
			if (v is Object o) return map.TryGetValue(o, out Object c) ? c : o;
			if (v is Array a)
			{
				var b = (Array)a.Clone();
				for (int i = 0; i < a.Length; i++) b.SetValue(CopyValue(a.GetValue(i), map), i);
				return b;
			}
			if (v is IList l && v.GetType().IsGenericType)
			{
				var n = (IList)Activator.CreateInstance(v.GetType());
				foreach (object x in l) n.Add(CopyValue(x, map));
				return n;
			}
			// Any other value, an instance of a serializable class included, is shared by
			// reference with the original, where Unity's Instantiate gives the clone its own deep
			// copy of such a value.
			return v;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var co = new Coroutine { owner = owner };
			co.stack.Push(routine);
			co.Advance();
			if (!co.done) routines.Add(co);
			return co;
		}

		internal static MethodInfo FindMethod(Type type, string name, Type param)
		{
			var key = (type, name, param);
			if (methods.TryGetValue(key, out MethodInfo found)) return found;
			Type[] sig = param == null ? Type.EmptyTypes : new[] { param };
			for (Type t = type; found == null && t != null && t != typeof(Component); t = t.BaseType)
				found = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, sig, null);
			return methods[key] = found;
		}

		/// <summary>SendMessage's choice: a one-parameter method the value fits, else a parameterless one.</summary>
		internal static MethodInfo FindReceiver(Type type, string name, object value, bool hasArg)
		{
			if (hasArg)
				for (Type t = type; t != null && t != typeof(Component); t = t.BaseType)
					foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (m.Name != name) continue;
						ParameterInfo[] ps = m.GetParameters();
						if (ps.Length == 1 && (value == null ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsInstanceOfType(value))) return m;
					}
			return FindMethod(type, name, null);
		}

		/// <summary>The player's own messages (triggers, mouse): calls message on every script of go that has it,
		/// with arg when one is given; false when none has it.</summary>
		public static bool Notify(GameObject go, string message, object arg = null) => Dispatch(go, message, arg, arg != null);

		internal static bool Dispatch(GameObject go, string name, object value, bool hasArg)
		{
			bool received = false;
			foreach (Component c in go.components.ToArray())
			{
				if (!(c is MonoBehaviour) || c.destroyed) continue;
				MethodInfo m = FindReceiver(c.GetType(), name, value, hasArg);
				if (m == null) continue;
				received = true;
				Call(c, m, m.GetParameters().Length == 0 ? null : new[] { value });
			}
			return received;
		}

		internal static void Message(Component c, string name)
		{
			MethodInfo m = FindMethod(c.GetType(), name, null);
			if (m != null) Call(c, m, null);
		}

		internal static void Call(Component c, MethodInfo m, object[] args)
		{
			try
			{
				object r = m.Invoke(c, args);
				if (r is IEnumerator e && c is MonoBehaviour mb) mb.StartCoroutine(e);
			}
			catch (TargetInvocationException ex) { LogException(ex.InnerException); }
		}

		/// <summary>Prints a script's exception as Unity's console does (one line) and keeps it in Errors.</summary>
		internal static void LogException(Exception e)
		{
			Errors.Add(e);
			string at = "";
			foreach (StackFrame f in new StackTrace(e).GetFrames())
			{
				Type t = f.GetMethod()?.DeclaringType;
				if (t != null && t.Assembly != typeof(Engine).Assembly && t.Assembly != typeof(object).Assembly) { at = " (at " + t.Name + "." + f.GetMethod().Name + ")"; break; }
			}
			Console.WriteLine(e.GetType().Name + ": " + e.Message + at);
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1f;
	}

	public static class Input
	{
		public static Vector3 mousePosition => Engine.MousePosition;
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal object wait;
		internal double until;
		internal int frame;
		internal bool done;

		internal bool Ready()
		{
			switch (wait)
			{
				case WaitForSeconds _: return Engine.time >= until - 1e-6;
				case AsyncOperation op: return op.isDone;
				// Blocks the whole frame for up to six seconds until the download ends and then
				// resumes, where Unity keeps running frames and resumes the coroutine on a later
				// frame once the WWW is done.
				case WWW w: w.Wait(); return true;
				case Coroutine c: return c.done;
				default: return true;
			}
		}

		/// <summary>Runs the routine to its next yield; a yielded IEnumerator runs nested.</summary>
		internal void Advance()
		{
			frame = Engine.frame;
			while (stack.Count > 0)
			{
				IEnumerator top = stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Engine.LogException(e); break; }
				if (!more) { stack.Pop(); continue; }
				wait = top.Current;
				if (wait is IEnumerator nested) { stack.Push(nested); continue; }
				if (wait is WaitForSeconds w) until = Engine.time + w.seconds;
				return;
			}
			done = true;
		}
	}

	public class AsyncOperation : YieldInstruction
	{
		internal string scene;
		public bool isDone { get; internal set; }
		public float progress { get; internal set; }
		public bool allowSceneActivation { get; set; } = true;
	}

	/// <summary>A real HTTP GET in the background (5 s timeout).</summary>
	public class WWW
	{
		readonly Task task;
		byte[] data = new byte[0];
		public WWW(string url)
		{
			this.url = url;
			task = Task.Run(async () =>
			{
				try
				{
					// A request still running after five seconds fails with the exception's
					// message in error; Unity's WWW sets no such timeout.
					using var http = new HttpClient { Timeout = TimeSpan.FromSeconds(5) };
					HttpResponseMessage r = await http.GetAsync(url);
					data = await r.Content.ReadAsByteArrayAsync();
					if (!r.IsSuccessStatusCode) error = (int)r.StatusCode + " " + r.ReasonPhrase;
				}
				catch (Exception e) { error = e.Message; }
			});
		}
		public string url { get; }
		public bool isDone => task.IsCompleted;
		public string error { get; private set; }
		/// <summary>
		/// Stays 0 until the whole response is in, where Unity's counts bytes as they arrive.
		/// </summary>
		public int bytesDownloaded => isDone ? data.Length : 0;
		internal void Wait() => task.Wait(TimeSpan.FromSeconds(6));
		/// <summary>URL escaping as Unity's: '+' for spaces, %xx for the rest.</summary>
		public static string EscapeURL(string s) => System.Web.HttpUtility.UrlEncode(s);
	}
}
