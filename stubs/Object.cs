// Stand-in for the Unity engine (UnityEngine core): Object, GameObject, Component, Behaviour, MonoBehaviour,
// the attributes and the exception the scripts use. A real object hierarchy in plain C#; Engine.cs runs the frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objName;
		internal bool destroyed;
		public virtual string name { get => objName; set => objName = value; }

		static bool Dead(Object o) => (object)o == null || o.destroyed;
		public static implicit operator bool(Object o) => !Dead(o);
		public static bool operator ==(Object a, Object b) => Dead(a) || Dead(b) ? Dead(a) && Dead(b) : ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => o is Object other ? this == other : o == null && destroyed;
		public override int GetHashCode() => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
		public override string ToString() => name;

		internal Object Copy() { var o = (Object)MemberwiseClone(); o.destroyed = false; return o; }
		internal void Live()
		{
			if (destroyed) throw new MissingReferenceException("The object of type '" + GetType().Name + "' has been destroyed but you are still trying to access it.");
		}

		/// <summary>Removes the object at the end of the frame (or after t seconds of scaled time).</summary>
		public static void Destroy(Object obj, float t = 0f) { if (obj) Engine.ScheduleDestroy(obj, t); }
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.go;
			if (go) go.Root.persistent = true;
		}
		public static Object Instantiate(Object original) => Engine.Clone(original);
		public static T Instantiate<T>(T original) where T : Object => (T)Engine.Clone(original);
	}

	public class MissingReferenceException : Exception
	{
		public MissingReferenceException(string message) : base(message) { }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal readonly Transform tr;
		internal bool active = true, prefab, persistent;
		/// <summary>
		/// Any string is taken as a tag here, and FindGameObjectsWithTag just finds nothing for an
		/// unknown one, unlike Unity, which throws when a tag is not defined in the project's tag
		/// list.
		/// </summary>
		public string tag = "Untagged";

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			tr = new Transform { go = this };
			components.Add(tr);
			Engine.all.Add(this);
		}

		public Transform transform { get { Live(); return tr; } }
		public GameObject gameObject => this;
		public bool activeSelf => active;
		public bool activeInHierarchy
		{
			get { for (Transform t = tr; t != null; t = t.parentT) if (!t.go.active) return false; return true; }
		}
		internal GameObject Root { get { Transform t = tr; while (t.parentT != null) t = t.parentT; return t.go; } }
		/// <summary>In the loaded world: not destroyed and not part of a prefab.</summary>
		internal bool InScene => !destroyed && !Root.prefab;
		internal bool ActiveInScene => InScene && activeInHierarchy;

		/// <summary>The first active object in the world with this exact name (persistent ones included).</summary>
		public static GameObject Find(string name)
		{
			// The name is compared whole, so a name containing '/' matches only an object
			// literally named that way, unlike Unity's GameObject.Find, which walks the hierarchy
			// like a path when the name contains '/'.
			foreach (GameObject g in Engine.all)
				if (g.name == name && g.ActiveInScene) return g;
			return null;
		}

		/// <summary>The active objects in the world with this tag.</summary>
		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.all.FindAll(g => g.tag == tag && g.ActiveInScene).ToArray();

		public void SetActive(bool value)
		{
			Live();
			if (value == active) return;
			bool parentLive = InScene && (tr.parentT == null || tr.parentT.go.activeInHierarchy);
			if (!parentLive) { active = value; return; }
			if (!value) Engine.Sleep(ActiveSubtree(), true);
			active = value;
			if (value) Engine.Wake(ActiveSubtree());
		}

		/// <summary>This object and every descendant reachable through active objects.</summary>
		internal List<GameObject> ActiveSubtree(bool all = false)
		{
			var list = new List<GameObject>();
			void Walk(GameObject g) { list.Add(g); foreach (Transform c in g.tr.children) if (all || c.go.active) Walk(c.go); }
			Walk(this);
			return list;
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public Component AddComponent(Type type)
		{
			Live();
			var c = (Component)Activator.CreateInstance(type, true);
			c.go = this;
			components.Add(c);
			if (ActiveInScene) Engine.WakeOne(c);
			return c;
		}

		public T GetComponent<T>()
		{
			Live();
			foreach (Component c in components) if (c is T t && !c.destroyed) return t;
			return default;
		}

		public T[] GetComponents<T>()
		{
			Live();
			var list = new List<T>();
			foreach (Component c in components) if (c is T t && !c.destroyed) list.Add(t);
			return list.ToArray();
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive = false)
		{
			Live();
			var list = new List<T>();
			if (!includeInactive && !activeInHierarchy) return list.ToArray();
			foreach (GameObject g in ActiveSubtree(includeInactive))
				foreach (Component c in g.components) if (c is T t && !c.destroyed) list.Add(t);
			return list.ToArray();
		}

		public void SendMessage(string methodName) => Send(methodName, null, false);
		public void SendMessage(string methodName, object value) => Send(methodName, value, true);

		/// <summary>Calls methodName on every script of this object that has it, as Unity's SendMessage does.</summary>
		void Send(string methodName, object value, bool hasArg)
		{
			Live();
			if (!activeInHierarchy) return;
			if (!Engine.Dispatch(this, methodName, value, hasArg)) Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object
	{
		internal GameObject go;
		internal bool awoken, started;
		public GameObject gameObject { get { Live(); return go; } }
		public Transform transform { get { Live(); return go.tr; } }
		public override string name { get => go.name; set => go.name = value; }
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) => gameObject.GetComponentsInChildren<T>(includeInactive);
	}

	public class Behaviour : Component
	{
		bool on = true;
		public bool enabled
		{
			get => on;
			set
			{
				if (on == value) return;
				on = value;
				if (awoken && go != null && go.ActiveInScene) Engine.Message(this, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message) => Debug.Log(message);
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (!go.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
				return null;
			}
			return Engine.StartCoroutine(this, routine);
		}
	}

	[AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
}
