// Stand-in for the Unity engine (physics, rendering, animation, audio and UnityEngine.UI): plain components
// holding their fields. Rigidbody integrates velocity and gravity at each fixed step; the Animator's state is set by
// the host (the animation system is not here); Camera projects with a simple perspective whose two directions agree.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity;
		public bool isKinematic;
		public bool useGravity = true;
		public float mass = 1f;
		Vector3 force;
		public void AddForce(Vector3 f) { if (!isKinematic) force += f; }
		public void AddForce(float x, float y, float z) => AddForce(new Vector3(x, y, z));
		internal void Integrate(float dt)
		{
			if (isKinematic) { force = Vector3.zero; return; }
			if (useGravity) velocity += new Vector3(0f, -9.81f, 0f) * dt;
			velocity += force / mass * dt;
			force = Vector3.zero;
			go.tr.position += velocity * dt;
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
	}
	public class BoxCollider : Collider { }
	public class SphereCollider : Collider { }

	public class Texture : Object { public int width, height; }
	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}
	public class Sprite : Object { }

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		public Material() { name = "Default-Material"; }
		public Material(Material source) { name = source.name; color = source.color; mainTexture = source.mainTexture; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material mat = new Material();
		[NonSerialized] bool ownMat;
		/// <summary>As in Unity, reading gives this renderer's own copy of its material (made on first read).</summary>
		public Material material
		{
			get { if (!ownMat && mat != null) { mat = new Material(mat) { name = mat.name + " (Instance)" }; ownMat = true; } return mat; }
			set { mat = value; ownMat = false; }
		}
	}
	public class MeshRenderer : Renderer { }
	public class TrailRenderer : Renderer { }

	public class LineRenderer : Renderer
	{
		public float startWidth = 1f, endWidth = 1f;
		Vector3[] points = { Vector3.zero, new Vector3(0f, 0f, 1f) };
		public void SetWidth(float start, float end) { startWidth = start; endWidth = end; }
		public void SetPosition(int index, Vector3 position) => points[index] = position;
		public Vector3 GetPosition(int index) => points[index];
	}

	public class Camera : Behaviour
	{
		public const float ScreenWidth = 1280f, ScreenHeight = 720f;
		public float fieldOfView = 60f;
		/// <summary>The first enabled live camera tagged MainCamera, else the first enabled live camera.</summary>
		public static Camera main
		{
			get
			{
				Camera first = null;
				foreach (GameObject g in Engine.all)
					if (g.ActiveInScene) foreach (Component c in g.components)
						if (c is Camera cam && cam.enabled && !c.destroyed) { if (g.tag == "MainCamera") return cam; first ??= cam; }
				return first;
			}
		}
		float Focal => 1f / (float)Math.Tan(fieldOfView * Math.PI / 360.0);
		/// <summary>Pixels from the bottom-left corner; z is the distance in front of the camera.</summary>
		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 v = Quaternion.Inverse(go.tr.rotation) * (p - go.tr.position);
			float nx = v.x * Focal * ScreenHeight / ScreenWidth / v.z, ny = v.y * Focal / v.z;
			return new Vector3((nx + 1f) / 2f * ScreenWidth, (ny + 1f) / 2f * ScreenHeight, v.z);
		}
		public Vector3 ScreenToWorldPoint(Vector3 s)
		{
			float nx = s.x / ScreenWidth * 2f - 1f, ny = s.y / ScreenHeight * 2f - 1f;
			var v = new Vector3(nx * s.z * ScreenWidth / ScreenHeight / Focal, ny * s.z / Focal, s.z);
			return go.tr.position + go.tr.rotation * v;
		}
	}

	public class AudioClip : Object { public float length = 1f; }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		double startedAt = -1;
		/// <summary>True from Play until Stop or, unless looping, until the clip's length has passed.</summary>
		public bool isPlaying => startedAt >= 0 && clip != null && (loop || Engine.unscaled - startedAt < clip.length);
		public void Play() => startedAt = clip != null ? Engine.unscaled : -1;
		public void Stop() => startedAt = -1;
	}

	public class AudioListener : Behaviour { }

	public class Canvas : Behaviour { }

	public class RuntimeAnimatorController : Object { }

	public struct AnimatorStateInfo
	{
		readonly string state;
		public float normalizedTime { get; }
		internal AnimatorStateInfo(string state, float time) { this.state = state; normalizedTime = time; }
		/// <summary>The state's name, alone or after its layer ("Base Layer.Run").</summary>
		public bool IsName(string name) => state != null && (name == state || name.EndsWith("." + state));
	}

	/// <summary>Keeps its parameters; its current state is what Play or the host's SetState last set.</summary>
	public class Animator : Behaviour
	{
		public RuntimeAnimatorController runtimeAnimatorController;
		readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
		string state = "";
		float stateTime;

		public void SetBool(string name, bool value) => parameters[name] = value;
		public void SetFloat(string name, float value) => parameters[name] = value;
		public bool GetBool(string name) => parameters.TryGetValue(name, out object v) && v is bool b && b;
		public float GetFloat(string name) => parameters.TryGetValue(name, out object v) && v is float f ? f : 0f;
		public void Play(string stateName) => SetState(stateName);
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo(state, stateTime);
		/// <summary>Stand-in only: the host, playing the animation system, sets the current state.</summary>
		public void SetState(string name, float normalizedTime = 0f) { state = name; stateTime = normalizedTime; }
	}
}

namespace UnityEngine.UI
{
	public class Graphic : MonoBehaviour { }
	public class Text : Graphic { public string text = ""; }
	public class Image : Graphic { public Sprite sprite; }
	public class Slider : MonoBehaviour
	{
		public float minValue, maxValue = 1f;
		float v;
		public float value { get => v; set => v = Mathf.Clamp(value, minValue, maxValue); }
	}
}
