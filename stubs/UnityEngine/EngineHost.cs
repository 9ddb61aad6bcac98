// Not engine API: a small host driver that does the Unity engine's part for the example and the tests.
// It runs the frame loop (Start, physics, pointer drags, Update, Invokes and coroutines, deferred
// destroys, level loads) and feeds the pointer and the keys.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineHost
	{
		const float Gravity = 9.81f;

		class Pending
		{
			public MonoBehaviour owner;
			public string method;
			public IEnumerator routine;
			public double due;
			public int notBefore;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Object> doomed = new List<Object>();
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		internal static Vector3 pointer;
		internal static double now;
		internal static int? levelToLoad;
		static readonly List<Pending> pending = new List<Pending>();
		static readonly Dictionary<(Type, string, bool), MethodInfo> methods = new Dictionary<(Type, string, bool), MethodInfo>();
		static HashSet<(Component, Component)> touching = new HashSet<(Component, Component)>();
		static GameObject pressed;
		static int frame;

		/// <summary>
		/// Every exception a script threw; each is also printed, and the frame goes on.
		/// </summary>
		public static readonly List<Exception> Errors = new List<Exception>();

		/// <summary>
		/// Runs one frame of the given length.
		/// </summary>
		public static void Frame(float seconds)
		{
			frame++;
			now += seconds;
			Time.deltaTime = seconds;
			foreach (MonoBehaviour behaviour in behaviours.ToArray())
			{
				if (!behaviour.started && Runs(behaviour))
				{
					behaviour.started = true;
					Call(behaviour, "Start", null);
				}
			}
			StepPhysics(seconds);
			if (pressed)
				Send(pressed, "OnMouseDrag", null);
			foreach (MonoBehaviour behaviour in behaviours.ToArray())
				if (behaviour.started && Runs(behaviour))
					Call(behaviour, "Update", null);
			foreach (Pending item in pending.ToArray())
			{
				if (item.notBefore > frame || item.due > now + 1e-6)
					continue;
				pending.Remove(item);
				if (item.owner.destroyed)
					continue;
				if (item.routine == null)
					Call(item.owner, item.method, null);
				else
					Step(item);
			}
			EndFrame();
		}

		/// <summary>
		/// Runs frames of the given step until the given time has passed.
		/// </summary>
		public static void Run(float seconds, float step = 0.02f)
		{
			int frames = (int)Math.Ceiling(seconds / step - 1e-4);
			for (int i = 0; i < frames; i++)
				Frame(step);
		}

		/// <summary>
		/// Presses the pointer on the object: the pointer moves to it, and its scripts get OnMouseDown
		/// (a tk2dButton sends its message).
		/// </summary>
		public static void Press(GameObject target)
		{
			pointer = target.transform.position;
			pressed = target;
			Send(target, "OnMouseDown", null);
		}

		/// <summary>
		/// Moves the held pointer to a world point (one screen unit is one world unit).
		/// </summary>
		public static void MovePointer(Vector3 worldPoint)
		{
			pointer = worldPoint;
		}

		public static void Release()
		{
			GameObject target = pressed;
			pressed = null;
			if (target)
				Send(target, "OnMouseUp", null);
		}

		public static void Tap(GameObject target)
		{
			Press(target);
			Release();
		}

		/// <summary>
		/// The key counts as pressed down in the next frame only, and as held until it is released.
		/// </summary>
		public static void HoldKey(KeyCode key)
		{
			if (keys.Add(key))
				keysDown.Add(key);
		}

		public static void ReleaseKey(KeyCode key)
		{
			keys.Remove(key);
		}

		/// <summary>
		/// Empties the scene and starts afresh at time 0 in the given level, whose objects the caller
		/// then builds.
		/// </summary>
		public static void Clear(int level = 0)
		{
			foreach (GameObject gameObject in objects)
			{
				gameObject.destroyed = true;
				foreach (Component component in gameObject.components)
					component.destroyed = true;
			}
			objects.Clear();
			behaviours.Clear();
			doomed.Clear();
			pending.Clear();
			keys.Clear();
			keysDown.Clear();
			touching.Clear();
			Errors.Clear();
			pressed = null;
			pointer = Vector3.zero;
			levelToLoad = null;
			now = 0;
			frame = 0;
			Application.loadedLevel = level;
		}

		static bool Runs(MonoBehaviour behaviour)
		{
			return !behaviour.destroyed && behaviour.enabled && behaviour.gameObject.activeInHierarchy;
		}

		internal static void Schedule(MonoBehaviour owner, string method, IEnumerator routine, float delay)
		{
			Pending item = new Pending { owner = owner, method = method, routine = routine, due = now + delay, notBefore = frame + 1 };
			if (routine == null)
				pending.Add(item);
			else
				Step(item);
		}

		static void Step(Pending item)
		{
			try
			{
				if (!item.routine.MoveNext())
					return;
			}
			catch (Exception e)
			{
				Report(item.owner, "coroutine", e);
				return;
			}
			WaitForSeconds wait = item.routine.Current as WaitForSeconds;
			item.due = now + (wait != null ? wait.seconds : 0f);
			item.notBefore = frame + 1;
			pending.Add(item);
		}

		internal static void Send(GameObject target, string method, object value)
		{
			foreach (Component component in target.components.ToArray())
			{
				MonoBehaviour behaviour = component as MonoBehaviour;
				if (behaviour != null && !behaviour.destroyed)
					Call(behaviour, method, value);
			}
		}

		/// <summary>
		/// Calls a script's method by name, private ones and base classes' included; one that returns
		/// IEnumerator is started as a coroutine.
		/// </summary>
		static void Call(MonoBehaviour target, string name, object value)
		{
			MethodInfo method = Lookup(target.GetType(), name, value != null);
			if (method == null)
				return;
			ParameterInfo[] parameters = method.GetParameters();
			object[] arguments = null;
			if (parameters.Length == 1)
				arguments = new object[] { value ?? (parameters[0].ParameterType.IsValueType ? Activator.CreateInstance(parameters[0].ParameterType) : null) };
			try
			{
				IEnumerator routine = method.Invoke(target, arguments) as IEnumerator;
				if (routine != null)
					Schedule(target, null, routine, 0f);
			}
			catch (TargetInvocationException e)
			{
				Report(target, name, e.InnerException);
			}
			catch (ArgumentException e)
			{
				Report(target, name, e);
			}
		}

		static MethodInfo Lookup(Type type, string name, bool withValue)
		{
			MethodInfo found;
			if (methods.TryGetValue((type, name, withValue), out found))
				return found;
			for (Type level = type; found == null && level != typeof(MonoBehaviour); level = level.BaseType)
			{
				foreach (MethodInfo method in level.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					int count = method.GetParameters().Length;
					if (method.Name != name || count > 1)
						continue;
					if (found == null || count == (withValue ? 1 : 0))
						found = method;
				}
			}
			methods[(type, name, withValue)] = found;
			return found;
		}

		static void Report(MonoBehaviour target, string name, Exception e)
		{
			Errors.Add(e);
			Console.WriteLine(e.GetType().Name + " in " + target.GetType().Name + "." + name + ": " + e.Message + Environment.NewLine + e.StackTrace);
		}

		static List<T> Live<T>() where T : Component
		{
			List<T> found = new List<T>();
			foreach (GameObject gameObject in objects)
				if (!gameObject.destroyed && gameObject.activeInHierarchy)
					foreach (Component component in gameObject.components)
						if (!component.destroyed && component is T)
							found.Add((T)component);
			return found;
		}

		/// <summary>
		/// Bodies fall under gravity; boxes that begin to overlap another box of their kind tell the
		/// scripts on both objects, once per contact.
		/// </summary>
		static void StepPhysics(float seconds)
		{
			foreach (Rigidbody2D body in Live<Rigidbody2D>())
			{
				body.fallSpeed += Gravity * seconds;
				Vector3 position = body.transform.position;
				body.transform.position = new Vector3(position.x, position.y - body.fallSpeed * seconds, position.z);
			}
			HashSet<(Component, Component)> current = new HashSet<(Component, Component)>();
			Touch(Live<BoxCollider>(), "OnTriggerEnter", true, current);
			Touch(Live<BoxCollider2D>(), "OnTriggerEnter2D", false, current);
			touching = current;
		}

		static void Touch<T>(List<T> colliders, string message, bool depth, HashSet<(Component, Component)> current) where T : Component
		{
			for (int i = 0; i < colliders.Count; i++)
			{
				for (int j = i + 1; j < colliders.Count; j++)
				{
					T a = colliders[i], b = colliders[j];
					if (a.gameObject == b.gameObject || !Overlap(a.transform, b.transform, depth))
						continue;
					current.Add((a, b));
					if (touching.Contains((a, b)))
						continue;
					Send(a.gameObject, message, b);
					Send(b.gameObject, message, a);
				}
			}
		}

		static bool Overlap(Transform a, Transform b, bool depth)
		{
			Vector3 gap = a.position - b.position;
			return Math.Abs(gap.x) * 2 < Math.Abs(a.localScale.x) + Math.Abs(b.localScale.x)
				&& Math.Abs(gap.y) * 2 < Math.Abs(a.localScale.y) + Math.Abs(b.localScale.y)
				&& (!depth || Math.Abs(gap.z) * 2 < Math.Abs(a.localScale.z) + Math.Abs(b.localScale.z));
		}

		/// <summary>
		/// Destroys what was marked this frame, calling OnDisable, then loads the level that was asked
		/// for: the scene's objects go and Application.loadedLevel changes.
		/// </summary>
		static void EndFrame()
		{
			keysDown.Clear();
			Object[] marked = doomed.ToArray();
			doomed.Clear();
			foreach (Object obj in marked)
				Kill(obj);
			if (levelToLoad.HasValue)
			{
				int level = levelToLoad.Value;
				levelToLoad = null;
				foreach (GameObject gameObject in objects.ToArray())
					if (gameObject.transform.parent == null)
						Kill(gameObject);
				Application.loadedLevel = level;
				Debug.Log("Level " + level + " loaded");
			}
			objects.RemoveAll(gameObject => gameObject.destroyed);
			behaviours.RemoveAll(behaviour => behaviour.destroyed);
		}

		static void Kill(Object obj)
		{
			if (obj.destroyed || obj is Transform)
				return;
			GameObject gameObject = obj as GameObject;
			if (gameObject != null)
			{
				foreach (Transform child in gameObject.transform.children.ToArray())
					Kill(child.gameObject);
				foreach (Component component in gameObject.components.ToArray())
					Kill(component);
				gameObject.transform.Adopt(null);
				gameObject.transform.destroyed = true;
			}
			MonoBehaviour behaviour = obj as MonoBehaviour;
			if (behaviour != null && behaviour.enabled && behaviour.gameObject.activeInHierarchy)
				Call(behaviour, "OnDisable", null);
			Component part = obj as Component;
			if (part != null)
				part.gameObject.components.Remove(part);
			obj.destroyed = true;
		}
	}
}
