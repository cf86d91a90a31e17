// Stand-in for the game engine's object model (UnityEngine): objects, game objects, components,
// transforms and behaviours. The life cycle and frames are run by Engine (Engine.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string ownName;
		public virtual string name { get { return ownName; } set { ownName = value; } }
		internal virtual bool IsGone { get { return false; } }

		// A destroyed object compares equal to null, as the engine's objects do.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.IsGone, bNull = b is null || b.IsGone;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object && this == (Object)o; }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name; }

		public static Object Instantiate(Object original) { return Engine.Clone(AsGameObject(original), null, null); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Engine.Clone(AsGameObject(original), position, rotation);
		}
		public static void Destroy(Object obj) { Engine.Destroy(obj); }
		public static void DontDestroyOnLoad(Object target) { AsGameObject(target).kept = true; }
		public static Object[] FindObjectsOfType(Type type)
		{
			return Engine.Objects.Where(g => g.activeSelf).SelectMany(g => g.components).Where(c => type.IsInstanceOfType(c)).ToArray<Object>();
		}
		static GameObject AsGameObject(Object o) { return o as GameObject ?? ((Component)o).gameObject; }
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool isPrefab, kept, destroyed, pendingDestroy;
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }
		internal override bool IsGone { get { return destroyed; } }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			Engine.Add(this);
		}

		internal void Attach(Component c) { c.gameObject = this; components.Add(c); }

		public void SetActive(bool value)
		{
			if (activeSelf == value) return;
			activeSelf = value;
			if (value) Engine.Awaken(this);
		}

		public static GameObject Find(string name) { return Engine.Objects.FirstOrDefault(g => g.activeSelf && g.name == name); }
		public static GameObject FindWithTag(string tag) { return Engine.Objects.FirstOrDefault(g => g.activeSelf && g.tag == tag); }

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }
		/// <summary>
		/// This stub returns only the object's own components, because it has no hierarchy; Unity's
		/// GetComponentsInChildren also searches the child objects.
		/// </summary>
		public T[] GetComponentsInChildren<T>() where T : Component { return components.OfType<T>().ToArray(); }
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type);
			Attach(c);
			Engine.Added(c);
			return c;
		}

		/// <summary>
		/// The options argument is ignored in this stub; in Unity, RequireReceiver logs an error
		/// when no component has the named method.
		/// </summary>
		public void SendMessage(string methodName, SendMessageOptions options)
		{
			foreach (var b in components.OfType<MonoBehaviour>().ToList()) Engine.Call(b, methodName);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		internal override bool IsGone { get { return gameObject == null || gameObject.destroyed; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		internal virtual void CopiedFrom(Component original) { }
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation = Quaternion.identity;
		// There is no hierarchy, so the local position is the position.
		public Vector3 localPosition { get { return position; } set { position = value; } }
		public float angle;

		/// <summary>
		/// This stub uses only z, adds it to angle and leaves rotation as it was; Unity's Rotate
		/// turns rotation by all three Euler angles.
		/// </summary>
		public void Rotate(float x, float y, float z) { angle = (angle + z) % 360f; }
		public void Translate(Vector3 translation) { position = position + translation; }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public static void print(object message) { Debug.Log(message); }
		public void Invoke(string methodName, float time) { Engine.AddInvoke(this, methodName, time, -1); }
		public void InvokeRepeating(string methodName, float time, float repeatRate) { Engine.AddInvoke(this, methodName, time, repeatRate); }
		public void StartCoroutine(string methodName) { StartCoroutine((IEnumerator)Engine.Call(this, methodName)); }
		public void StartCoroutine(IEnumerator routine) { Engine.AddCoroutine(this, routine); }
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
