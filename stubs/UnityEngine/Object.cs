// Stand-in for the Unity engine, not the engine itself: the scene's objects and components that
// the scripts use, with only the members that they and the host call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		/// <summary>A component's name is its GameObject's.</summary>
		public string name
		{
			get { return this is Component c ? c.gameObject.name : objectName; }
			set { if (this is Component c) c.gameObject.name = value; else objectName = value; }
		}

		/// <summary>False for null and for a destroyed object, as in the engine.</summary>
		public static implicit operator bool(Object obj)
		{
			return (object)obj != null && !obj.destroyed;
		}

		public static void Destroy(Object obj)
		{
			obj.destroyed = true;
			if (obj is GameObject go)
			{
				GameObject.scene.Remove(go);
				foreach (Component c in go.components) c.destroyed = true;
			}
		}

		/// <summary>A new GameObject in the scene, copied from the given one, its renderer shown.</summary>
		public static Object Instantiate(Object original)
		{
			if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name);
			copy.transform.position = source.transform.position;
			copy.transform.localScale = source.transform.localScale;
			copy.AddComponent<Renderer>();
			return copy;
		}

		/// <summary>The live objects of type T in the scene, in the order built.</summary>
		public static T[] FindObjectsOfType<T>() where T : Object
		{
			List<T> found = new List<T>();
			foreach (GameObject go in GameObject.scene)
			{
				if (go is T self) found.Add(self);
				foreach (Component c in go.components)
					if (c is T t) found.Add(t);
			}
			return found.ToArray();
		}
	}

	public class GameObject : Object
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			if (inScene) scene.Add(this);
		}

		public Transform transform { get; }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public GameObject gameObject { get { return this; } }

		/// <summary>Adds the component; a MonoBehaviour wakes at once, as in the engine.</summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour behaviour) PlayerLoop.Add(behaviour);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
				if (c is T t) return t;
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
		internal Action start, update, lateUpdate;
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	/// <summary>A box, its size times its transform's localScale, around the transform's position.</summary>
	public class Collider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	public class AudioSource : Component
	{
		/// <summary>Every clip played, in order, for a host to show.</summary>
		public static readonly List<AudioClip> played = new List<AudioClip>();

		public void PlayOneShot(AudioClip clip)
		{
			played.Add(clip);
		}
	}
}
