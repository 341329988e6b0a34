// The typed commands, one a line: tap, set, show, enter, exit, touch, wait. A PATH begins with a
// class name (its scene object) or an object's name (its first script, if any), and goes on through fields, properties,
// array indexes, a GameObject's components (by type name) and children (by name or index).
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Runs each typed line against the live scene by reflection. Every command but show and wait is
/// followed by one engine frame, so its effects are in place for the next line.
/// </summary>
public class Commands
{
	/// <summary>
	/// Lets paths, taps and sets reach private and static members as well as public ones.
	/// </summary>
	const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
	readonly TextWriter output;
	public Commands(TextWriter output) { this.output = output; }

	public void Run(string line)
	{
		// Runs of spaces count as one separator.
		var words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0 || words[0].StartsWith("#")) return;
		// Any failure is caught, including a missing argument that indexes past the end of words,
		// and is written with its line to standard error, so one bad line does not stop the input
		// loop.
		try
		{
			switch (words[0])
			{
				case "tap": Tap(words[1], words.Skip(2).ToArray()); Engine.Frame(); break;
				case "set": Set(words[1], words.Skip(2).ToArray()); Engine.Frame(); break;
				// show runs no frame; it reads the state as it stands.
				case "show": output.WriteLine(words[1] + " = " + Show(Resolve(words[1]))); break;
				case "enter": Trigger(words[1], "OnTriggerEnter"); Engine.Frame(); break;
				case "exit": Trigger(words[1], "OnTriggerExit"); Engine.Frame(); break;
				case "touch": Touch(words[1], words[2]); Engine.Frame(); break;
				case "wait": Engine.Run(float.Parse(words[1], CultureInfo.InvariantCulture)); break;
				default: throw new ArgumentException("unknown command " + words[0]);
			}
		}
		catch (Exception e) { Console.Error.WriteLine("error: " + line + ": " + e.Message); }
	}

	void Tap(string path, string[] args)
	{
		// The last dot parts the object path from the method name: for "gameLogic.HUD.Close",
		// "gameLogic.HUD" is resolved and Close is called.
		int dot = path.LastIndexOf('.');
		var target = Resolve(path.Substring(0, dot));
		var name = path.Substring(dot + 1);
		// The first method with that name and as many parameters as there are arguments is chosen;
		// overloads with the same count are not told apart by type.
		var method = target.GetType().GetMethods(All).FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args.Length)
			?? throw new MissingMethodException(target.GetType().Name + "." + name);
		var values = method.GetParameters().Select((p, i) => Parse(args[i], p.ParameterType)).ToArray();
		// An exception thrown inside the game method is logged, not reported as a command error,
		// so the frame after it still runs.
		try { method.Invoke(target, values); }
		catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
	}

	void Set(string path, string[] args)
	{
		int dot = path.LastIndexOf('.');
		var target = Resolve(path.Substring(0, dot));
		var name = path.Substring(dot + 1);
		// When First returned a static engine class, the field is looked up on that Type itself.
		var f = (target as Type ?? target.GetType()).GetField(name, All);
		var p = f == null ? target.GetType().GetProperty(name, All) : null;
		var type = f?.FieldType ?? p?.PropertyType ?? throw new MissingMemberException(target.GetType().Name, name);
		object value;
		if (type == typeof(Touch[])) value = Fingers(args);
		else if (args.Length == 1) value = Parse(args[0], type);
		else
		{
			// With several arguments, all are numbers: two make a Vector2, and a Color takes three
			// or four, with alpha 1 by default. Any other type gets a Vector3 from the first
			// three.
			var n = args.Select(a => float.Parse(a, CultureInfo.InvariantCulture)).ToArray();
			value = type == typeof(Vector2) ? new Vector2(n[0], n[1]) : type == typeof(Color) ? new Color(n[0], n[1], n[2], n.Length > 3 ? n[3] : 1f) : (object)new Vector3(n[0], n[1], n[2]);
		}
		if (f != null) f.SetValue(target, value); else p.SetValue(target, value);
	}

	// Fingers on the screen at the pointer, PHASE [DX DY] each; a touch that ended lifts after its frame.
	static Touch[] Fingers(string[] args)
	{
		var touches = new System.Collections.Generic.List<Touch>();
		for (int i = 0; i < args.Length; i++)
		{
			var touch = new Touch { fingerId = touches.Count, position = Input.mousePosition, phase = (TouchPhase)Parse(args[i], typeof(TouchPhase)) };
			// A phase takes the next two arguments as its delta only when at least two follow and
			// the first of them does not start with a letter. For "Began Moved 5 -3", finger 0 is
			// Began, and finger 1 is Moved with delta (5, -3).
			if (i + 2 < args.Length && !char.IsLetter(args[i + 1][0]))
				touch.deltaPosition = new Vector2((float)Parse(args[++i], typeof(float)), (float)Parse(args[++i], typeof(float)));
			touches.Add(touch);
		}
		return touches.ToArray();
	}

	/// <summary>
	/// Strings pass through, bools use bool.Parse, enums are parsed by name, and the rest use the
	/// invariant culture, so "1.5" always reads as one and a half.
	/// </summary>
	static object Parse(string s, Type t)
	{
		if (t == typeof(string)) return s;
		if (t == typeof(bool)) return bool.Parse(s);
		if (t.IsEnum) return Enum.Parse(t, s);
		return Convert.ChangeType(s, t, CultureInfo.InvariantCulture);
	}

	// The player walks into or out of the zone named NAME: the zone's scripts and the player's learn of it.
	static void Trigger(string zone, string message)
	{
		// Named makes the player or the zone if none exists.
		var player = Named("EN");
		var zoneObject = Named(zone);
		foreach (var b in player.GetComponents<MonoBehaviour>()) Engine.Message(b, message, zoneObject.GetComponent<Collider>());
		// Skipped when the zone is the player itself, so no script hears the message twice.
		if (zoneObject != player)
			foreach (var b in zoneObject.GetComponents<MonoBehaviour>()) Engine.Message(b, message, player.GetComponent<Collider>());
	}

	void Touch(string path, string name)
	{
		var target = Resolve(path);
		var g = target as GameObject ?? ((Component)target).gameObject;
		var other = Named(name);
		foreach (var b in g.GetComponents<MonoBehaviour>()) Engine.Message(b, "OnCollisionEnter", new Collision(other.GetComponent<Collider>()));
	}

	static GameObject Named(string name)
	{
		// When no object has the exact name, a new one is made with a trigger box, so Trigger and
		// Touch have a collider to pass.
		var g = Engine.AllObjects().FirstOrDefault(o => o.name == name);
		if (g != null) return g;
		g = new GameObject(name);
		g.AddComponent<BoxCollider>().isTrigger = true;
		return g;
	}

	public static object Resolve(string path)
	{
		// The first part goes through First and each later part through Step; a step that gives
		// null throws and names that part.
		var parts = path.Split('.');
		object o = First(parts[0]);
		foreach (var part in parts.Skip(1)) o = Step(o, part) ?? throw new ArgumentException(path + ": nothing at " + part);
		return o;
	}

	static object First(string name)
	{
		// Only type names without a namespace can match, because the path was already split on
		// dots.
		var type = AppDomain.CurrentDomain.GetAssemblies().Where(a => a.GetName().Name == "Assembly-CSharp" || a.GetName().Name == "Plugins")
			.Select(a => a.GetType(name)).FirstOrDefault(t => t != null);
		if (type != null)
		{
			var c = Engine.AllObjects().Select(g => g.GetComponent(type)).FirstOrDefault(x => x != null);
			if (c != null) return c;
		}
		// Failing a scene script, a static engine class such as Input is returned as a Type, whose
		// fields Set then looks up.
		if ((typeof(Input).Assembly.GetType("UnityEngine." + name) ?? typeof(Input).Assembly.GetType("UnityEngine.Advertisements." + name)) is Type engine && engine.IsAbstract && engine.IsSealed) return engine;
		var named = Engine.AllObjects().FirstOrDefault(g => g.name == name) ?? throw new ArgumentException("no object " + name);
		var scripts = named.GetComponents<MonoBehaviour>();
		// The named object's first script, or the object itself when it has none.
		return scripts.Length > 0 ? scripts[0] : named;
	}

	static object Step(object o, string part)
	{
		// A number indexes a list or array, or else picks the child at that index of the
		// transform.
		if (int.TryParse(part, out int i))
		{
			if (o is IList list) return list[i];
			var t = o as Transform ?? (o as GameObject)?.transform ?? (o as Component)?.transform;
			return t.GetChild(i).gameObject;
		}
		// Fields are tried before properties; indexers are skipped.
		var f = o.GetType().GetField(part, All);
		if (f != null) return f.GetValue(o);
		var p = o.GetType().GetProperty(part, All);
		if (p != null && p.GetIndexParameters().Length == 0) return p.GetValue(o);
		var g = o as GameObject ?? (o as Component)?.gameObject;
		if (g == null) return null;
		// On a component, a name that is not one of its members is tried on its GameObject, so
		// "gameLogic.Animator" reaches the Animator beside gameLogic.
		if (!(o is GameObject)) return Step(g, part);
		// A component whose type name matches comes first, then a direct child of that name.
		return (object)g.GetComponents<Component>().FirstOrDefault(c => c.GetType().Name == part) ?? g.transform.Find(part)?.gameObject;
	}

	public static string Show(object v)
	{
		// Order matters: Slider comes before Selectable, which it derives from, so a slider shows
		// its value. string comes before IEnumerable, so it is not split into characters.
		// Behaviour comes after Text, Slider and Image, which are Behaviours too.
		switch (v)
		{
			case null: return "null";
			case Text t: return t.text;
			case GameObject g: return g.activeSelf.ToString();
			case Slider s: return s.value.ToString(CultureInfo.InvariantCulture);
			case Selectable s: return s.interactable.ToString();
			case Image i: return i.fillAmount.ToString(CultureInfo.InvariantCulture);
			case float f: return f.ToString(CultureInfo.InvariantCulture);
			case string s: return s;
			case IEnumerable e: return string.Join(" ", e.Cast<object>().Select(Show));
			case Behaviour b: return b.isActiveAndEnabled.ToString();
			default: return v.ToString();
		}
	}
}
