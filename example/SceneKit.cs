// Helpers for the scene builders: what a scene file would hold, made in code.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static class SceneKit
{
	/// <summary>A new object, under parent if given (local position zero), inactive if asked.</summary>
	public static GameObject Make(string name, GameObject parent = null, bool active = true)
	{
		var go = new GameObject(name);
		if (parent) go.transform.SetParent(parent.transform, false);
		if (!active) go.SetActive(false);
		return go;
	}

	public static T Add<T>(GameObject go) where T : Component => go.AddComponent<T>();

	/// <summary>A placeholder prefab: outside the scene, copied into it by Instantiate as NAME(Clone).</summary>
	public static GameObject Prefab(string name) => Engine.MakePrefab(new GameObject(name));

	/// <summary>An object with a Text component.</summary>
	public static GameObject WithText(string name, string text = "", GameObject parent = null)
	{
		GameObject go = Make(name, parent);
		go.AddComponent<Text>().text = text;
		return go;
	}

	/// <summary>The kept (DontDestroyOnLoad) object of that name; made, marked kept and built once if there is none.</summary>
	static readonly Dictionary<string, GameObject> kept = new Dictionary<string, GameObject>();
	public static GameObject Persistent(string name, Action<GameObject> build = null)
	{
		if (kept.TryGetValue(name, out GameObject old) && old) return old;
		GameObject go = kept[name] = Make(name);
		UnityEngine.Object.DontDestroyOnLoad(go);
		build?.Invoke(go);
		return go;
	}
}
