// Stand-in for the Unity engine (UnityEngine): Object, the base of engine objects, with Instantiate, Destroy and DontDestroyOnLoad.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool dying;
		internal bool dead;

		string _name = string.Empty;

		public virtual string name
		{
			get { return _name; }
			set { _name = value; }
		}

		public static implicit operator bool(Object exists)
		{
			return exists is not null && !exists.dead;
		}

		public static bool operator ==(Object x, Object y)
		{
			bool xNull = x is null || x.dead;
			bool yNull = y is null || y.dead;
			if (xNull || yNull)
			{
				return xNull && yNull;
			}
			return ReferenceEquals(x, y);
		}

		public override bool Equals(object other)
		{
			return other is null ? dead : other is Object o && this == o;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public static bool operator !=(Object x, Object y)
		{
			return !(x == y);
		}

		public static Object Instantiate(Object original)
		{
			if (original is GameObject go)
			{
				return go.Clone(null);
			}
			if (original is Component c)
			{
				Dictionary<Object, Object> map = new Dictionary<Object, Object>();
				c.gameObject.Clone(map);
				return map[c];
			}
			Object copy = (Object)original.MemberwiseClone();
			copy.dying = copy.dead = false;
			copy.name = original.name + "(Clone)";
			return copy;
		}

		/// <summary>
		/// A Transform is skipped without a message, whereas Unity logs an error for it.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj is null || obj.dead || obj.dying || obj is Transform)
			{
				return;
			}
			obj.MarkDying();
			PlayerLoop.destroyQueue.Add(obj);
		}

		public static void DestroyImmediate(Object obj)
		{
			if (obj is null || obj.dead || obj is Transform)
			{
				return;
			}
			obj.MarkDying();
			obj.Kill();
		}

		/// <summary>
		/// Only components of live objects in the scene are found, so a GameObject or
		/// ScriptableObject type gives an empty array, whereas Unity returns loaded objects of
		/// those types too.
		/// </summary>
		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject go in PlayerLoop.objects)
			{
				if (go.live)
				{
					foreach (Component c in go.components)
					{
						if (!c.dead && type.IsInstanceOfType(c))
						{
							found.Add(c);
						}
					}
				}
			}
			return found.ToArray();
		}

		public static void DontDestroyOnLoad(Object target)
		{
			if (target is GameObject go)
			{
				go.dontDestroy = true;
			}
			else if (target is Component c)
			{
				c.gameObject.dontDestroy = true;
			}
		}

		internal virtual void MarkDying()
		{
			dying = true;
		}

		internal virtual void Kill()
		{
			dead = true;
		}

		static readonly Dictionary<Type, List<FieldInfo>> _refFields = new Dictionary<Type, List<FieldInfo>>();

		// Points fields that name an object of the original at its counterpart in the copy, as Instantiate does.
		internal void Remap(Dictionary<Object, Object> map)
		{
			Type type = GetType();
			if (!_refFields.TryGetValue(type, out List<FieldInfo> fields))
			{
				fields = new List<FieldInfo>();
				for (Type t = type; t != null && t != typeof(Object); t = t.BaseType)
				{
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (typeof(Object).IsAssignableFrom(f.FieldType))
						{
							fields.Add(f);
						}
					}
				}
				_refFields[type] = fields;
			}
			foreach (FieldInfo f in fields)
			{
				if (f.GetValue(this) is Object value && map.TryGetValue(value, out Object counterpart))
				{
					f.SetValue(this, counterpart);
				}
			}
		}
	}

	public class ScriptableObject : Object
	{
	}
}
