// Stand-in for the Unity engine (UnityEngine): Component, Behaviour, MonoBehaviour and Transform.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject go;

		public GameObject gameObject
		{
			get { return go; }
		}

		public Transform transform
		{
			get { return go.transform; }
		}

		public override string name
		{
			get { return go.name; }
			set { go.name = value; }
		}

		public Renderer renderer
		{
			get { return go.GetComponent(typeof(Renderer)) as Renderer; }
		}

		public GUIText guiText
		{
			get { return go.GetComponent(typeof(GUIText)) as GUIText; }
		}

		internal Component CloneOnto(GameObject target)
		{
			Component c = (Component)MemberwiseClone();
			c.dying = c.dead = false;
			c.OnCloned();
			target.Attach(c);
			return c;
		}

		internal virtual void OnCloned()
		{
		}

		internal override void Kill()
		{
			dead = true;
			go.components.Remove(this);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		internal override void OnCloned()
		{
			started = false;
		}
	}

	public class Transform : Component
	{
		public Vector3 position;

		public Quaternion localRotation = Quaternion.identity;

		public Vector3 localScale = new Vector3(1f, 1f, 1f);

		/// <summary>
		/// This has the same value as position here, since there is no parent; in Unity,
		/// localPosition is relative to the parent transform.
		/// </summary>
		public Vector3 localPosition
		{
			get { return position; }
			set { position = value; }
		}
	}
}
