// Stand-in for the Unity engine's scene objects and components: the members that the game's
// scripts, their helper classes and the example call, doing the engine's plain work.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool(Object obj)
		{
			return obj != null && !obj.destroyed;
		}

		/// <summary>
		/// Unity copies the whole object, with its components, children and active state; here the
		/// clone is a new active object that has only the name plus (Clone), the tag, the position
		/// and the rotation.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject clone = new GameObject(source.name + "(Clone)");
			clone.tag = source.tag;
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}

		/// <summary>
		/// When the time comes, Host.Frame removes only GameObjects; a queued component stays in
		/// place, unlike in Unity.
		/// </summary>
		public static void Destroy(Object obj, float t)
		{
			Host.timers.Add((Time.time + t, null, obj));
		}
	}

	public class GameObject : Object
	{
		internal static readonly List<GameObject> all = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			all.Add(this);
		}

		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public Animation animation { get { return GetComponent<Animation>(); } }

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public Component[] GetComponentsInChildren(Type type)
		{
			List<Component> found = new List<Component>();
			if (activeInHierarchy)
				Collect(type, found);
			return found.ToArray();
		}

		void Collect(Type type, List<Component> found)
		{
			found.AddRange(components.Where(type.IsInstanceOfType));
			foreach (Transform child in transform.children)
				if (child.gameObject.activeSelf)
					child.gameObject.Collect(type, found);
		}

		public static GameObject Find(string name)
		{
			return all.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}

		internal void Remove()
		{
			destroyed = true;
			all.Remove(this);
			transform.parent?.children.Remove(transform);
			foreach (Transform child in transform.children.ToArray())
				child.gameObject.Remove();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;
		Vector3 localPosition;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 position
		{
			// Parent rotation and scale are ignored here: the world position is the parent's plus
			// the offset, where Unity turns the offset by the parent's rotation.
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Vector3 forward { get { return rotation * Vector3.forward; } }

		// Like the engine's, setting the parent keeps the world position.
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = world;
			}
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void Invoke(string methodName, float time)
		{
			Host.timers.Add((Time.time + time, this, methodName));
		}

		public void StartCoroutine(IEnumerator routine)
		{
			Host.Resume(this, routine);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}

		// The engine finds its messages by name, whatever their access.
		internal void Call(string method)
		{
			// A method returning IEnumerator, such as a coroutine Start, is called but never
			// stepped, so its body never runs, unlike in Unity.
			GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)
				?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public RequireComponent(Type requiredComponent)
		{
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

	public class Collider : Behaviour
	{
		public float radius = 0.5f;
	}

	public class CapsuleCollider : Collider
	{
	}

	public class SphereCollider : Collider
	{
	}

	public class CharacterController : Collider
	{
		public void Move(Vector3 motion)
		{
			// Passes through everything, with none of the collision or sliding of Unity's
			// CharacterController.
			transform.position += motion;
		}
	}

	[Flags]
	public enum RigidbodyConstraints
	{
		FreezePosition = 14,
		FreezeRotationX = 16,
		FreezeRotationY = 32,
		FreezeRotationZ = 64
	}

	public class Rigidbody : Component
	{
		public RigidbodyConstraints constraints;
	}

	public class Camera : Behaviour
	{
		public static Camera main
		{
			get { return GameObject.all.Where(o => o.tag == "MainCamera" && o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
		}

		// Every viewport point gives the ray along the camera's forward.
		public Ray ViewportPointToRay(Vector3 position)
		{
			return new Ray(transform.position, transform.forward);
		}
	}

	public static class Physics
	{
		// Each collider counts as a sphere of its radius; a ray that starts inside one passes out of it.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = default(RaycastHit);
			foreach (Collider collider in GameObject.all.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Collider>()))
			{
				Vector3 toCentre = collider.transform.position - ray.origin;
				float along = Vector3.Dot(toCentre, ray.direction);
				float miss = Vector3.Dot(toCentre, toCentre) - along * along;
				float distance = along - (float)Math.Sqrt(collider.radius * collider.radius - miss);
				if (collider.enabled && distance >= 0 && (hitInfo.collider == null || distance < hitInfo.distance))
					hitInfo = new RaycastHit { point = ray.origin + ray.direction * distance, collider = collider, distance = distance };
			}
			return hitInfo.collider != null;
		}
	}

	public class AnimationClip : Object
	{
		public float length;
	}

	public class AnimationState
	{
		public int layer;
		public float speed = 1;
		internal float length;
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		string playing;
		float end;

		public AnimationState this[string name] { get { return states.GetValueOrDefault(name); } }
		public bool isPlaying { get { return playing != null && Time.time < end; } }

		public void AddClip(AnimationClip clip, string newName)
		{
			states[newName] = new AnimationState { length = clip.length };
		}

		public bool Play(string animation)
		{
			if (!states.ContainsKey(animation))
				return false;
			playing = animation;
			// The clip ends one length after Play whatever the state's speed or wrap mode, both of
			// which Unity applies.
			end = Time.time + states[animation].length;
			return true;
		}

		public bool IsPlaying(string name)
		{
			return isPlaying && playing == name;
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public bool mute;

		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			// Logs the clip as a sound even when mute is set, and plays nothing.
			Host.Log.Add("sound " + clip.name);
		}

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			Host.Log.Add("sound " + clip.name);
		}
	}

	public static class AudioListener
	{
		public static bool pause;
		public static float volume = 1;
	}

	public class GUIText : Behaviour
	{
	}
}
