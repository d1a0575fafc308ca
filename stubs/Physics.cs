// Stand-in for the Unity engine (old 3.x/4.x API), not the engine: overlap physics once a frame.
// Rigidbodies move by their velocity (frozen axes kept); colliders are spheres or boxes around the
// transform, scaled by it; a pair that starts to overlap gets OnTriggerEnter on both when either is
// a trigger, else OnCollisionEnter when one has a Rigidbody. No gravity, no pushing apart, no joints.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	[Flags]
	public enum RigidbodyConstraints
	{
		None = 0,
		FreezePositionX = 2,
		FreezePositionY = 4
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public RigidbodyConstraints constraints;

		/// <summary>A force over one physics step, on a mass of 1.</summary>
		public void AddForce(Vector3 force)
		{
			velocity = velocity + force * Time.fixedDeltaTime;
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
	}

	public class HingeJoint : Component
	{
		public Rigidbody connectedBody;
	}

	public class Collision
	{
		readonly Collider collider;

		internal Collision(Collider other)
		{
			collider = other;
		}

		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
		public Rigidbody rigidbody { get { return collider.rigidbody; } }
	}

	public static class Physics
	{
		static readonly HashSet<int> ignored = new HashSet<int>();
		static HashSet<long> touching = new HashSet<long>();

		/// <summary>The project's layer matrix: colliders on these two layers pass through each other.</summary>
		public static void IgnoreLayerCollision(int layer1, int layer2)
		{
			ignored.Add(LayerPair(layer1, layer2));
		}

		static int LayerPair(int layer1, int layer2)
		{
			return Math.Min(layer1, layer2) * 32 + Math.Max(layer1, layer2);
		}

		internal static void Reset()
		{
			touching.Clear();
		}

		internal static void Step()
		{
			List<Collider> colliders = new List<Collider>();
			foreach (GameObject gameObject in Engine.objects.ToArray())
			{
				if (!gameObject.live)
					continue;
				Rigidbody body = gameObject.rigidbody;
				if (body != null)
				{
					Vector3 move = body.velocity * Time.deltaTime;
					if ((body.constraints & RigidbodyConstraints.FreezePositionX) != 0) move.x = 0;
					if ((body.constraints & RigidbodyConstraints.FreezePositionY) != 0) move.y = 0;
					gameObject.transform.position = gameObject.transform.position + move;
				}
				foreach (Component component in gameObject.components)
				{
					Collider collider = component as Collider;
					if (collider != null && collider.enabled)
						colliders.Add(collider);
				}
			}
			Vector3[] centre = new Vector3[colliders.Count], half = new Vector3[colliders.Count];
			for (int i = 0; i < colliders.Count; i++)
			{
				Vector3 scale = colliders[i].transform.localScale;
				centre[i] = colliders[i].transform.position;
				SphereCollider sphere = colliders[i] as SphereCollider;
				if (sphere != null)
					half[i] = new Vector3(-sphere.radius * Math.Max(Math.Abs(scale.x), Math.Max(Math.Abs(scale.y), Math.Abs(scale.z))), 0, 0);
				else
				{
					Vector3 size = ((BoxCollider)colliders[i]).size;
					half[i] = new Vector3(Math.Abs(size.x * scale.x) / 2, Math.Abs(size.y * scale.y) / 2, Math.Abs(size.z * scale.z) / 2);
				}
			}
			HashSet<long> now = new HashSet<long>();
			List<Collider[]> started = new List<Collider[]>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					if (a.gameObject == b.gameObject || ignored.Contains(LayerPair(a.gameObject.layer, b.gameObject.layer)) || !Overlap(centre[i], half[i], centre[j], half[j]))
						continue;
					long key = (long)Math.Min(a.id, b.id) << 32 | (uint)Math.Max(a.id, b.id);
					now.Add(key);
					if (!touching.Contains(key))
						started.Add(new[] { a, b });
				}
			touching = now;
			foreach (Collider[] pair in started)
			{
				Collider a = pair[0], b = pair[1];
				if (a.isTrigger || b.isTrigger)
				{
					Tell(a, "OnTriggerEnter", b);
					Tell(b, "OnTriggerEnter", a);
				}
				else if (a.rigidbody != null || b.rigidbody != null)
				{
					Tell(a, "OnCollisionEnter", new Collision(b));
					Tell(b, "OnCollisionEnter", new Collision(a));
				}
			}
		}

		static void Tell(Collider to, string message, object argument)
		{
			foreach (Component component in to.gameObject.components.ToArray())
				if (component is MonoBehaviour && to.gameObject.live)
					Engine.Send(component, message, argument);
		}

		/// <summary>A sphere is given as half = (-radius, 0, 0), a box by its half size.</summary>
		static bool Overlap(Vector3 a, Vector3 halfA, Vector3 b, Vector3 halfB)
		{
			if (halfA.x >= 0 && halfB.x < 0)
				return Overlap(b, halfB, a, halfA);
			if (halfA.x >= 0)
				return Math.Abs(a.x - b.x) < halfA.x + halfB.x && Math.Abs(a.y - b.y) < halfA.y + halfB.y && Math.Abs(a.z - b.z) < halfA.z + halfB.z;
			float radius = -halfA.x;
			Vector3 nearest = b;
			if (halfB.x >= 0)
				nearest = new Vector3(Mathf.Clamp(a.x, b.x - halfB.x, b.x + halfB.x), Mathf.Clamp(a.y, b.y - halfB.y, b.y + halfB.y), Mathf.Clamp(a.z, b.z - halfB.z, b.z + halfB.z));
			else
				radius -= halfB.x;
			Vector3 gap = a - nearest;
			return Vector3.Dot(gap, gap) < radius * radius;
		}
	}
}
