// Stand-in of UnityEngine's engine parts, as plain state with no rendering: Animator (parameters,
// states, host-given transition rules), AudioSource (plays a clip for its length), AudioClip,
// ParticleSystem (alive for its duration once started), Renderer, SkinnedMeshRenderer, Material,
// Camera, Canvas, Collider, Collision, Rigidbody, Texture2D.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public struct AnimatorStateInfo
	{
		internal string state;
		public bool IsName(string name) => state == name;
	}

	public class Animator : Behaviour, ITick, IActivate
	{
		internal Dictionary<string, object> parameters = new Dictionary<string, object>();
		internal Dictionary<int, (string state, float time)> layers = new Dictionary<int, (string, float)>();
		readonly List<(string parameter, object value, string state)> rules = new List<(string, object, string)>();
		public float speed = 1f;

		/// <summary>A plain transition rule of the host: when the parameter has that value, go to that state.</summary>
		public void AddRule(string parameter, object value, string state) => rules.Add((parameter, value, state));

		public void SetBool(string name, bool value) => parameters[name] = value;
		public void SetInteger(string name, int value) => parameters[name] = value;
		public void SetFloat(string name, float value) => parameters[name] = value;
		public int GetInteger(string name) => parameters.TryGetValue(name, out var v) && v is int i ? i : 0;

		public void Play(string stateName, int layer = -1, float normalizedTime = 0f) => layers[Math.Max(layer, 0)] = (stateName, normalizedTime);

		public void SetLayerWeight(int layer, float weight) { }
		public void ForceStateNormalizedTime(float time) { if (layers.TryGetValue(0, out var s)) layers[0] = (s.state, time); }

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer) =>
			layers.TryGetValue(layer, out var s) ? new AnimatorStateInfo { state = s.state } : default;

		/// <summary>As in Unity, an animator switched on again starts from its default state and parameters.</summary>
		void IActivate.OnActivate() { parameters.Clear(); layers.Clear(); }

		void ITick.Tick(float dt)
		{
			if (!enabled) return;
			foreach (var k in layers.Keys.ToList()) layers[k] = (layers[k].state, layers[k].time + dt * speed);
			foreach (var r in rules)
				if (parameters.TryGetValue(r.parameter, out var v) && Equals(v, r.value) && GetCurrentAnimatorStateInfo(0).state != r.state)
					Play(r.state, 0, 0f);
		}
	}

	public class AudioClip : Object
	{
		public float length = 1f;
	}

	public class AudioSource : Behaviour, ITick
	{
		public AudioClip clip;
		public float volume = 1f;
		float playing;
		/// <summary>Every clip started, with the volume it got (the host and tests read it).</summary>
		public readonly List<(AudioClip clip, float volume)> played = new List<(AudioClip, float)>();
		public bool isPlaying => playing > 0f;
		public void Play() { if (clip is null) return; playing = clip.length; played.Add((clip, volume)); }
		public void PlayOneShot(AudioClip c, float volumeScale = 1f) { if (c == null) return; playing = Math.Max(playing, c.length); played.Add((c, volume * volumeScale)); }
		void ITick.Tick(float dt) { if (playing > 0f) playing -= dt; }
	}

	public class ParticleSystem : Component, ITick, IActivate
	{
		public float duration = 1f;
		float alive;
		public struct MinMaxGradient
		{
			public Color colorMin, colorMax;
			public MinMaxGradient(Color min, Color max) { colorMin = min; colorMax = max; }
		}
		public struct MainModule
		{
			internal ParticleSystem system;
			public MinMaxGradient startColor { get => system.startColor; set => system.startColor = value; }
		}
		internal MinMaxGradient startColor;
		public MainModule main => new MainModule { system = this };
		public void Play() => alive = duration;
		public bool IsAlive() => alive > 0f;
		void IActivate.OnActivate() => Play();
		void ITick.Tick(float dt) => alive -= dt;
	}

	public class Material : Object
	{
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		public Material[] materials = { new Material() };
	}

	public class SkinnedMeshRenderer : Renderer
	{
		readonly Dictionary<int, float> weights = new Dictionary<int, float>();
		public void SetBlendShapeWeight(int index, float value) => weights[index] = value;
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
		/// <summary>As in Unity, the first enabled camera tagged "MainCamera".</summary>
		public static Camera main => Engine.AllObjects().Where(g => g.tag == "MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.isActiveAndEnabled);
		/// <summary>The ray from the camera through a screen point (pixels), by the vertical field of view and the screen's aspect.</summary>
		public Ray ScreenPointToRay(Vector3 p)
		{
			float h = (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2f), w = h * Screen.width / Screen.height;
			var d = new Vector3((p.x / Screen.width * 2f - 1f) * w, (p.y / Screen.height * 2f - 1f) * h, 1f);
			return new Ray(transform.position, transform.rotation * d);
		}
	}

	public enum RenderMode { ScreenSpaceOverlay, ScreenSpaceCamera, WorldSpace }
	public class Canvas : Behaviour
	{
		public RenderMode renderMode;
	}

	public class Collider : Component
	{
		public bool isTrigger;
	}
	public class BoxCollider : Collider { }
	public class CapsuleCollider : Collider
	{
		public float height = 2f;
	}

	public class Collision
	{
		public Collider collider { get; }
		public GameObject gameObject => collider.gameObject;
		public Collision(Collider collider) { this.collider = collider; }
	}

	public class Rigidbody : Component
	{
		public bool freezeRotation;
	}

	public class Texture2D : Object { }
}
