// Stand-in for Unity's object model (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform, RectTransform, Collider): just what the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName = "";
		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static T Instantiate<T>(T original) where T : Object
		{
			GameObject source = original as GameObject ?? (original as Component).gameObject;
			var map = new Dictionary<object, object>();
			Engine.Clone(source, null, map);
			Engine.Remap(map);
			return (T)map[original];
		}

		public override string ToString() { return name; }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool destroyed;
		bool activeSelfFlag = true;
		public Transform transform { get; private set; }
		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeSelf { get { return activeSelfFlag; } }
		public bool activeInHierarchy
		{
			get { return activeSelfFlag && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}
		// The old UnityScript property, still used by the game's scripts.
		public bool active { get { return activeSelfFlag; } set { SetActive(value); } }

		public void SetActive(bool value)
		{
			bool turnsActive = value && !activeSelfFlag;
			activeSelfFlag = value;
			if (turnsActive) Engine.AwakeObjects();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T();
			Attach(c);
			return c;
		}

		internal void Attach(Component c)
		{
			c.gameObject = this;
			Serializer.FillDefaults(c);
			if (c is Transform t)
			{
				if (transform != null)
				{
					t.position = transform.position;
					t.eulerAngles = transform.eulerAngles;
					t.localScale = transform.localScale;
					components.Remove(transform);
				}
				transform = t;
				components.Insert(0, t);
			}
			else components.Add(c);
			if (!Engine.building && activeInHierarchy) Engine.AwakeObjects();
		}

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }
		public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }

		public static GameObject Find(string name)
		{
			// Only a whole-name match is found here; Unity's Find also takes a slash-separated
			// path and walks the hierarchy.
			return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			// A tag nobody uses gives an empty array in this stub, where Unity throws for a tag
			// that is not defined.
			return Engine.objects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();
		}

		public void SendMessage(string methodName) { SendMessage(methodName, null); }

		public void SendMessage(string methodName, object value)
		{
			foreach (var b in components.OfType<MonoBehaviour>().ToList())
				Engine.Call(b, methodName, value == null ? new object[0] : new[] { value });
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		// A component loaded on its own from Resources has no object of its own.
		public override string name
		{
			get { return gameObject == null ? base.name : gameObject.name; }
			set { if (gameObject == null) base.name = value; else gameObject.name = value; }
		}
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var c = new Coroutine { owner = this, steps = routine };
			Engine.Step(c);
			if (!c.done) Engine.routines.Add(c);
			return c;
		}

		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add(new Engine.Invocation { owner = this, method = methodName, at = Time.time + time });
		}
	}

	public class Transform : Component
	{
		/// <summary>
		/// A plain field, not relative to the parent: moving a parent leaves its children in place,
		/// unlike Unity.
		/// </summary>
		public Vector3 position;
		public Vector3 eulerAngles;
		public Vector3 localScale = new Vector3(1, 1, 1);
		internal readonly List<Transform> children = new List<Transform>();
		public Transform parent { get; private set; }

		public void SetParent(Transform newParent)
		{
			if (parent != null) parent.children.Remove(this);
			parent = newParent;
			if (parent != null) parent.children.Add(this);
		}

		// Moves along the object's own axes, turned by its yaw as Unity turns them.
		public void Translate(float x, float y, float z)
		{
			// Pitch and roll are ignored; Unity's Translate uses the full rotation.
			double yaw = eulerAngles.y * Math.PI / 180;
			float c = (float)Math.Cos(yaw), s = (float)Math.Sin(yaw);
			position = new Vector3(position.x + x * c + z * s, position.y + y, position.z - x * s + z * c);
		}

		public void Rotate(float x, float y, float z)
		{
			// Angles simply add and are never wrapped, while Unity reads eulerAngles back within 0
			// to 360.
			eulerAngles = new Vector3(eulerAngles.x + x, eulerAngles.y + y, eulerAngles.z + z);
		}
	}

	public class RectTransform : Transform
	{
		public Rect rect;
	}

	// A box of the given size around its object's position.
	public class Collider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);
		public bool isTrigger;
	}

	// Unity's serialiser leaves no public field of a serialisable type null.
	static class Serializer
	{
		public static void FillDefaults(object target)
		{
			foreach (var f in target.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				if (f.IsNotSerialized || f.GetValue(target) != null) continue;
				Type t = f.FieldType;
				object value = null;
				if (t == typeof(string)) value = "";
				else if (t.IsArray) value = Array.CreateInstance(t.GetElementType(), 0);
				else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) value = Activator.CreateInstance(t);
				else if (t.IsClass && t.IsSerializable && !typeof(Object).IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null)
				{
					value = Activator.CreateInstance(t);
					FillDefaults(value);
				}
				if (value != null) f.SetValue(target, value);
			}
		}
	}
}
