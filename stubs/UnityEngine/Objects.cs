// A plain stand-in of the Unity engine: objects, their components and messages. No rendering,
// sound or contact detection: what a person would see or hear is a line on standard output.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject
	{
		public string name;

		public string tag = "Untagged";

		private bool active = true;

		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			this.AddComponent<Transform>();
			Host.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }

		public bool activeInHierarchy
		{
			get { return this.active && (this.transform.parent == null || this.transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			this.active = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			this.components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in this.components)
			{
				if (component is T)
				{
					return (T)component;
				}
			}
			return null;
		}

		public Transform transform { get { return this.GetComponent<Transform>(); } }

		public Rigidbody rigidbody { get { return this.GetComponent<Rigidbody>(); } }

		public AudioSource audio { get { return this.GetComponent<AudioSource>(); } }

		public Camera camera { get { return this.GetComponent<Camera>(); } }

		public Collider collider { get { return this.GetComponent<Collider>(); } }

		public GUITexture guiTexture { get { return this.GetComponent<GUITexture>(); } }

		/// <summary>
		/// Calls every method of that name on this object's MonoBehaviours; with no receiver it logs
		/// an error line, as the engine's default option does.
		/// </summary>
		public void SendMessage(string methodName)
		{
			if (!this.Deliver(methodName))
			{
				Console.WriteLine("error: SendMessage " + methodName + " has no receiver!");
			}
		}

		internal bool Deliver(string methodName, params object[] args)
		{
			bool received = false;
			foreach (Component component in this.components.ToArray())
			{
				MonoBehaviour behaviour = component as MonoBehaviour;
				if (behaviour != null && behaviour.Call(methodName, args) != Missing.Value)
				{
					received = true;
				}
			}
			return received;
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }

		public string tag { get { return this.gameObject.tag; } }

		public Transform transform { get { return this.gameObject.transform; } }

		public Rigidbody rigidbody { get { return this.gameObject.rigidbody; } }

		public AudioSource audio { get { return this.gameObject.audio; } }

		public Camera camera { get { return this.gameObject.camera; } }

		public Collider collider { get { return this.gameObject.collider; } }

		public GUITexture guiTexture { get { return this.gameObject.guiTexture; } }
	}

	public class MonoBehaviour : Component
	{
		public static void print(object message)
		{
			Console.WriteLine(message);
		}

		/// <summary>
		/// Runs the named IEnumerator at once up to its first yield.
		/// </summary>
		public void StartCoroutine(string methodName)
		{
			Host.Resume(new Host.Routine { steps = (IEnumerator)this.Call(methodName) });
		}

		/// <summary>
		/// Calls the method of that name, public or private, or returns Missing.Value where there is none.
		/// </summary>
		internal object Call(string methodName, params object[] args)
		{
			MethodInfo method = this.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
			{
				return Missing.Value;
			}
			return method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : args, null);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;

		public Quaternion rotation = Quaternion.Euler(0f, 0f, 0f);

		public Transform parent;

		public Vector3 eulerAngles { get { return this.rotation.eulerAngles; } }

		public Vector3 up { get { return this.rotation * new Vector3(0f, 1f, 0f); } }

		public void Rotate(Vector3 eulerAngles)
		{
			this.rotation = this.rotation * Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z);
		}

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion turn = Quaternion.AngleAxis(angle, axis);
			this.position = point + turn * (this.position - point);
			this.rotation = turn * this.rotation;
		}
	}

	/// <summary>
	/// Mass 1. Forces and torques act for one physics step of 0.02 s; the only ground is the plane y = 0.
	/// </summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;

		private Vector3 angularVelocity;

		public void AddForce(Vector3 force)
		{
			this.velocity = this.velocity + force * 0.02f;
		}

		public void AddTorque(float x, float y, float z)
		{
			this.angularVelocity = this.angularVelocity + new Vector3(x, y, z) * 0.02f;
		}

		internal void Step(float seconds)
		{
			Transform body = this.transform;
			if (body.position.y <= 0f && this.velocity == Vector3.zero)
			{
				return;
			}
			this.velocity.y -= 9.81f * seconds;
			body.position = body.position + this.velocity * seconds;
			float turn = this.angularVelocity.magnitude * seconds * 57.29578f;
			if (turn > 0f)
			{
				body.rotation = Quaternion.AngleAxis(turn, this.angularVelocity) * body.rotation;
			}
			if (body.position.y <= 0f)
			{
				body.position = new Vector3(body.position.x, 0f, body.position.z);
				this.velocity = Vector3.zero;
				this.angularVelocity = Vector3.zero;
			}
		}
	}

	public class Collider : Component
	{
		public bool isTrigger;
	}

	public class Collision
	{
		public Collider collider;
	}

	public class Camera : Component
	{
	}

	public class AudioSource : Component
	{
		public AudioClip clip;

		public void Play()
		{
			if (this.clip != null)
			{
				Console.WriteLine("audio " + this.gameObject.name + ": " + this.clip.name);
			}
		}
	}

	/// <summary>
	/// A blank placeholder with a name.
	/// </summary>
	public class AudioClip
	{
		public string name;
	}

	/// <summary>
	/// A blank placeholder with a name.
	/// </summary>
	public class Texture
	{
		public string name;
	}

	public class GUITexture : Component
	{
		public Texture texture;
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
