// Stand-in for the Unity engine (UnityEngine): objects, components, the hierarchy and their messages,
// with only the members that the scripts call. Host.cs runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
			if (aNull || bNull)
				return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) => !(a == b);

		public override bool Equals(object o) => o is Object other && this == other;

		public override int GetHashCode() => base.GetHashCode();

		public static void Destroy(Object o) => Host.destroyQueue.Add(o);

		public static void DestroyImmediate(Object o)
		{
			if (o is GameObject go)
				go.DestroyNow();
			else if (o is Component c && !c.destroyed)
			{
				c.gameObject.components.Remove(c);
				c.destroyed = true;
				if (c is MonoBehaviour mb && mb.awoken)
					Host.Call(mb, "OnDestroy");
			}
		}

		/// <summary>
		/// Does nothing in this stub, whereas Unity keeps the object alive across scene loads.
		/// </summary>
		public static void DontDestroyOnLoad(Object o)
		{
		}

		/// <summary>
		/// Only GameObjects can be copied in this stub, and the copy keeps the original's name;
		/// Unity also clones components and adds "(Clone)" to the name.
		/// </summary>
		public static T Instantiate<T>(T original) where T : Object
		{
			GameObject copy = (original as GameObject).Copy(null);
			if (copy.activeInHierarchy)
				Host.Enable(copy);
			return copy as T;
		}
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		public Transform transform { get; }

		public bool activeSelf { get; private set; } = true;

		public bool activeInHierarchy => !destroyed && activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

		public GameObject(string name = "GameObject")
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Host.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		internal Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			components.Add(c);
			if (c is TextMesh && GetComponent<Renderer>() == null)
				AddComponent<MeshRenderer>();
			if (c is MonoBehaviour mb && activeInHierarchy)
				Host.Awaken(mb);
			return c;
		}

		public T GetComponent<T>()
		{
			foreach (var c in components)
				if (c is T t && !c.destroyed)
					return t;
			return default;
		}

		public T[] GetComponents<T>() => components.Where(c => !c.destroyed).OfType<T>().ToArray();

		public Component GetComponent(string type)
		{
			foreach (var c in components)
				if (c.GetType().Name == type && !c.destroyed)
					return c;
			return null;
		}

		public void SetActive(bool value)
		{
			if (activeSelf == value)
				return;
			bool was = activeInHierarchy;
			activeSelf = value;
			Host.ActivationChanged(this, was);
		}

		public void SendMessage(string methodName) => SendMessage(methodName, null, SendMessageOptions.RequireReceiver);

		public void SendMessage(string methodName, object value) => SendMessage(methodName, value, SendMessageOptions.RequireReceiver);

		public void SendMessage(string methodName, SendMessageOptions options) => SendMessage(methodName, null, options);

		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			if (activeInHierarchy)
				foreach (var c in components.ToArray())
					if (c is MonoBehaviour mb && Host.Call(mb, methodName, value))
						received = true;
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.Log("SendMessage " + methodName + " has no receiver!");
		}

		internal GameObject Copy(Transform parent)
		{
			var copy = new GameObject(name) { activeSelf = false };
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localScale = transform.localScale;
			copy.transform.localRotation = transform.localRotation;
			foreach (var c in components)
				if (!(c is Transform))
				{
					var k = (Component)c.MemberwiseCopy();
					k.gameObject = copy;
					if (k is MonoBehaviour mb)
						mb.awoken = mb.started = false;
					copy.components.Add(k);
				}
			foreach (var child in transform.children)
				child.gameObject.Copy(copy.transform);
			copy.activeSelf = activeSelf;
			return copy;
		}

		internal void DestroyNow()
		{
			if (destroyed)
				return;
			foreach (var child in transform.children.ToArray())
				child.gameObject.DestroyNow();
			foreach (var c in components.ToArray())
				if (c is MonoBehaviour mb && mb.awoken)
					Host.Call(mb, "OnDestroy");
			Host.coroutines.RemoveAll(r => r.owner.gameObject == this);
			destroyed = true;
			foreach (var c in components)
				c.destroyed = true;
			transform.parent = null;
			Host.objects.Remove(this);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public T GetComponent<T>() => gameObject.GetComponent<T>();

		public Component GetComponent(string type) => gameObject.GetComponent(type);

		public void SendMessage(string methodName) => gameObject.SendMessage(methodName);

		public void SendMessage(string methodName, object value) => gameObject.SendMessage(methodName, value);

		public void SendMessage(string methodName, SendMessageOptions options) => gameObject.SendMessage(methodName, options);

		internal object MemberwiseCopy() => MemberwiseClone();
	}

	public class Transform : Component, IEnumerable
	{
		private Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get; set; }

		public Vector3 localScale { get; set; } = Vector3.one;

		public Quaternion localRotation { get; set; } = Quaternion.identity;

		public int childCount => children.Count;

		public Transform GetChild(int index) => children[index];

		public IEnumerator GetEnumerator() => children.GetEnumerator();

		public Transform parent
		{
			get => parentTransform;
			// Keeps localPosition, so the world position moves with the new parent; Unity's parent
			// setter keeps the world position instead.
			set
			{
				bool was = gameObject.activeInHierarchy;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				Host.ActivationChanged(gameObject, was);
			}
		}

		internal Vector3 lossyScale => parent is null ? localScale : Vector3.Scale(parent.lossyScale, localScale);

		/// <summary>
		/// Ignores rotation, adding the parent's position and its scaled local offset; Unity also
		/// rotates the offset by the parents' rotation.
		/// </summary>
		public Vector3 position
		{
			get => parent is null ? localPosition : parent.position + Vector3.Scale(parent.lossyScale, localPosition);
			set
			{
				if (parent is null)
					localPosition = value;
				else
				{
					Vector3 s = parent.lossyScale, d = value - parent.position;
					localPosition = new Vector3(d.x / s.x, d.y / s.y, d.z / s.z);
				}
			}
		}
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain flag in this stub: setting it calls no OnEnable or OnDisable, which Unity does.
		/// </summary>
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public Coroutine StartCoroutine(IEnumerator routine) => Host.StartCoroutine(this, routine, null);

		public Coroutine StartCoroutine(string methodName) => StartCoroutine(methodName, null);

		public Coroutine StartCoroutine(string methodName, object value)
		{
			MethodInfo m = Host.FindMethod(GetType(), methodName);
			var routine = (IEnumerator)m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
			return Host.StartCoroutine(this, routine, methodName);
		}

		public void StopCoroutine(string methodName)
		{
			foreach (var r in Host.coroutines)
				if (r.owner == this && r.name == methodName)
					r.done = true;
		}
	}

	public class Coroutine
	{
	}

	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public sealed class WaitForEndOfFrame : YieldInstruction
	{
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SpaceAttribute : Attribute
	{
		public SpaceAttribute(float height)
		{
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute(string header)
		{
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute
	{
	}
}
