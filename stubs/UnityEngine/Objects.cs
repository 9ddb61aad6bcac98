// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component, Transform,
// Behaviour, MonoBehaviour): a plain replacement with only what the game's scripts call, so that they
// run without the engine. EngineHost.cs holds the frame loop that drives them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		internal static bool IsNull(Object obj)
		{
			return ReferenceEquals(obj, null) || obj.destroyed;
		}

		public static implicit operator bool(Object obj)
		{
			return !IsNull(obj);
		}

		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b))
				return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return ReferenceEquals(this, other);
		}

		public override int GetHashCode()
		{
			return RuntimeHelpers.GetHashCode(this);
		}

		public override string ToString()
		{
			return name + " (" + GetType().FullName + ")";
		}

		/// <summary>
		/// The object goes at the end of the frame; null is ignored.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (!ReferenceEquals(obj, null))
				EngineHost.doomed.Add(obj);
		}

		/// <summary>
		/// Clones a game object with its components' field values and its children, at the root of the
		/// scene at the given world position.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = ((GameObject)original).CloneTree(null);
			copy.transform.position = position;
			return copy;
		}

		internal Object CopyFields()
		{
			return (Object)MemberwiseClone();
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		bool active = true;
		internal readonly List<Component> components = new List<Component>();

		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			EngineHost.objects.Add(this);
		}

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			active = value;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		Component AddComponent(Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(required.type) == null)
					AddComponent(required.type);
			ConstructorInfo constructor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			Component component = (Component)(constructor != null ? constructor.Invoke(null) : RuntimeHelpers.GetUninitializedObject(type));
			Attach(component);
			return component;
		}

		void Attach(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			MonoBehaviour behaviour = component as MonoBehaviour;
			if (behaviour != null)
				EngineHost.behaviours.Add(behaviour);
		}

		public T GetComponent<T>()
		{
			return (T)(object)GetComponent(typeof(T));
		}

		Component GetComponent(Type type)
		{
			foreach (Component component in components)
				if (!component.destroyed && type.IsInstanceOfType(component))
					return component;
			return null;
		}

		/// <summary>
		/// The first live object of that name that is active in the hierarchy, or null.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject candidate in EngineHost.objects)
				if (!candidate.destroyed && candidate.name == name && candidate.activeInHierarchy)
					return candidate;
			return null;
		}

		/// <summary>
		/// Calls the method of that name, private ones too, on every script of this object; a value is
		/// passed when the method takes one, and no receiver is no error.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			EngineHost.Send(this, methodName, value);
		}

		internal GameObject CloneTree(Transform parent)
		{
			GameObject copy = new GameObject(parent == null ? name + "(Clone)" : name);
			copy.tag = tag;
			copy.active = active;
			copy.transform.Adopt(parent);
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localScale = transform.localScale;
			copy.transform.eulerAngles = transform.eulerAngles;
			foreach (Component component in components)
			{
				if (component.destroyed)
					continue;
				Component twin = (Component)component.CopyFields();
				MonoBehaviour behaviour = twin as MonoBehaviour;
				if (behaviour != null)
					behaviour.started = false;
				copy.Attach(twin);
			}
			foreach (Transform child in transform.children)
				child.gameObject.CloneTree(copy.transform);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public string tag
		{
			get { return gameObject.tag; }
			set { gameObject.tag = value; }
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	/// <summary>
	/// World position is the parent's world position plus the local one; parents pass on no rotation
	/// or scale in this stand-in.
	/// </summary>
	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Vector3 eulerAngles;

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		/// <summary>
		/// Setting it keeps the world position and puts this transform last among the new parent's
		/// children.
		/// </summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				Adopt(value);
				position = world;
			}
		}

		internal void Adopt(Transform newParent)
		{
			if (!ReferenceEquals(parentTransform, null))
				parentTransform.children.Remove(this);
			parentTransform = newParent;
			if (!ReferenceEquals(newParent, null))
				newParent.children.Add(this);
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}

		public void Rotate(Vector3 eulers)
		{
			eulerAngles = eulerAngles + eulers;
		}

		public void Translate(Vector3 translation)
		{
			position = position + translation;
		}
	}

	public class Behaviour : Component
	{
		bool disabled;

		public bool enabled
		{
			get { return !disabled; }
			set { disabled = !value; }
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>
		/// Calls the method of that name on this script after the delay, unless the script is gone.
		/// </summary>
		public void Invoke(string methodName, float time)
		{
			EngineHost.Schedule(this, methodName, null, time);
		}

		/// <summary>
		/// Runs the routine to its first yield now; it goes on after a WaitForSeconds or, after null,
		/// on the next frame.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			EngineHost.Schedule(this, null, routine, 0f);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
	public sealed class RequireComponent : Attribute
	{
		internal readonly Type type;

		public RequireComponent(Type requiredComponent)
		{
			type = requiredComponent;
		}
	}
}
