// The stand-in engine's own loop, which the host drives: it calls the scripts' messages (Awake,
// OnEnable, Start, Update, LateUpdate, OnDisable), steps coroutines, ticks the engine parts and
// loads the scenes the host registered. Exceptions from game code go to the log, as in Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<Transform> roots = new List<Transform>();
		internal static readonly List<Behaviour> behaviours = new List<Behaviour>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<(float at, Object obj)> destroyLater = new List<(float, Object)>();
		internal static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static string pendingScene;
		static bool building;
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>The fixed length of one frame.</summary>
		public static float frameTime = 0.02f;

		/// <summary>Registers the builder of a scene, run by SceneManager.LoadScene(name).</summary>
		public static void RegisterScene(string name, Action build) => scenes[name] = build;

		/// <summary>All live objects of the loaded scene.</summary>
		public static IEnumerable<GameObject> AllObjects() => roots.ToList().SelectMany(r => r.Tree());

		internal static MethodInfo Find(Type t, string name)
		{
			if (methods.TryGetValue((t, name), out var m)) return m;
			for (var k = t; k != null && k != typeof(MonoBehaviour) && m == null; k = k.BaseType)
				m = k.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
			return methods[(t, name)] = m;
		}

		internal static object Call(object target, MethodInfo m, object[] args)
		{
			try { return m.Invoke(target, args); }
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
			catch (Exception e) { Debug.LogException(e); }
			return null;
		}

		/// <summary>Calls a message method of a script if it has one; a coroutine message is started.</summary>
		public static void Message(Behaviour b, string name)
		{
			var m = Find(b.GetType(), name);
			if (m == null) return;
			if (Call(b, m, null) is IEnumerator e && b is MonoBehaviour mb) mb.StartCoroutine(e);
		}

		/// <summary>Calls a message with one argument (OnTriggerEnter, OnCollisionEnter...).</summary>
		public static void Message(Behaviour b, string name, object arg)
		{
			var m = b.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null) Call(b, m, new[] { arg });
		}

		internal static void Added(Component c)
		{
			if (c is Behaviour b) behaviours.Add(b);
			if (!building && c.gameObject.activeInHierarchy) Wake(c);
		}

		static void Wake(Component c)
		{
			if (c is ITick t && !ticking.Contains(t)) ticking.Add(t);
			if (c is Behaviour b && !b.destroyed)
			{
				if (!b.awoken) { b.awoken = true; Message(b, "Awake"); }
				if (b.enabled && !b.enableCalled && b.gameObject.activeInHierarchy) { b.enableCalled = true; (c as IActivate)?.OnActivate(); Message(b, "OnEnable"); }
			}
			else if (c is IActivate a && c.gameObject.activeInHierarchy) a.OnActivate();
		}

		static void Sleep(Component c)
		{
			if (c is Behaviour b && b.enableCalled)
			{
				b.enableCalled = false;
				Message(b, "OnDisable");
			}
			if (c is MonoBehaviour)
				foreach (var co in coroutines) if (co.owner == c) co.done = true;
		}

		internal static readonly List<ITick> ticking = new List<ITick>();

		internal static void ActivationChanged(GameObject g, bool active)
		{
			if (building) return;
			foreach (var o in g.transform.Tree().ToList())
				if (o.activeInHierarchy == active)
					foreach (var c in o.components.ToList())
						if (active) Wake(c); else Sleep(c);
		}

		internal static void EnableChanged(Behaviour b, bool enabled)
		{
			if (enabled) Wake(b);
			else if (b.enableCalled) { b.enableCalled = false; Message(b, "OnDisable"); }
		}

		internal static void Step(Coroutine c)
		{
			while (!c.done)
			{
				if (c.stack.Count == 0) { c.done = true; return; }
				var top = c.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Debug.LogException(e); c.done = true; return; }
				if (!more) { c.stack.Pop(); continue; }
				switch (top.Current)
				{
					case WaitForSeconds w: c.waitUntil = Time.time + w.seconds; return;
					case IEnumerator inner: c.stack.Push(inner); continue;
					// Any yield other than a WaitForSeconds or an IEnumerator resumes on the next
					// frame. That includes a Coroutine returned by StartCoroutine, which Unity
					// would instead wait on until that coroutine finishes.
					default: c.waitUntil = 0f; return;
				}
			}
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			if (obj is GameObject g)
			{
				if (g.activeInHierarchy) foreach (var o in g.transform.Tree().ToList()) if (o.activeInHierarchy) foreach (var c in o.components) Sleep(c);
				foreach (var o in g.transform.Tree().ToList())
					foreach (var c in o.components) { if (c is Behaviour b && b.awoken) Message(b, "OnDestroy"); c.destroyed = true; }
				if (g.transform.parent is null) roots.Remove(g.transform); else g.transform.parent.children.Remove(g.transform);
				foreach (var o in g.transform.Tree().ToList()) o.destroyed = true;
			}
			else if (obj is Component c)
			{
				// A component destroyed on its own gets no OnDestroy message here. Unity sends
				// OnDestroy to a destroyed script that had been awoken.
				if (c.gameObject.activeInHierarchy) Sleep(c);
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
			else obj.destroyed = true;
		}

		/// <summary>Runs one frame: Start, Update, coroutines, LateUpdate (then a touch that ended lifts), the engine parts, then a pending scene load.</summary>
		public static void Frame()
		{
			// Every frame advances Time.time and Time.deltaTime by the same fixed frameTime,
			// whereas in Unity deltaTime is measured anew each frame and varies.
			Time.deltaTime = frameTime;
			Time.time += frameTime;
			var live = behaviours.Where(b => b is MonoBehaviour && b.isActiveAndEnabled).ToList();
			foreach (var b in live) if (!b.started && b.isActiveAndEnabled) { b.started = true; Message(b, "Start"); }
			foreach (var b in live) if (b.isActiveAndEnabled) Message(b, "Update");
			foreach (var c in coroutines.ToList())
				if (!c.done && Time.time >= c.waitUntil) Step(c);
			coroutines.RemoveAll(c => c.done);
			foreach (var b in live) if (b.isActiveAndEnabled) Message(b, "LateUpdate");
			Input.touches = Input.touches.Where(t => t.phase != TouchPhase.Ended).ToArray();
			foreach (var t in ticking.ToList()) if (t is Component k && !k.destroyed && k.gameObject.activeInHierarchy) t.Tick(frameTime);
			foreach (var d in destroyLater.Where(d => d.at <= Time.time).ToList()) { destroyLater.Remove(d); DestroyNow(d.obj); }
			behaviours.RemoveAll(b => b.destroyed);
			if (pendingScene != null) { var s = pendingScene; pendingScene = null; Load(s); }
		}

		/// <summary>Runs frames for that many seconds.</summary>
		public static void Run(float seconds)
		{
			for (float t = 0f; t < seconds - frameTime / 2; t += frameTime) Frame();
		}

		/// <summary>Clears the scene and builds the one registered under that name, then wakes what is active.</summary>
		public static void Load(string name)
		{
			foreach (var r in roots.ToList()) DestroyNow(r.gameObject);
			roots.Clear(); behaviours.Clear(); coroutines.Clear(); destroyLater.Clear(); ticking.Clear();
			building = true;
			try { scenes[name](); }
			finally { building = false; }
			foreach (var g in AllObjects().ToList())
				if (g.activeInHierarchy) foreach (var c in g.components.ToList()) Wake(c);
		}
	}

	/// <summary>An engine part that changes with time (animator, audio source, particle system).</summary>
	internal interface ITick { void Tick(float dt); }
	internal interface IActivate { void OnActivate(); }

	/// <summary>Instantiate: copies an object with its children and components; references inside the copied tree point at the copies.</summary>
	internal static class Cloner
	{
		internal static Object Clone(Object original, Transform parent)
		{
			var source = original is Component c ? c.gameObject : (GameObject)original;
			var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			var copy = Copy(source.transform, map);
			foreach (var pair in map.ToList())
				if (pair.Value is Component comp && !(comp is Transform)) Remap(comp, map);
			if (parent != null) copy.SetParent(parent, false);
			if (copy.gameObject.activeInHierarchy) Engine.ActivationChanged(copy.gameObject, true);
			return (Object)map[original];
		}

		static Transform Copy(Transform t, Dictionary<object, object> map)
		{
			// Every copy keeps its source's name as it stands, while Unity's Instantiate appends
			// (Clone) to the name of the top object it returns.
			var g = new GameObject(t.gameObject.name) { layer = t.gameObject.layer, tag = t.gameObject.tag };
			if (!t.gameObject.activeSelf) g.SetActive(false);
			map[t.gameObject] = g; map[t] = g.transform;
			g.transform.localPosition = t.localPosition; g.transform.localRotation = t.localRotation; g.transform.localScale = t.localScale;
			foreach (var comp in t.gameObject.components.Skip(1))
			{
				// Every instance field is copied, private and unserialized ones included, into an
				// object whose constructor never runs. Unity instead constructs the new component
				// and copies only its serialized fields.
				var n = (Component)System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(comp.GetType());
				// A copy gets collections of its own (an animator's parameters, a list of the script's).
				foreach (var f in Fields(comp.GetType()))
					f.SetValue(n, f.GetValue(comp) is ICollection list && !(list is Array) ? Activator.CreateInstance(list.GetType(), list) : f.GetValue(comp));
				if (n is Behaviour b) { b.awoken = b.enableCalled = b.started = false; }
				// As Renderer.materials does in Unity, a copied renderer gets material instances of its own.
				if (n is Renderer r) r.materials = r.materials.Select(m => new Material { name = m.name, color = m.color }).ToArray();
				n.gameObject = g;
				g.components.Add(n);
				if (n is Behaviour nb) Engine.behaviours.Add(nb);
				map[comp] = n;
			}
			foreach (var child in t.children.ToList()) Copy(child, map).SetParent(g.transform, false);
			return g.transform;
		}

		static void Remap(Component comp, Dictionary<object, object> map)
		{
			foreach (var f in Fields(comp.GetType()))
			{
				if (f.DeclaringType == typeof(Object) || f.DeclaringType == typeof(Component) || f.DeclaringType == typeof(Behaviour)) continue;
				var v = f.GetValue(comp);
				if (v is Object o && map.TryGetValue(o, out var m)) f.SetValue(comp, m);
				else if (v is Array a)
				{
					var copy = (Array)a.Clone();
					for (int i = 0; i < copy.Length; i++)
						if (copy.GetValue(i) is Object e && map.TryGetValue(e, out var me)) copy.SetValue(me, i);
					f.SetValue(comp, copy);
				}
			}
		}

		static IEnumerable<FieldInfo> Fields(Type t)
		{
			for (; t != null && t != typeof(object); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					yield return f;
		}
	}
}
