// Stand-in for the Unity engine (not Unity itself): plain physics. Colliders are axis-aligned
// boxes; rigidbodies turn forces into velocity and spin that move their objects each frame.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
		public float distance;
		public Transform transform => collider.transform;
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		internal virtual (Vector3 min, Vector3 max) Bounds () => (transform.position, transform.position);
		internal bool Overlaps (Collider other)
		{
			var (a0, a1) = Bounds ();
			var (b0, b1) = other.Bounds ();
			return a0.x <= b1.x && b0.x <= a1.x && a0.y <= b1.y && b0.y <= a1.y && a0.z <= b1.z && b0.z <= a1.z;
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
		internal override (Vector3 min, Vector3 max) Bounds ()
		{
			Vector3 c = transform.TransformPoint (center);
			Vector3 s = Vector3.Scale (size, transform.lossyScale);
			Vector3 half = new Vector3 (System.Math.Abs (s.x), System.Math.Abs (s.y), System.Math.Abs (s.z)) / 2;
			return (c - half, c + half);
		}
	}

	public class Rigidbody : Component
	{
		public float mass = 1;
		public bool useGravity = true;
		public bool isKinematic;
		public Vector3 velocity;
		public Vector3 angularVelocity;
		Vector3 force, impulse, torque;

		/// <summary>
		/// Only Impulse takes effect at once in this stub; Acceleration and VelocityChange are
		/// added as Force, divided by mass over a 0.02 s step, whereas Unity makes both ignore the
		/// mass and applies VelocityChange at once.
		/// </summary>
		public void AddForce (Vector3 f, ForceMode mode = ForceMode.Force)
		{
			if (mode == ForceMode.Impulse) impulse += f;
			else force += f;
		}
		public void AddRelativeTorque (Vector3 t) => torque += transform.rotation * t;
		public void AddExplosionForce (float explosionForce, Vector3 position, float radius, float upwardsModifier)
		{
			Vector3 from = position - Vector3.up * upwardsModifier;
			float distance = Vector3.Distance (transform.position, position);
			if (distance > radius) return;
			AddForce ((transform.position - from).normalized * explosionForce * (1 - distance / radius));
		}

		internal void Step (float dt)
		{
			if (isKinematic) { force = impulse = torque = Vector3.zero; return; }
			// A force acts over one physics step of 0.02 s, an impulse at once; both take the mass
			// that the body has when the step runs.
			velocity += (force * 0.02f + impulse) / mass;
			// Torque is divided by mass in this stub, where Unity uses the body's inertia tensor.
			angularVelocity += torque * 0.02f / mass;
			force = impulse = torque = Vector3.zero;
			if (useGravity) velocity += new Vector3 (0, -9.81f, 0) * dt;
			transform.position += velocity * dt;
			float spin = angularVelocity.magnitude;
			if (spin > 0) transform.rotation = Quaternion.AngleAxis (spin * dt * Mathf.Rad2Deg, angularVelocity) * transform.rotation;
		}
	}

	public class HingeJoint : Component
	{
		public Rigidbody connectedBody;
	}

	public static class Physics
	{
		static IEnumerable<Collider> Colliders () =>
			Host.objects.Where (g => g.activeInHierarchy).SelectMany (g => g.components.OfType<Collider> ()).Where (c => c.enabled && !c.destroyed);

		/// <summary>
		/// Hits come back sorted nearest first in this stub, unlike Unity's RaycastAll, which gives
		/// no order; and a ray that starts inside a box hits it at distance 0, where Unity skips
		/// that collider.
		/// </summary>
		public static RaycastHit[] RaycastAll (Vector3 origin, Vector3 direction, float maxDistance = float.PositiveInfinity)
		{
			List<RaycastHit> hits = new List<RaycastHit> ();
			Vector3 d = direction.normalized;
			foreach (Collider c in Colliders ()) {
				var (min, max) = c.Bounds ();
				float near = 0, far = maxDistance;
				bool missed = false;
				for (int axis = 0; axis < 3 && !missed; axis++) {
					float o = axis == 0 ? origin.x : axis == 1 ? origin.y : origin.z;
					float v = axis == 0 ? d.x : axis == 1 ? d.y : d.z;
					float lo = axis == 0 ? min.x : axis == 1 ? min.y : min.z;
					float hi = axis == 0 ? max.x : axis == 1 ? max.y : max.z;
					if (System.Math.Abs (v) < 1e-7f) { missed = o < lo || o > hi; continue; }
					float t1 = (lo - o) / v, t2 = (hi - o) / v;
					near = System.Math.Max (near, System.Math.Min (t1, t2));
					far = System.Math.Min (far, System.Math.Max (t1, t2));
					missed = near > far;
				}
				if (!missed) hits.Add (new RaycastHit { collider = c, distance = near, point = origin + d * near });
			}
			return hits.OrderBy (h => h.distance).ToArray ();
		}

		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance = float.PositiveInfinity)
		{
			RaycastHit[] hits = RaycastAll (origin, direction, maxDistance);
			hit = hits.FirstOrDefault ();
			return hits.Length > 0;
		}

		public static Collider[] OverlapSphere (Vector3 position, float radius) =>
			Colliders ().Where (c => {
				var (min, max) = c.Bounds ();
				Vector3 p = new Vector3 (Mathf.Clamp (position.x, min.x, max.x), Mathf.Clamp (position.y, min.y, max.y), Mathf.Clamp (position.z, min.z, max.z));
				return Vector3.Distance (p, position) <= radius;
			}).ToArray ();

		internal static void Step ()
		{
			foreach (Rigidbody body in Host.objects.Where (g => g.activeInHierarchy).SelectMany (g => g.components.OfType<Rigidbody> ()).ToList ())
				body.Step (Time.deltaTime);
		}
	}
}
