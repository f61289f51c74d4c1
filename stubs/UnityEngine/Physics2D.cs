// Part of the stand-in of the Unity engine: 2D bodies, colliders and line casts (no simulation).
using System;

namespace UnityEngine
{
	/// <summary>
	/// Nothing simulates these bodies: velocity and gravityScale only hold values. Linecast tests
	/// every collider as an unrotated box, 1×1 unless it is a BoxCollider2D, where Unity uses the
	/// collider's real shape.
	/// </summary>
	public sealed class Rigidbody2D : Component
	{
		public Vector2 velocity { get; set; }
		public float gravityScale { get; set; } = 1f;
		public float mass { get; set; } = 1f;

		/// <summary>
		/// Velocity changes at once by force × fixedDeltaTime / mass, where Unity's applies the
		/// force during the next physics step.
		/// </summary>
		public void AddForce(Vector2 force) { velocity = velocity + force * (Time.fixedDeltaTime / mass); }
		/// <summary>
		/// Does nothing, where Unity's changes the body's angular velocity.
		/// </summary>
		public void AddTorque(float torque) { }
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger { get; set; }

		public Rigidbody2D attachedRigidbody
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parentTransform)
				{
					Rigidbody2D body = t.gameObject.GetComponent<Rigidbody2D>();
					if (body != null) return body;
				}
				return null;
			}
		}

		internal virtual Vector2 BoxSize { get { return new Vector2(1f, 1f); } }
	}

	public sealed class BoxCollider2D : Collider2D
	{
		public Vector2 size { get; set; } = new Vector2(1f, 1f);

		internal override Vector2 BoxSize { get { return size; } }
	}

	public struct RaycastHit2D
	{
		internal Collider2D hitCollider;
		internal float fraction;

		public Collider2D collider { get { return hitCollider; } }

		public static implicit operator bool(RaycastHit2D hit) { return hit.hitCollider != null; }
	}

	public struct ContactPoint2D
	{
		internal Vector2 contactNormal;
		public Vector2 normal { get { return contactNormal; } }
	}

	public sealed class Collision2D
	{
		internal Collision2D(GameObject other, Vector2 normal, Vector2 relative)
		{
			gameObject = other;
			contacts = new ContactPoint2D[] { new ContactPoint2D { contactNormal = normal } };
			relativeVelocity = relative;
		}

		public GameObject gameObject { get; }
		public ContactPoint2D[] contacts { get; }
		public Vector2 relativeVelocity { get; }
	}

	public static class Physics2D
	{
		// Each collider is an axis-aligned box (rotation ignored); the hit nearest to start wins.
		public static RaycastHit2D Linecast(Vector2 start, Vector2 end, int layerMask)
		{
			var best = new RaycastHit2D { fraction = float.MaxValue };
			foreach (GameObject go in EngineHost.objects.ToArray())
			{
				if (go.destroyed || !go.activeInHierarchy || ((layerMask >> go.layer) & 1) == 0) continue;
				foreach (Component c in go.components)
				{
					if (!(c is Collider2D col) || col.destroyed || !col.enabled) continue;
					Vector3 scale = go.transform.lossyScale;
					Vector3 center = go.transform.position;
					Vector3 half = Vector3.Scale(col.BoxSize, Vector3.Abs(scale)) * 0.5f;
					float t;
					if (SegmentHitsBox(start, end, center, half, out t) && t < best.fraction)
						best = new RaycastHit2D { hitCollider = col, fraction = t };
				}
			}
			return best.hitCollider == null ? new RaycastHit2D() : best;
		}

		// Slab test; t is the fraction along the segment of the first contact (0 when start is inside).
		static bool SegmentHitsBox(Vector2 a, Vector2 b, Vector3 c, Vector3 half, out float t)
		{
			float tMin = 0f, tMax = 1f;
			float[] from = { a.x, a.y }, dir = { b.x - a.x, b.y - a.y }, lo = { c.x - half.x, c.y - half.y }, hi = { c.x + half.x, c.y + half.y };
			t = 0f;
			for (int i = 0; i < 2; i++)
			{
				if (Math.Abs(dir[i]) < 1e-9f)
				{
					if (from[i] < lo[i] || from[i] > hi[i]) return false;
					continue;
				}
				float t1 = (lo[i] - from[i]) / dir[i], t2 = (hi[i] - from[i]) / dir[i];
				if (t1 > t2) { float s = t1; t1 = t2; t2 = s; }
				tMin = Math.Max(tMin, t1);
				tMax = Math.Min(tMax, t2);
				if (tMin > tMax) return false;
			}
			t = tMin;
			return true;
		}
	}
}
