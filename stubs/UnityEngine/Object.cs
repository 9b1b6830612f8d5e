// Stand-in for the Unity engine (4.x API): objects, components and behaviours, only the members
// that the game's scripts and the host call. Unity itself is not on these machines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static implicit operator bool (Object o)
		{
			return o != null;
		}

		/// <summary>
		/// Removes a component from its object, so that it gets no more frames.
		/// </summary>
		public static void Destroy (Component c)
		{
			c.gameObject.components.Remove (c);
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		/// <summary>
		/// The first object of the loaded scene with this name, else null.
		/// </summary>
		public static GameObject Find (string name)
		{
			return Engine.objects.Find (o => o.name == name);
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return GetComponent<Transform> (); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture> (); } }
		public GUIText guiText { get { return GetComponent<GUIText> (); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }

		public T GetComponent<T> () where T : Component
		{
			return (T)components.Find (c => c is T);
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T ();
			c.gameObject = this;
			c.name = name;
			components.Add (c);
			MonoBehaviour b = c as MonoBehaviour;
			if (b != null && !Engine.building)
				b.Call ("Awake");
			return c;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public GUIText guiText { get { return gameObject.guiText; } }
		public AudioSource audio { get { return gameObject.audio; } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}
	}

	/// <summary>
	/// World position only: a child keeps its offset from its parent, so it moves with it.
	/// </summary>
	public class Transform : Component, IEnumerable
	{
		Vector3 local;
		Transform up;
		List<Transform> children = new List<Transform> ();
		public Vector3 localScale = new Vector3 (1, 1, 1);

		public Vector3 position {
			get { return up == null ? local : up.position + local; }
			set { local = up == null ? value : value - up.position; }
		}

		public Transform parent {
			get { return up; }
			set {
				Vector3 p = position;
				if (up != null)
					up.children.Remove (this);
				up = value;
				if (up != null)
					up.children.Add (this);
				position = p;
			}
		}

		public IEnumerator GetEnumerator ()
		{
			return children.GetEnumerator ();
		}
	}

	public class MonoBehaviour : Component
	{
		class Pending
		{
			public string method;
			public float left, repeat;
		}
		List<Pending> pending = new List<Pending> ();
		internal bool started;

		public void Invoke (string method, float time)
		{
			InvokeRepeating (method, time, 0);
		}

		public void InvokeRepeating (string method, float time, float repeatRate)
		{
			pending.Add (new Pending { method = method, left = time, repeat = repeatRate });
		}

		public static void print (object message)
		{
			Debug.Log (message);
		}

		/// <summary>
		/// Calls a method of the script by name, private or not, if it has one.
		/// </summary>
		internal void Call (string method)
		{
			MethodInfo m = GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null)
				m.Invoke (this, BindingFlags.DoNotWrapExceptions, null, null, null);
		}

		internal void RunInvokes (float time)
		{
			foreach (Pending p in pending.ToArray ()) {
				p.left -= time;
				if (p.left > 0)
					continue;
				Call (p.method);
				if (p.repeat > 0)
					p.left += p.repeat;
				else
					pending.Remove (p);
			}
		}
	}
}
