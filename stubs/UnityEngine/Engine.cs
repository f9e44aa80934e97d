// Stand-in only, not part of Unity: the host entry that holds the one open scene and runs its frames
// as the engine's player loop would, and Time. The example and the tests drive it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using GooglePlayGames;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Invocation
		{
			public MonoBehaviour target;
			public string method;
			public float due, rate;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		internal static readonly List<(Object target, float due)> destroys = new List<(Object, float)>();
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

		// One frame of the given length: Awake and OnEnable, Start, Update, due invokes, agents, due destroys.
		public static void Step(float frame = 0.02f)
		{
			Time.deltaTime = frame * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour behaviour in Live<MonoBehaviour>())
				if (!behaviour.awake)
				{
					behaviour.awake = true;
					Call(behaviour, "Awake");
					if (behaviour.enabled) Call(behaviour, "OnEnable");
				}
			foreach (MonoBehaviour behaviour in Live<MonoBehaviour>())
				if (behaviour.enabled && !behaviour.started)
				{
					behaviour.started = true;
					Call(behaviour, "Start");
				}
			foreach (MonoBehaviour behaviour in Live<MonoBehaviour>())
				if (behaviour.enabled && behaviour.started)
					Call(behaviour, "Update");
			foreach (Invocation due in invokes.Where(i => i.due <= Time.time).OrderBy(i => i.due).ToList())
			{
				if (!invokes.Contains(due)) continue;
				if (due.rate > 0f && due.target) due.due += due.rate;
				else invokes.Remove(due);
				if (due.target) Call(due.target, due.method);
			}
			foreach (NavMeshAgent agent in Live<NavMeshAgent>())
				agent.Move(Time.deltaTime);
			foreach (var due in destroys.Where(d => d.due <= Time.time).ToList())
			{
				destroys.Remove(due);
				Remove(due.target);
			}
		}

		// Frames of the given length over that many seconds of the host's clock; timeScale scales each.
		public static void Run(float seconds, float frame = 0.02f)
		{
			for (int i = (int)Math.Round(seconds / frame); i > 0; i--)
				Step(frame);
		}

		// A fresh scene: no objects, time at 0, empty PlayerPrefs, no touches, the stand-ins' statics reset.
		public static void Reset()
		{
			foreach (GameObject obj in objects.ToArray())
				Remove(obj);
			invokes.Clear();
			destroys.Clear();
			Time.timeScale = 1f;
			Time.time = Time.deltaTime = 0f;
			PlayerPrefs.DeleteAll();
			Input.touches = new Touch[0];
			Application.loadedLevel = 0;
			AudioListener.volume = 1f;
			Social.Active = null;
			PlayGamesPlatform.signInAnswer = true;
			Gun2.isFired = false;
		}

		static IEnumerable<T> Live<T>() where T : Component
		{
			foreach (GameObject obj in objects.ToArray())
				foreach (Component component in obj.components.ToArray())
					if (component is T found && component && obj.activeInHierarchy)
						yield return found;
		}

		static void Remove(Object target)
		{
			target.destroyed = true;
			if (target is Component component)
				component.gameObject.components.Remove(component);
			if (!(target is GameObject obj)) return;
			foreach (Transform child in obj.transform.children.ToArray())
				Remove(child.gameObject);
			foreach (Component each in obj.components)
				each.destroyed = true;
			obj.transform.parent = null;
			objects.Remove(obj);
		}

		// Calls a callback or message by name, whatever its access; nothing when the target has none.
		internal static void Call(Object target, string name, params object[] args)
		{
			var key = (target.GetType(), name, args.Length);
			if (!methods.TryGetValue(key, out MethodInfo method))
			{
				for (Type type = key.Item1; method == null && type != null; type = type.BaseType)
					method = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args.Length);
				methods[key] = method;
			}
			try
			{
				method?.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}
	}

	public static class Time
	{
		public static float timeScale = 1f;
		// The frame's length times timeScale.
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}
}
