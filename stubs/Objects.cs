/*
 * Stand-in for Unity's object model, not Unity itself: Object, GameObject, Component, Behaviour,
 * MonoBehaviour and Transform. A destroyed object compares equal to null and is false as a bool.
 * The messages (Awake, Start, Update, ...) are sent by Engine.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectname = "";
		internal bool destroyed;

		public virtual string name { get { return objectname; } set { objectname = value; } }

		static bool alive(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }

		public static bool operator ==(Object a, Object b)
		{
			bool la = alive(a), lb = alive(b);
			return la && lb ? ReferenceEquals(a, b) : la == lb;
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static implicit operator bool(Object o) { return alive(o); }

		/// <summary>
		/// Only a GameObject can be passed here, because any other Object fails the cast, whereas
		/// Unity also accepts a component and clones the object it sits on.
		/// </summary>
		public static Object Instantiate(Object original) { return Engine.Clone((GameObject)original); }

		public static void Destroy(Object obj)
		{
			if (alive(obj)) Engine.doomed.Add(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.transform.root.gameObject.kept = true;
		}

		public override string ToString() { return name; }
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		public bool activeSelf = true;
		public readonly Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool asset, kept;

		public GameObject(string name)
		{
			this.name = name;
			transform = Attach(new Transform(), false);
			Engine.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		internal bool running { get { return !destroyed && !asset && activeInHierarchy; } }

		public void SetActive(bool value)
		{
			if (activeSelf == value) return;
			bool was = activeInHierarchy;
			activeSelf = value;
			if (value && activeInHierarchy) Engine.Wake(this);
			if (!value && was) Engine.Sleep(this);
		}

		internal T Attach<T>(T c, bool wake) where T : Component
		{
			c.owner = this;
			components.Add(c);
			if (wake && running && !Engine.building && c is MonoBehaviour) Engine.Wake(this);
			return c;
		}

		public T AddComponent<T>() where T : Component, new() { return Attach(new T(), true); }

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (c is T t && !c.destroyed) return t;
			return default(T);
		}

		public T[] GetComponents<T>() { return components.FindAll(c => c is T).ConvertAll(c => (T)(object)c).ToArray(); }

		/// <summary>
		/// Matches the whole name only, while Unity reads a name containing '/' as a path down the
		/// hierarchy.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject go in Engine.objects)
				if (go.name == name && go.running) return go;
			return null;
		}

		/// <summary>
		/// A tag that was never defined just gives null in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag)
		{
			foreach (GameObject go in Engine.objects)
				if (go.tag == tag && go.running) return go;
			return null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.objects.FindAll(go => go.tag == tag && go.running).ToArray();
		}

		/// <summary>
		/// Unity also gives the primitive a SphereCollider; this one gets only the mesh filter and
		/// renderer.
		/// </summary>
		public static GameObject CreatePrimitive(PrimitiveType type)
		{
			GameObject go = new GameObject(type.ToString());
			go.AddComponent<MeshFilter>();
			go.AddComponent<MeshRenderer>();
			return go;
		}
	}

	public enum PrimitiveType { Sphere }

	public class Component : Object
	{
		internal GameObject owner;
		internal bool awoken, started, on;

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }
		public string tag { get { return owner.tag; } set { owner.tag = value; } }
		public T GetComponent<T>() { return owner.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain field in this stub, so switching it sends no OnEnable or OnDisable, as Unity's
		/// property does.
		/// </summary>
		public bool enabled = true;
	}

	public class Coroutine { }

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke(string methodName, float time) { Engine.invokes.Add(new Engine.Call(this, methodName, time, -1)); }

		public void InvokeRepeating(string methodName, float time, float repeatRate) { Engine.invokes.Add(new Engine.Call(this, methodName, time, repeatRate)); }

		public void CancelInvoke(string methodName) { Engine.invokes.RemoveAll(c => c.target == this && c.method == methodName); }

		public bool IsInvoking(string methodName) { return Engine.invokes.Exists(c => c.target == this && c.method == methodName); }

		public Coroutine StartCoroutine(string methodName)
		{
			Engine.Call c = new Engine.Call(this, methodName, 0, 0);
			c.routine = (IEnumerator)Engine.Send(this, methodName);
			Engine.routines.Add(c);
			Engine.Step(c);
			return new Coroutine();
		}

		public void StopCoroutine(string methodName)
		{
			foreach (Engine.Call c in Engine.routines)
				if (c.target == this && c.method == methodName) c.routine = null;
		}
	}

	public class Transform : Component, IEnumerable
	{
		Transform above;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent { get { return above; } set { SetParent(value); } }

		public Transform root { get { return above == null ? this : above.root; } }

		// Keeps the world position and rotation, as Unity does.
		public void SetParent(Transform p)
		{
			// Unlike Unity, localScale is left as it was, so under a scaled parent the world scale
			// changes.
			Vector3 pos = position;
			Quaternion rot = rotation;
			if (above != null) above.children.Remove(this);
			above = p;
			if (p != null) p.children.Add(this);
			position = pos;
			rotation = rot;
		}

		public Vector3 TransformPoint(Vector3 p)
		{
			Vector3 local = localPosition + localRotation * Vector3.Scale(localScale, p);
			return above == null ? local : above.TransformPoint(local);
		}

		public Vector3 InverseTransformPoint(Vector3 p)
		{
			if (above != null) p = above.InverseTransformPoint(p);
			return Vector3.Scale(Inverse(localScale), Quaternion.Inverse(localRotation) * (p - localPosition));
		}

		static Vector3 Inverse(Vector3 s) { return new Vector3(s.x == 0 ? 0 : 1 / s.x, s.y == 0 ? 0 : 1 / s.y, s.z == 0 ? 0 : 1 / s.z); }

		public Vector3 position
		{
			get { return above == null ? localPosition : above.TransformPoint(localPosition); }
			set { localPosition = above == null ? value : above.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return above == null ? localRotation : above.rotation * localRotation; }
			set { localRotation = above == null ? value : Quaternion.Inverse(above.rotation) * value; }
		}

		public Vector3 lossyScale { get { return above == null ? localScale : Vector3.Scale(above.lossyScale, localScale); } }

		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }

		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 up { get { return rotation * Vector3.up; } }

		public Transform FindChild(string n)
		{
			foreach (Transform c in children)
				if (c.name == n) return c;
			return null;
		}

		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }

		public void LookAt(Transform target) { LookAt(target.position); }

		public void LookAt(Vector3 worldPosition)
		{
			Vector3 d = worldPosition - position;
			if (d.magnitude > 0) rotation = Quaternion.LookRotation(d);
		}

		public void Rotate(Vector3 eulers) { localRotation = localRotation * Quaternion.Euler(eulers); }

		public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z)); }

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}

		public void Translate(Vector3 translation) { position = position + rotation * translation; }
	}
}
