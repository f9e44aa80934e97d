// Stand-in for the Unity engine, not Unity itself: Object, GameObject, Component, Behaviour and
// MonoBehaviour, with only the members the game's scripts call. Every GameObject joins the one open
// scene that Engine steps.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		// False for null and for a destroyed object, as in Unity.
		public static implicit operator bool(Object obj) { return obj is not null && !obj.destroyed; }

		public static GameObject Instantiate(GameObject original)
		{
			var copies = new Dictionary<Object, Object>();
			GameObject root = CopyTree(original, null, copies);
			root.name = original.name + "(Clone)";
			// References inside the copied hierarchy now point at the copies.
			foreach (Object copy in copies.Values)
				if (copy is Component)
					for (Type type = copy.GetType(); type != typeof(Object); type = type.BaseType)
						foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
							if (field.GetValue(copy) is Object value && copies.TryGetValue(value, out Object mapped))
								field.SetValue(copy, mapped);
			return root;
		}

		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = Instantiate(original);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		static GameObject CopyTree(GameObject original, Transform parent, Dictionary<Object, Object> copies)
		{
			var copy = new GameObject(original.name) { tag = original.tag };
			copy.SetActive(original.activeSelf);
			copy.transform.parent = parent;
			copy.transform.position = original.transform.position;
			copy.transform.rotation = original.transform.rotation;
			copy.transform.localScale = original.transform.localScale;
			copies[original] = copy;
			copies[original.transform] = copy.transform;
			foreach (Component component in original.components)
				if (!(component is Transform))
				{
					Component clone = component.Copy();
					clone.owner = copy;
					copy.components.Add(clone);
					copies[component] = clone;
				}
			foreach (Transform child in original.transform.children.ToArray())
				CopyTree(child.gameObject, copy.transform, copies);
			return copy;
		}

		// Removes obj after t seconds of game time.
		public static void Destroy(Object obj, float t = 0f)
		{
			Engine.destroys.Add((obj, Time.time + t));
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		public string tag { get; set; } = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public GameObject(string name)
		{
			this.name = name;
			components.Add(new Transform { owner = this });
			Engine.objects.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		/// <summary>
		/// This stub only sets the flag; Unity also runs OnEnable or OnDisable on the object's
		/// behaviours.
		/// </summary>
		public void SetActive(bool value) { activeSelf = value; }

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { owner = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components)
				if (component is T found && !component.destroyed)
					return found;
			return null;
		}

		// Over active objects only.
		public static GameObject Find(string name)
		{
			foreach (GameObject obj in Engine.objects)
				if (obj.name == name && obj.activeInHierarchy)
					return obj;
			return null;
		}

		/// <summary>
		/// An undefined tag gives an empty array in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.objects.FindAll(obj => obj.tag == tag && obj.activeInHierarchy).ToArray();
		}

		// Calls the method, whatever its access, on each behaviour that has it, as NGUI's buttons and
		// checkboxes and animation events do.
		public void SendMessage(string methodName) { Send(methodName); }

		public void SendMessage(string methodName, object value) { Send(methodName, value); }

		void Send(string methodName, params object[] args)
		{
			foreach (Component component in components.ToArray())
				if (component is MonoBehaviour)
					Engine.Call(component, methodName, args);
		}
	}

	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }
		public string tag { get { return owner.tag; } set { owner.tag = value; } }
		public Animation animation { get { return owner.animation; } }
		public AudioSource audio { get { return owner.audio; } }
		public Renderer renderer { get { return owner.renderer; } }

		public T GetComponent<T>() where T : Component { return owner.GetComponent<T>(); }

		/// <summary>
		/// Copies every field, private ones too; Unity's Instantiate copies only serialized fields.
		/// </summary>
		internal virtual Component Copy() { return (Component)MemberwiseClone(); }
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		internal bool awake, started;

		// OnEnable / OnDisable run when it changes on an awake object.
		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value) return;
				isEnabled = value;
				if (awake) Engine.Call(this, value ? "OnEnable" : "OnDisable");
			}
		}

		internal override Component Copy()
		{
			var copy = (Behaviour)base.Copy();
			copy.awake = copy.started = false;
			return copy;
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke(string methodName, float time) { InvokeRepeating(methodName, time, 0f); }

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.invokes.Add(new Engine.Invocation { target = this, method = methodName, due = Time.time + time, rate = repeatRate });
		}

		public void CancelInvoke(string methodName)
		{
			Engine.invokes.RemoveAll(i => i.target == this && i.method == methodName);
		}

		public static void print(object message) { Console.WriteLine(message); }
	}
}
