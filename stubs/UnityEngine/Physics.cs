// Stand-in for the Unity engine (UnityEngine): colliders, rays and Physics.Raycast over the active box colliders.
using System;

namespace UnityEngine
{
	public class Collider : Component
	{
	}

	public class BoxCollider : Collider
	{
		static int _placed;
		internal int placedOrder;
		Vector3 _center;

		public Vector3 size = new Vector3(1f, 1f, 1f);

		public Vector3 center
		{
			get { return _center; }
			set
			{
				_center = value;
				placedOrder = ++_placed;
			}
		}
	}

	public struct Ray
	{
		public Vector3 origin;

		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		// Nearest box (center ± |size|/2 around the object's position) hit by the ray; ties go to the box placed last.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = default(RaycastHit);
			BoxCollider best = null;
			float bestDistance = float.MaxValue;
			foreach (GameObject go in PlayerLoop.objects)
			{
				if (!go.live)
				{
					continue;
				}
				foreach (Component c in go.components)
				{
					// A ray that does not point along +z hits nothing here, whereas Unity casts in
					// any direction.
					if (!(c is BoxCollider box) || box.dying || ray.direction.z <= 0f)
					{
						continue;
					}
					Vector3 p = go.transform.position;
					// The box ignores the transform's rotation and scale, which Unity applies to a
					// BoxCollider.
					Vector3 center = new Vector3(p.x + box.center.x, p.y + box.center.y, p.z + box.center.z);
					float near = center.z - Math.Abs(box.size.z) * 0.5f;
					float far = center.z + Math.Abs(box.size.z) * 0.5f;
					if (far < ray.origin.z)
					{
						continue;
					}
					float t = Math.Max(0f, (near - ray.origin.z) / ray.direction.z);
					float x = ray.origin.x + ray.direction.x * t;
					float y = ray.origin.y + ray.direction.y * t;
					if (t > distance || Math.Abs(x - center.x) > Math.Abs(box.size.x) * 0.5f || Math.Abs(y - center.y) > Math.Abs(box.size.y) * 0.5f)
					{
						continue;
					}
					if (t < bestDistance || (t == bestDistance && box.placedOrder > best.placedOrder))
					{
						best = box;
						bestDistance = t;
					}
				}
			}
			hitInfo.collider = best;
			return best != null;
		}
	}
}
