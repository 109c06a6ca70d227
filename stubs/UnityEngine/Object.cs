// Stand-in for the Unity engine, not Unity's code: objects, components and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		/// <summary>Copies a GameObject, with its components, public fields and children, into the scene as "NAME(Clone)".</summary>
		public static Object Instantiate(Object original)
		{
			var copy = ((GameObject)original).Copy(original.name + "(Clone)");
			Engine.Scene.Add(copy);
			return copy;
		}

		/// <summary>Takes a GameObject out of the scene at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			if (obj is GameObject g)
				Engine.doomed.Add(g);
		}
	}

	public class GameObject : Object
	{
		readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = (Transform)AddComponent(typeof(Transform));
		}

		public Transform transform { get; }
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		internal IEnumerable<Component> Components => components;

		public Component AddComponent(Type type) => Attach((Component)Activator.CreateInstance(type));

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public T GetComponentInChildren<T>() where T : Component =>
			GetComponent<T>() ?? transform.children.Select(c => c.gameObject.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);

		Component Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		// Public fields are copied, as Unity copies serialized fields.
		internal GameObject Copy(string copyName)
		{
			var copy = new GameObject(copyName);
			copy.transform.position = transform.position;
			foreach (var c in components.Where(c => !(c is Transform)))
			{
				var made = copy.AddComponent(c.GetType());
				foreach (var f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public).Where(f => !f.IsDefined(typeof(NonSerializedAttribute), false)))
					f.SetValue(made, f.GetValue(c));
			}
			foreach (var child in transform.children)
				child.gameObject.Copy(child.gameObject.name).transform.parent = copy.transform;
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public AudioSource audio => gameObject.GetComponent<AudioSource>();
		public Rigidbody rigidbody => gameObject.rigidbody;
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 position { get; set; }

		public Transform parent
		{
			get => parentTransform;
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
		readonly List<Coroutine> coroutines = new List<Coroutine>();

		/// <summary>Runs the routine to its first yield, then on from frame to frame.</summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var c = new Coroutine(routine);
			if (c.Step())
				coroutines.Add(c);
			return c;
		}

		internal void StepCoroutines()
		{
			foreach (var c in coroutines.ToList())
				if (c.Ready && !c.Step())
					coroutines.Remove(c);
		}
	}

	public sealed class Coroutine
	{
		readonly IEnumerator routine;
		double until;
		long frame;

		internal Coroutine(IEnumerator routine) => this.routine = routine;

		// WaitForSeconds counts scaled time; any other yield waits for the next frame.
		internal bool Ready => Engine.frame > frame && Engine.time + 1e-6 >= until;

		internal bool Step()
		{
			if (!routine.MoveNext())
				return false;
			frame = Engine.frame;
			until = routine.Current is WaitForSeconds wait ? Engine.time + wait.seconds : 0;
			return true;
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	/// <summary>Adds up the forces and torques it gets; there is no physics simulation.</summary>
	public class Rigidbody : Component
	{
		public Vector3 totalForce { get; private set; }
		public Vector3 totalTorque { get; private set; }
		public int pushes { get; private set; }

		public void AddForce(Vector3 force)
		{
			if (pushes++ == 0)
				Engine.Thrown = this;
			totalForce += force;
		}

		public void AddForce(float x, float y, float z) => AddForce(new Vector3(x, y, z));

		public void AddTorque(float x, float y, float z) => totalTorque += new Vector3(x, y, z);
	}

	public class Collider : Component
	{
	}

	public class Collision
	{
		internal Collision(GameObject gameObject) => this.gameObject = gameObject;

		/// <summary>The rigidbody's object, as in Unity.</summary>
		public GameObject gameObject { get; }
	}

	/// <summary>Stands in for the sound device: it prints what plays, by clip name.</summary>
	public class AudioSource : Component
	{
		public bool loop;
		public AudioClip clip;

		public void Play() => Engine.Print("[sound] " + clip?.name + " plays" + (loop ? ", looping" : ""));

		public void Stop() => Engine.Print("[sound] " + clip?.name + " stops");

		public void PlayOneShot(AudioClip oneShot) => Engine.Print("[sound] " + oneShot?.name);
	}

	public class AudioClip : Object
	{
	}

	public class Texture : Object
	{
		public int width { get; set; }
		public int height { get; set; }
	}
}
