// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component,
// Behaviour, MonoBehaviour, Transform): plain objects kept in Engine's scene list, no editor.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get { return ""; } }

		/// <summary>
		/// Only a GameObject is passed on. Destroying a Component hands null to Engine.Destroy,
		/// whereas Unity removes that component.
		/// </summary>
		public static void Destroy(Object obj)
		{
			Engine.Destroy(obj as GameObject);
		}
	}

	public class GameObject : Object
	{
		readonly string objectName;
		bool active = true;
		internal readonly List<Component> components = new List<Component>();
		internal bool going;
		internal bool gone;

		public GameObject(string name)
		{
			objectName = name;
			transform = AddComponent<Transform>();
			Engine.Add(this);
		}

		public override string name { get { return objectName; } }
		public GameObject gameObject { get { return this; } }
		public Transform transform { get; private set; }
		public bool activeInHierarchy { get { return active && !gone && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			active = value;
		}

		public T GetComponent<T>()
		{
			foreach (Component component in components)
			{
				if (component is T)
				{
					return (T)(object)component;
				}
			}
			return default(T);
		}

		public T[] GetComponents<T>()
		{
			List<T> found = new List<T>();
			foreach (Component component in components)
			{
				if (component is T)
				{
					found.Add((T)(object)component);
				}
			}
			return found.ToArray();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			Behaviour behaviour = component as Behaviour;
			if (behaviour != null && Engine.Running)
			{
				behaviour.awoken = true;
			}
			components.Add(component);
			return component;
		}

		public static GameObject Find(string name)
		{
			return Engine.Find(name);
		}

		public void SendMessage(string methodName)
		{
			Engine.Send(this, methodName, null, false);
		}

		public void SendMessage(string methodName, object value)
		{
			Engine.Send(this, methodName, value, true);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		internal bool awoken;
		internal bool started;

		public virtual bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Engine.StartCoroutine(this, routine);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class Coroutine
	{
	}

	public class Transform : Component
	{
		public Vector3 position { get; set; }
		/// <summary>
		/// This is the same value as position and ignores parent, unlike Unity, where localPosition
		/// is relative to the parent.
		/// </summary>
		public Vector3 localPosition { get { return position; } set { position = value; } }
		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
		public Quaternion rotation { get; set; } = Quaternion.identity;
		public Transform parent { get; set; }

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion turn = Quaternion.AngleAxis(angle, axis);
			position = point + turn * (position - point);
			rotation = turn * rotation;
		}
	}
}
