// Stand-in for the Unity engine (UnityEngine): GameObject, a named holder of components with an active flag.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool inScene;
		internal bool dontDestroy;
		bool _active = true;

		public int layer;

		public string tag = "Untagged";

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name)
		{
			this.name = name;
			inScene = true;
			PlayerLoop.objects.Add(this);
			transform = (Transform)AddComponent(typeof(Transform));
		}

		public Transform transform { get; private set; }

		/// <summary>
		/// This only stores the flag; Unity also runs OnEnable or OnDisable and makes the children
		/// inactive in the hierarchy.
		/// </summary>
		public void SetActive(bool value)
		{
			_active = value;
		}

		public Renderer renderer
		{
			get { return GetComponent(typeof(Renderer)) as Renderer; }
		}

		public Component AddComponent(Type componentType)
		{
			Component c = (Component)Activator.CreateInstance(componentType, true);
			Attach(c);
			return c;
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
			{
				if (!c.dead && type.IsInstanceOfType(c))
				{
					return c;
				}
			}
			return null;
		}

		/// <summary>
		/// This compares the whole name; Unity also reads a name containing '/' as a path through
		/// the hierarchy.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject go in PlayerLoop.objects)
			{
				if (go._active && !go.dead && go.name == name)
				{
					return go;
				}
			}
			return null;
		}

		internal bool live
		{
			get { return inScene && _active && !dying && !dead; }
		}

		internal void Attach(Component c)
		{
			c.go = this;
			components.Add(c);
			if (inScene && c is MonoBehaviour b)
			{
				PlayerLoop.behaviours.Add(b);
			}
		}

		// Fills map (original -> copy) when given, for Instantiate of a component.
		internal GameObject Clone(Dictionary<Object, Object> map)
		{
			map ??= new Dictionary<Object, Object>();
			GameObject copy = new GameObject(name + "(Clone)");
			copy.layer = layer;
			copy.tag = tag;
			copy._active = _active;
			copy.transform.position = transform.position;
			copy.transform.localRotation = transform.localRotation;
			copy.transform.localScale = transform.localScale;
			map[this] = copy;
			map[transform] = copy.transform;
			foreach (Component c in components)
			{
				if (!c.dead && c != transform)
				{
					map[c] = c.CloneOnto(copy);
				}
			}
			foreach (Component c in copy.components)
			{
				c.Remap(map);
			}
			return copy;
		}

		// Takes a template out of the scene: not found, not updated.
		internal void RemoveFromScene()
		{
			inScene = false;
			PlayerLoop.objects.Remove(this);
			PlayerLoop.behaviours.RemoveAll(b => b.go == this);
		}

		internal override void MarkDying()
		{
			dying = true;
			foreach (Component c in components)
			{
				c.dying = true;
			}
		}

		internal override void Kill()
		{
			dead = true;
			foreach (Component c in components)
			{
				c.dead = true;
			}
			PlayerLoop.objects.Remove(this);
		}
	}
}
