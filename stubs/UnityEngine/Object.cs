// Stand-in for the Unity engine's object model: Object, Component, MonoBehaviour, GameObject and
// Transform. It is no engine: it keeps the objects, their components and their nesting, and lets
// the frame loop in Engine.cs drive them.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public string name { get; set; }

		public static void Destroy(Object _object)
		{
			Engine.Destroy(_object);
		}

		/// <summary>
		/// No scenes are loaded here, so every object already lives for the whole run.
		/// </summary>
		public static void DontDestroyOnLoad(Object _object)
		{
		}

		// As in the engine, a destroyed object compares equal to null.
		public static bool operator ==(Object _a, Object _b)
		{
			bool aNull = ReferenceEquals(_a, null) || _a.destroyed;
			bool bNull = ReferenceEquals(_b, null) || _b.destroyed;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(_a, _b);
		}

		public static bool operator !=(Object _a, Object _b)
		{
			return !(_a == _b);
		}

		public override bool Equals(object _other)
		{
			return _other is Object && this == (Object)_other;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator _routine)
		{
			return Engine.StartCoroutine(this, _routine);
		}
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal float resumeTime;
		internal int lastFrame;
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float _seconds)
		{
			seconds = _seconds;
		}
	}

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component>();

		public Transform transform;

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string _name)
		{
			name = _name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			Engine.Register(this);
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		/// <summary>
		/// Creates the component, attaches it and runs its Awake at once, as the engine does.
		/// </summary>
		public Component AddComponent(Type _type)
		{
			Component component = (Component)Activator.CreateInstance(_type, true);
			component.gameObject = this;
			component.name = name;
			components.Add(component);
			Engine.Call(component, "Awake");
			return component;
		}

		public Component GetComponent(Type _type)
		{
			foreach (Component component in components)
			{
				if (_type.IsInstanceOfType(component)) return component;
			}
			return null;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public static GameObject Find(string _name)
		{
			return Engine.Find(_name);
		}
	}

	/// <summary>
	/// Position only: no rotation or scale is used. A child's position is its parent's position
	/// plus its localPosition.
	/// </summary>
	public class Transform : Component
	{
		private Vector3 local;
		private Transform parentTransform;
		internal List<Transform> children = new List<Transform>();

		public Vector3 localPosition
		{
			get { return local; }
			set { local = value; }
		}

		public Vector3 position
		{
			get { return parentTransform == null ? local : parentTransform.position + local; }
			set { local = parentTransform == null ? value : value - parentTransform.position; }
		}

		/// <summary>
		/// As in the engine, a new parent keeps the child where it is in the world.
		/// </summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (parentTransform != null) parentTransform.children.Add(this);
				position = world;
			}
		}

		public int childCount
		{
			get { return children.Count; }
		}

		public Transform GetChild(int _index)
		{
			return children[_index];
		}
	}
}
