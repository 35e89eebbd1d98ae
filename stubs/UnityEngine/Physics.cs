// Stand-in for the Unity engine: box colliders, rays, a character controller on flat ground, and cameras.
using System;
using System.Linq;

namespace UnityEngine
{
	/// <summary>A box of size around its transform's position.</summary>
	public class Collider : Component
	{
		public Vector3 size = Vector3.one;
		public bool isTrigger;
		public bool enabled = true;

		internal bool Overlaps(Collider o)
		{
			Vector3 d = transform.position - o.transform.position;
			return Math.Abs(d.x) * 2 < size.x + o.size.x && Math.Abs(d.y) * 2 < size.y + o.size.y && Math.Abs(d.z) * 2 < size.z + o.size.z;
		}

		/// <summary>Distance along the ray to the box, or -1.</summary>
		internal float Hit(Ray ray)
		{
			Vector3 c = transform.position;
			float near = 0, far = float.MaxValue;
			float[] o = { ray.origin.x - c.x, ray.origin.y - c.y, ray.origin.z - c.z };
			float[] d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] h = { size.x / 2, size.y / 2, size.z / 2 };
			for(int i = 0; i < 3; i++)
			{
				if(Math.Abs(d[i]) < 1e-6f)
				{
					if(Math.Abs(o[i]) > h[i])
						return -1;
					continue;
				}
				float t1 = (-h[i] - o[i]) / d[i], t2 = (h[i] - o[i]) / d[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			return near <= far ? near : -1;
		}
	}

	/// <summary>Moves as it is told; the ground is at y = 0.</summary>
	public class CharacterController : Collider
	{
		public bool isGrounded { get; private set; }

		public void Move(Vector3 motion)
		{
			Vector3 p = transform.position + motion;
			isGrounded = p.y <= 0;
			if(isGrounded)
				p.y = 0;
			transform.position = p;
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
		public Transform transform { get { return collider.transform; } }
	}

	public static class Physics
	{
		/// <summary>The nearest enabled collider of an active object on the ray within the distance.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance)
		{
			hit = new RaycastHit { distance = float.MaxValue };
			foreach(Collider c in Object.FindObjectsOfType(typeof(Collider)).Cast<Collider>().Where(c => c.enabled))
			{
				float t = c.Hit(ray);
				if(t >= 0 && t <= distance && t < hit.distance)
					hit = new RaycastHit { collider = c, distance = t };
			}
			return hit.collider != null;
		}
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
		public bool isOrthoGraphic;
		public float orthographicSize = 5;

		/// <summary>The active camera tagged MainCamera.</summary>
		public static Camera main
		{
			get { return Object.FindObjectsOfType(typeof(Camera)).Cast<Camera>().FirstOrDefault(c => c.tag == "MainCamera"); }
		}

		public Ray ScreenPointToRay(Vector3 p)
		{
			float tan = (float)Math.Tan(fieldOfView * Math.PI / 360);
			Vector3 d = new Vector3((p.x / Screen.width * 2 - 1) * tan * Screen.width / Screen.height, (p.y / Screen.height * 2 - 1) * tan, 1);
			return new Ray(transform.position, transform.rotation * d);
		}
	}
}
