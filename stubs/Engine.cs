/*
 * Stand-in for the Unity engine's loop, not Unity itself. The host (the example, the tests)
 * registers scenes and resources, sets the input and calls Frame; a frame sends the messages in
 * this order: Start, Update, OnTriggerEnter, OnMouseEnter/Exit, due Invokes and coroutines,
 * OnGUI, then Destroy and LoadLevel take effect. Also Input, Application, Resources, Debug,
 * Cursor and Event. Debug.Log and script exceptions go to standard error; sounds, scenes and Quit
 * to standard output.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static List<GameObject> objects = new List<GameObject>();
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static Dictionary<string, Object> resources = new Dictionary<string, Object>();
		public static Dictionary<string, float> axes = new Dictionary<string, float>();
		public static HashSet<string> keys = new HashSet<string>();
		public static bool quit;
		internal static List<Object> doomed = new List<Object>();
		internal static List<Call> invokes = new List<Call>(), routines = new List<Call>();
		internal static bool building;
		internal static string nextscene;
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static Collider hovered;
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		internal class Call
		{
			public MonoBehaviour target;
			public string method;
			public float time, rate;
			public IEnumerator routine;
			public Call(MonoBehaviour target, string method, float time, float rate) { this.target = target; this.method = method; this.time = time; this.rate = rate; }
		}

		// Forgets every object, timer and input, for a fresh start.
		public static void Reset()
		{
			objects.Clear(); resources.Clear(); axes.Clear(); keys.Clear(); doomed.Clear(); invokes.Clear(); routines.Clear(); touching.Clear();
			quit = false; nextscene = null; hovered = null; Time.time = 0;
			AudioListener.volume = 1; Cursor.visible = true; Input.mousePosition = Vector3.zero;
		}

		// Takes a finished object out of the scene as a prefab: it does nothing until instantiated.
		public static GameObject Prefab(GameObject go)
		{
			go.asset = true;
			objects.Remove(go);
			foreach (Transform t in go.transform.children) Prefab(t.gameObject);
			return go;
		}

		// Destroys every object not kept by DontDestroyOnLoad and builds the scene.
		public static void Load(string name)
		{
			foreach (GameObject go in objects.ToArray())
				if (go.transform.parent == null && !go.kept) Kill(go);
			building = true;
			try { scenes[name](); }
			finally { building = false; }
			foreach (GameObject go in objects.ToArray())
				if (go.transform.parent == null) Wake(go);
			Console.WriteLine("scene: " + name);
		}

		public static void Frame(float dt)
		{
			Time.deltaTime = dt;
			Time.time += dt;
			List<MonoBehaviour> all = new List<MonoBehaviour>();
			foreach (GameObject go in objects)
				if (go.running)
					foreach (Component c in go.components)
						if (c is MonoBehaviour m) all.Add(m);
			foreach (MonoBehaviour m in all)
				if (Runs(m) && !m.started) { m.started = true; Send(m, "Start"); }
			foreach (MonoBehaviour m in all)
				if (Runs(m) && m.started) Send(m, "Update");
			Triggers();
			Hover();
			foreach (Call c in invokes.ToArray())
			{
				if (!invokes.Contains(c) || (c.time -= dt) > 0) continue;
				if (c.rate > 0) c.time += c.rate; else invokes.Remove(c);
				Send(c.target, c.method);
			}
			foreach (Call c in routines.ToArray())
				if (c.routine != null && (c.time -= dt) <= 0) Step(c);
			routines.RemoveAll(c => c.routine == null);
			foreach (MonoBehaviour m in all)
				if (Runs(m) && m.started) Send(m, "OnGUI");
			keys.Clear();
			while (doomed.Count > 0)
			{
				Object[] d = doomed.ToArray();
				doomed.Clear();
				foreach (Object o in d) Kill(o);
			}
			if (nextscene != null)
			{
				string n = nextscene;
				nextscene = null;
				Load(n);
			}
		}

		static bool Runs(MonoBehaviour m) { return !m.destroyed && m.awoken && m.enabled && m.owner.running; }

		internal static object Send(Component target, string name, params object[] args)
		{
			MethodInfo mi;
			if (!methods.TryGetValue((target.GetType(), name), out mi))
			{
				for (Type t = target.GetType(); t != null && mi == null; t = t.BaseType)
					mi = t.GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
				methods[(target.GetType(), name)] = mi;
			}
			if (mi == null) return null;
			try { return mi.Invoke(target, mi.GetParameters().Length == 0 ? null : args); }
			catch (TargetInvocationException e) { Console.Error.WriteLine(e.InnerException); return null; }
		}

		static void Message(GameObject go, string name, params object[] args)
		{
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour m && Runs(m)) Send(m, name, args);
		}

		internal static void Step(Call c)
		{
			IEnumerator r = c.routine;
			try
			{
				// Only WaitForSeconds delays a coroutine here; any other yielded value, a nested
				// coroutine included, resumes it next frame. Unity instead waits for a nested
				// coroutine to finish.
				if (r != null && r.MoveNext()) c.time = r.Current is WaitForSeconds w ? w.seconds : 0;
				else c.routine = null;
			}
			catch (Exception e) { Console.Error.WriteLine(e); c.routine = null; }
		}

		// Awake (once) and OnEnable for the behaviours of an object that has become active.
		internal static void Wake(GameObject go)
		{
			if (building || !go.running) return;
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour m && !m.destroyed)
				{
					if (!m.awoken) { m.awoken = true; Send(m, "Awake"); }
					if (m.enabled && !m.on && go.running) { m.on = true; Send(m, "OnEnable"); }
				}
			foreach (Transform t in go.transform.children.ToArray()) Wake(t.gameObject);
		}

		// OnDisable for an object that has been hidden; its coroutines stop.
		internal static void Sleep(GameObject go)
		{
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour m && m.on) { m.on = false; Send(m, "OnDisable"); }
			foreach (Call r in routines)
				if (r.target.owner == go) r.routine = null;
			foreach (Transform t in go.transform.children.ToArray())
				if (t.gameObject.activeSelf) Sleep(t.gameObject);
		}

		static void Kill(Object o)
		{
			if (o.destroyed) return;
			if (o is GameObject go)
			{
				foreach (Transform t in go.transform.children.ToArray()) Kill(t.gameObject);
				foreach (Component c in go.components.ToArray()) Kill(c);
				go.destroyed = true;
				objects.Remove(go);
				if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
				return;
			}
			Component k = (Component)o;
			if (k is MonoBehaviour m)
			{
				if (m.on) { m.on = false; Send(m, "OnDisable"); }
				if (m.awoken) Send(m, "OnDestroy");
				invokes.RemoveAll(c => c.target == m);
				foreach (Call r in routines)
					if (r.target == m) r.routine = null;
			}
			k.destroyed = true;
			k.owner.components.Remove(k);
		}

		// Instantiate: the whole hierarchy with each component's state; references into the
		// original point at the copy.
		internal static GameObject Clone(GameObject original)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = Copy(original, null, map);
			copy.name = original.name + "(Clone)";
			foreach (KeyValuePair<Object, Object> p in map)
				if (p.Key is Component c && !(c is Transform))
					for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
						foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
							if ((f.IsPublic || t.Assembly == typeof(Component).Assembly) && !f.IsInitOnly && !f.IsLiteral)
								f.SetValue(p.Value, Remap(f.GetValue(c), map));
			Wake(copy);
			return copy;
		}

		static GameObject Copy(GameObject o, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject g = new GameObject(o.name) { tag = o.tag, layer = o.layer, activeSelf = o.activeSelf };
			g.transform.parent = parent;
			g.transform.localPosition = o.transform.localPosition;
			g.transform.localRotation = o.transform.localRotation;
			g.transform.localScale = o.transform.localScale;
			map[o] = g;
			map[o.transform] = g.transform;
			foreach (Component c in o.components)
				if (!(c is Transform)) map[c] = g.Attach((Component)Activator.CreateInstance(c.GetType()), false);
			foreach (Transform t in o.transform.children) Copy(t.gameObject, g.transform, map);
			return g;
		}

		static object Remap(object v, Dictionary<Object, Object> map)
		{
			Object m;
			if (v is Object o && map.TryGetValue(o, out m)) return m;
			if (v is IList l && !(v is Array))
			{
				IList n = (IList)Activator.CreateInstance(v.GetType());
				foreach (object e in l) n.Add(Remap(e, map));
				return n;
			}
			return v;
		}

		// OnTriggerEnter on both objects when two colliders begin to overlap, but for an object's own
		// colliders and its children's.
		static void Triggers()
		{
			List<Collider> all = Physics.Colliders();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			List<(Collider, Collider)> enter = new List<(Collider, Collider)>();
			Vector3[] centre = all.ConvertAll(c => c.transform.position).ToArray(), half = all.ConvertAll(c => c.half).ToArray();
			// Any two overlapping colliders trigger here, with no Rigidbody or isTrigger needed,
			// unlike Unity, which sends OnTriggerEnter only when one collider is a trigger and a
			// Rigidbody is involved.
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
					if (Math.Abs(centre[i].x - centre[j].x) <= half[i].x + half[j].x && Math.Abs(centre[i].y - centre[j].y) <= half[i].y + half[j].y
						&& Math.Abs(centre[i].z - centre[j].z) <= half[i].z + half[j].z && !Within(all[i].transform, all[j].transform) && !Within(all[j].transform, all[i].transform))
					{
						now.Add((all[i], all[j]));
						if (!touching.Contains((all[i], all[j]))) enter.Add((all[i], all[j]));
					}
			touching = now;
			foreach ((Collider a, Collider b) in enter)
			{
				Message(a.gameObject, "OnTriggerEnter", b);
				Message(b.gameObject, "OnTriggerEnter", a);
			}
		}

		static bool Within(Transform t, Transform above) { return t == above || (t.parent != null && Within(t.parent, above)); }

		// OnMouseEnter and OnMouseExit for the collider under the mouse.
		static void Hover()
		{
			Collider now = null;
			RaycastHit hit;
			if (Camera.main != null && Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit, float.MaxValue)) now = hit.collider;
			if (now == hovered) return;
			if (hovered) Message(hovered.gameObject, "OnMouseExit");
			hovered = now;
			if (now) Message(now.gameObject, "OnMouseEnter");
		}
	}

	public enum KeyCode { A, Escape }

	public static class Input
	{
		public static Vector3 mousePosition;

		/// <summary>
		/// An axis that was never set gives 0 here, unlike Unity, which throws for an axis not
		/// defined in its input settings.
		/// </summary>
		public static float GetAxisRaw(string axisName)
		{
			float v;
			Engine.axes.TryGetValue(axisName, out v);
			return v;
		}

		/// <summary>
		/// Any name is accepted here, unlike Unity, which throws for an unknown key name.
		/// </summary>
		public static bool GetKeyDown(string name) { return Engine.keys.Contains(name.ToLower()); }

		public static bool GetKeyDown(KeyCode key) { return GetKeyDown(key.ToString()); }
	}

	public static class Application
	{
		/// <summary>
		/// Only stored; frames run when the host calls Engine.Frame, so unlike in Unity this has no
		/// effect.
		/// </summary>
		public static int targetFrameRate;

		public static void LoadLevel(string name) { Engine.nextscene = name; }

		public static void Quit()
		{
			Engine.quit = true;
			Console.WriteLine("quit");
		}
	}

	public static class Resources
	{
		public static Object Load(string path)
		{
			Object o;
			Engine.resources.TryGetValue(path, out o);
			return o;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.Error.WriteLine(message); }
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	public class Event
	{
		/// <summary>
		/// A new empty Event on each read, unlike Unity, where this is the event being handled in
		/// OnGUI.
		/// </summary>
		public static Event current { get { return new Event(); } }
	}
}
