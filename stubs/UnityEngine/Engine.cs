// Stand-in for the game engine's player loop (UnityEngine): scene loading, the life cycle
// (Awake, OnEnable, Start, Update, called by name as the engine does), invokes, coroutines,
// mouse messages, plain 2D physics and deferred destroys. The start (player/) registers a
// builder for each scene name, feeds input and runs frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		class Timed { public MonoBehaviour owner; public string method; public IEnumerator routine; public float due, repeat; public int frame; }

		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly List<Object> pendingDestroy = new List<Object>();
		static List<Timed> invokes = new List<Timed>(), routines = new List<Timed>();
		static HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();
		static readonly MethodInfo memberwiseClone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);
		static bool building, pendingPress, pendingRelease;
		static KeyCode? pendingKey;
		static string pendingLevel;
		static GameObject mouseOver;
		static Vector3? pointer;

		public static int FrameCount { get; private set; }
		public static bool QuitRequested { get; private set; }
		// The live objects of the loaded scene and those kept across loads, in creation order.
		public static IEnumerable<GameObject> Objects { get { return objects.Where(g => !g.destroyed && !g.isPrefab).ToList(); } }

		public static void Register(string scene, Action build) { scenes[scene] = build; }

		// Forgets every object, timer and input, and reads the saved data anew: a fresh run.
		public static void Reset()
		{
			foreach (var g in objects) g.destroyed = true;
			objects.Clear(); pendingDestroy.Clear(); invokes.Clear(); routines.Clear(); contacts.Clear();
			pendingPress = pendingRelease = QuitRequested = false;
			pendingKey = null; pendingLevel = null; mouseOver = null; pointer = null;
			Input.Clear();
			Time.timeScale = 1; Time.time = 0; Time.deltaTime = 0; FrameCount = 0;
			Application.loadedLevelName = "";
			PlayerPrefs.Reload();
		}

		// Loads the first scene at once, without a frame.
		public static void Begin(string scene) { Load(scene); Flush(); }

		// Keeps an object out of the scene: never awake, updated or found.
		public static GameObject Prefab(GameObject g) { g.isPrefab = true; return g; }

		public static void PointAt(Vector3 world) { pointer = world; }
		public static void Press() { pendingPress = true; }
		public static void Release() { pendingRelease = true; }
		public static void Key(KeyCode key) { pendingKey = key; }
		internal static void RequestLevel(string name) { pendingLevel = name; }
		internal static void RequestQuit() { QuitRequested = true; }

		internal static void Add(GameObject g) { objects.Add(g); }

		internal static void Added(Component c)
		{
			if (!building && !c.gameObject.isPrefab && c.gameObject.activeSelf && c is MonoBehaviour) Awaken(c.gameObject);
		}

		internal static void Awaken(GameObject g)
		{
			if (g.isPrefab || g.destroyed || !g.activeSelf) return;
			foreach (var b in g.components.OfType<MonoBehaviour>().Where(b => !b.awoken).ToList())
			{
				b.awoken = true;
				Call(b, "Awake");
				if (b.enabled) Call(b, "OnEnable");
			}
		}

		// Calls a method by name, as the engine does, public or private; an exception is written to
		// the error output and the frame goes on.
		internal static object Call(MonoBehaviour b, string name, params object[] args)
		{
			MethodInfo m = null;
			for (var t = b.GetType(); m == null && t != typeof(MonoBehaviour); t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length);
			if (m == null) return null;
			try { return m.Invoke(b, args); }
			catch (TargetInvocationException e) { Console.Error.WriteLine("exception in " + b.GetType().Name + "." + name + " on " + b.name + ": " + e.InnerException); }
			return null;
		}

		static void SendAll(GameObject g, string name, params object[] args)
		{
			foreach (var b in g.components.OfType<MonoBehaviour>().ToList()) Call(b, name, args);
		}

		internal static GameObject Clone(GameObject original, Vector3? position, Quaternion? rotation)
		{
			var g = new GameObject(original.name + "(Clone)") { tag = original.tag };
			g.transform.position = position ?? original.transform.position;
			g.transform.rotation = rotation ?? original.transform.rotation;
			g.transform.localScale = original.transform.localScale;
			var map = new Dictionary<Component, Component> { [original.transform] = g.transform };
			foreach (var c in original.components.Where(c => !(c is Transform)))
			{
				// MemberwiseClone copies every field shallowly, private and unserialized ones too,
				// so a list or array is shared with the original; Unity's Instantiate copies
				// serialized fields by value.
				var copy = (Component)memberwiseClone.Invoke(c, null);
				g.Attach(copy);
				copy.CopiedFrom(c);
				if (copy is MonoBehaviour mb) mb.awoken = mb.started = false;
				map[c] = copy;
			}
			// References to the original's own parts point to the copy's, as in the engine.
			foreach (var copy in map.Values)
				for (var t = copy.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						var v = f.GetValue(copy);
						if (v is Component k && map.TryGetValue(k, out var mapped)) f.SetValue(copy, mapped);
						else if (ReferenceEquals(v, original)) f.SetValue(copy, g);
					}
			if (!building) Awaken(g);
			return g;
		}

		internal static void Destroy(Object o)
		{
			if (o is GameObject g) g.pendingDestroy = true;
			pendingDestroy.Add(o);
		}

		static void Flush()
		{
			foreach (var o in pendingDestroy.ToList())
			{
				// No OnDisable or OnDestroy is called on the way out, unlike Unity.
				if (o is GameObject g) { g.destroyed = true; objects.Remove(g); }
				else if (o is Component c) c.gameObject.components.Remove(c);
			}
			pendingDestroy.Clear();
		}

		internal static void AddInvoke(MonoBehaviour b, string method, float time, float repeat)
		{
			invokes.Add(new Timed { owner = b, method = method, due = Time.time + time, repeat = repeat });
		}

		internal static void AddCoroutine(MonoBehaviour b, IEnumerator routine)
		{
			var r = new Timed { owner = b, routine = routine };
			routines.Add(r);
			Step(r);
		}

		static void Step(Timed r)
		{
			bool more = false;
			try { more = r.routine.MoveNext(); }
			catch (Exception e) { Console.Error.WriteLine("exception in coroutine of " + r.owner.name + ": " + e); }
			if (!more) { routines.Remove(r); return; }
			var wait = r.routine.Current as WaitForSeconds;
			// Any other yielded value, a nested coroutine included, resumes on the next frame;
			// Unity waits for a yielded coroutine to finish.
			r.due = wait != null ? Time.time + wait.seconds : -1;
			r.frame = FrameCount + 1;
		}

		static bool Running(MonoBehaviour b) { return !b.gameObject.destroyed && b.gameObject.activeSelf; }

		static void Load(string name)
		{
			if (!scenes.ContainsKey(name)) { Console.Error.WriteLine("error: level '" + name + "' can't be loaded: no such scene"); return; }
			foreach (var g in objects.Where(g => !g.kept).ToList()) { g.destroyed = true; objects.Remove(g); }
			invokes.RemoveAll(i => i.owner.gameObject.destroyed);
			routines.RemoveAll(r => r.owner.gameObject.destroyed);
			Application.loadedLevelName = name;
			Console.WriteLine("scene " + name);
			int first = objects.Count;
			building = true;
			try { scenes[name](); } finally { building = false; }
			var made = objects.Skip(first).ToList();
			// Missing art and sound: blank placeholders named after the object, or after the empty field.
			foreach (var c in made.SelectMany(g => g.components))
			{
				if (c is SpriteRenderer sr && sr.sprite == null) sr.sprite = new Sprite(c.name);
				if (c is AudioSource a && a.clip == null) a.clip = new AudioClip(c.name);
				foreach (var f in c.GetType().GetFields().Where(f => f.FieldType == typeof(Sprite) && f.GetValue(c) == null))
					f.SetValue(c, new Sprite(f.Name));
			}
			foreach (var g in made) Awaken(g);
		}

		// One frame of 1/60 s of game time.
		public static void Frame()
		{
			FrameCount++;
			// Each frame is a fixed 1/60 s times timeScale, so at timeScale 0 game time stands
			// still; Unity's deltaTime follows the real length of the frame.
			Time.deltaTime = Time.timeScale / 60f;
			Time.time += Time.deltaTime;
			Input.Next(pendingPress, pendingRelease, pendingKey, pointer);
			pendingPress = pendingRelease = false;
			pendingKey = null;

			var hit = pointer.HasValue ? Physics2D.OverlapPoint(pointer.Value) : null;
			if (mouseOver != null && !mouseOver.destroyed && (hit == null || hit.gameObject != mouseOver)) SendAll(mouseOver, "OnMouseExit");
			mouseOver = hit != null ? hit.gameObject : null;
			// Only OnMouseOver and OnMouseExit are sent here, with no OnMouseEnter, OnMouseDown or
			// OnMouseUp, which Unity also sends.
			if (mouseOver != null) SendAll(mouseOver, "OnMouseOver");

			foreach (var b in Behaviours().Where(b => b.awoken && !b.started && !b.gameObject.pendingDestroy))
			{
				b.started = true;
				if (Call(b, "Start") is IEnumerator routine) AddCoroutine(b, routine);
			}
			foreach (var b in Behaviours().Where(b => b.started)) if (Running(b) && b.enabled) Call(b, "Update");

			foreach (var i in invokes.ToList().Where(i => Time.time >= i.due))
			{
				if (i.repeat > 0) i.due += i.repeat; else invokes.Remove(i);
				if (!i.owner.gameObject.destroyed) Call(i.owner, i.method);
			}
			foreach (var r in routines.ToList().Where(r => Running(r.owner) && (r.due >= 0 ? Time.time >= r.due : FrameCount >= r.frame))) Step(r);

			// Physics moves bodies once a frame, after Update, invokes and coroutines, using the
			// frame's delta; Unity runs it in fixed steps before Update.
			if (Time.deltaTime > 0) Physics(Time.deltaTime);
			Flush();
			if (pendingLevel != null) { var level = pendingLevel; pendingLevel = null; Load(level); Flush(); }
		}

		static IEnumerable<MonoBehaviour> Behaviours()
		{
			return Objects.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();
		}

		static void Physics(float dt)
		{
			var live = Objects.Where(g => g.activeSelf).ToList();
			foreach (var body in live.Select(g => g.GetComponent<Rigidbody2D>()).Where(b => b != null))
			{
				var force = body.force;
				body.force = new Vector2(0, 0);
				if (body.isKinematic) continue;
				body.velocity = body.velocity + force * (0.02f / body.mass) + new Vector2(0, -9.81f * body.gravityScale * dt);
				body.transform.position = body.transform.position + (Vector3)(body.velocity * dt);
			}
			var colliders = live.SelectMany(g => g.components.OfType<Collider2D>()).Where(c => c.enabled && !c.isTrigger).ToList();
			var now = new HashSet<(Collider2D, Collider2D)>();
			foreach (var c in colliders.Where(c => c.GetComponent<Rigidbody2D>() is Rigidbody2D r && !r.isKinematic))
				foreach (var o in colliders.Where(o => o.gameObject != c.gameObject && c.Overlaps(o)))
				{
					// Only a collider without a body pushes back, so two bodies overlap and pass
					// through each other, unlike Unity, where they collide.
					if (o.GetComponent<Rigidbody2D>() == null) c.SetBack(o);
					var pair = colliders.IndexOf(c) < colliders.IndexOf(o) ? (c, o) : (o, c);
					if (!now.Add(pair) || contacts.Contains(pair)) continue;
					// Only contact entry is reported, with no OnCollisionStay2D, OnCollisionExit2D
					// or trigger messages, which Unity sends.
					SendAll(c.gameObject, "OnCollisionEnter2D", new Collision2D { gameObject = o.gameObject });
					SendAll(o.gameObject, "OnCollisionEnter2D", new Collision2D { gameObject = c.gameObject });
				}
			contacts = now;
		}
	}

	public enum KeyCode { None, Escape }

	public enum RuntimePlatform { WindowsPlayer, Android }

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public static class Input
	{
		static bool down, up, held;
		static KeyCode? key;
		static Vector3 pointer;

		internal static void Clear() { down = up = held = false; key = null; pointer = new Vector3(0, 0, 0); }
		internal static void Next(bool press, bool release, KeyCode? k, Vector3? world)
		{
			down = press; up = release; key = k;
			if (press) held = true;
			if (release) held = false;
			if (world.HasValue && Camera.main != null) pointer = Camera.main.WorldToScreenPoint(world.Value);
		}

		public static Vector3 mousePosition { get { return pointer; } }
		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
		public static bool GetMouseButton(int button) { return button == 0 && held; }
		public static bool GetKeyDown(KeyCode k) { return key == k; }
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";
		// The game is an Android build.
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		// Loads at the end of the frame.
		public static void LoadLevel(string name) { Engine.RequestLevel(name); }
		public static void OpenURL(string url) { Console.WriteLine("open url: " + url); }
		public static void Quit() { Console.WriteLine("application quits"); Engine.RequestQuit(); }
	}
}
