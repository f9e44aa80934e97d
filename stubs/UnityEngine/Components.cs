// Stand-in for the Unity engine, not Unity itself: the components the game's scripts call, with no
// rendering, physics or real sound. Animation remembers the clip playing; a sound prints its clip's name;
// a NavMeshAgent moves straight at its destination (Engine.Step moves it).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animation : Component
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		string playing;

		public AnimationState this[string name]
		{
			get
			{
				if (!states.TryGetValue(name, out AnimationState state))
					states[name] = state = new AnimationState();
				return state;
			}
		}

		public void Play(string animation) { playing = animation; }

		public bool IsPlaying(string name) { return playing == name; }

		internal override Component Copy()
		{
			var copy = (Animation)base.Copy();
			copy.states = new Dictionary<string, AnimationState>();
			foreach (var state in states)
				copy.states[state.Key] = new AnimationState { speed = state.Value.speed };
			return copy;
		}
	}

	public class AnimationState
	{
		public float speed = 1f;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public bool mute;

		public void PlayOneShot(AudioClip clip) { Console.WriteLine("PlayOneShot " + clip.name); }
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public class NavMeshAgent : Component
	{
		Vector3 target;
		bool hasPath, stopped;

		public float speed = 3.5f, acceleration = 8f, angularSpeed = 120f;

		public Vector3 destination { get { return target; } set { target = value; hasPath = true; } }
		public float remainingDistance { get { return hasPath ? Vector3.Distance(transform.position, target) : 0f; } }

		public void Stop(bool stopUpdates) { stopped = true; }

		public void Resume() { stopped = false; }

		internal void Move(float deltaTime)
		{
			if (!hasPath || stopped) return;
			Vector3 way = target - transform.position;
			float step = speed * deltaTime;
			transform.position = way.magnitude <= step ? target : transform.position + way.normalized * step;
		}
	}

	public class Camera : Component
	{
		// The first active camera tagged "MainCamera".
		public static Camera main
		{
			get
			{
				GameObject obj = Engine.objects.Find(o => o.tag == "MainCamera" && o.activeInHierarchy && o.GetComponent<Camera>());
				return obj?.GetComponent<Camera>();
			}
		}
	}

	public class Material : Object
	{
	}

	public class Renderer : Component
	{
		public Material material;
	}

	public class Collider : Component
	{
	}

	public class BoxCollider : Collider
	{
	}

	public class CapsuleCollider : Collider
	{
	}

	// The host fills it, as the kit's bullet would.
	public struct RaycastHit
	{
		public Collider collider { get; set; }
		public Vector3 point { get; set; }
	}
}
