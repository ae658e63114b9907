// Stand-in for the Unity engine, not Unity's code: objects, components and transforms, just the
// members that the game's scripts and the example call. Messages are sent by PlayerLoop.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// Only GameObjects are copied: name + "(Clone)", its tag and copies of its components.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)", false);
			copy.tag = source.tag;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component component in source.components)
			{
				copy.components.Add(component.CopyTo(copy));
			}
			PlayerLoop.Add(copy);
			return copy;
		}

		public static void Destroy(Object obj)
		{
			PlayerLoop.Destroy(obj);
		}
	}

	public class MissingReferenceException : System.Exception
	{
		public MissingReferenceException(string message) : base(message)
		{
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		internal virtual Component CopyTo(GameObject owner)
		{
			Component copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			return copy;
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		public void Invoke(string methodName, float time)
		{
			PlayerLoop.Invoke(this, methodName, time, 0);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			PlayerLoop.Invoke(this, methodName, time, repeatRate);
		}

		internal override Component CopyTo(GameObject owner)
		{
			MonoBehaviour copy = (MonoBehaviour)base.CopyTo(owner);
			copy.awoken = false;
			copy.started = false;
			return copy;
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform { get; }
		public bool activeSelf { get; private set; } = true;
		internal readonly List<Component> components = new List<Component>();
		internal bool inScene;

		public GameObject(string name) : this(name, true)
		{
		}

		// An object outside the scene is a prefab: it gets no messages until copied in.
		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			if (inScene)
			{
				PlayerLoop.Add(this);
			}
		}

		// As a scene's saved inspector values would, each public field still null that is a
		// style, a texture or a prefab gets a blank one named after the field.
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				if (field.GetValue(component) != null)
				{
					continue;
				}
				if (field.FieldType == typeof(GUIStyle))
				{
					field.SetValue(component, new GUIStyle(field.Name));
				}
				else if (field.FieldType == typeof(Texture2D))
				{
					field.SetValue(component, new Texture2D(0, 0) { name = field.Name });
				}
				else if (field.FieldType == typeof(GameObject))
				{
					field.SetValue(component, new GameObject(field.Name, false));
				}
			}
			components.Add(component);
			PlayerLoop.Added(component);
			return component;
		}

		public T GetComponent<T>()
		{
			foreach (Component component in components)
			{
				if (component is T found)
				{
					return found;
				}
			}
			return default(T);
		}

		// As in Unity, a destroyed object can no longer be used.
		public void SetActive(bool value)
		{
			if (destroyed)
			{
				throw new MissingReferenceException(name + " was destroyed");
			}
			if (activeSelf == value)
			{
				return;
			}
			activeSelf = value;
			PlayerLoop.Activated(this);
		}

		public void SendMessage(string methodName, object value)
		{
			if (inScene && activeSelf)
			{
				foreach (Component component in components.ToArray())
				{
					PlayerLoop.Send(component as MonoBehaviour, methodName, value);
				}
			}
		}

		public static GameObject Find(string name)
		{
			return PlayerLoop.objects.Find(o => o.activeSelf && o.name == name);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return PlayerLoop.objects.Find(o => o.activeSelf && o.tag == tag);
		}
	}

	public enum Space
	{
		World,
		Self
	}

	// This 2D game turns only about z, so a rotation is kept as one angle in degrees.
	public class Transform : Component
	{
		public Vector3 position { get; set; }
		public Quaternion rotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = Vector3.one;
		public Vector3 eulerAngles { get { return new Vector3(0, 0, rotation.angle); } }

		public void Translate(Vector3 translation)
		{
			Translate(translation, Space.Self);
		}

		public void Translate(float x, float y, float z)
		{
			Translate(new Vector3(x, y, z), Space.Self);
		}

		public void Translate(Vector3 translation, Space relativeTo)
		{
			if (relativeTo == Space.Self)
			{
				translation = rotation.Turn(translation);
			}
			position = position + translation;
		}

		public void Rotate(Vector3 eulers)
		{
			rotation = new Quaternion { angle = (rotation.angle + eulers.z) % 360f };
		}

		// Objects here have no children, so this looks on the object itself, as Unity does first.
		public T GetComponentInChildren<T>()
		{
			return GetComponent<T>();
		}
	}
}
