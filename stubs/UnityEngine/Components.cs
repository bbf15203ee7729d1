// Stand-in for the Unity 5 engine: built-in components and assets. They keep what is set on them;
// nothing moves or draws by itself.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Material : Object { }
	public class PhysicsMaterial2D : Object { }
	public class AudioClip : Object { }
	public class Sprite : Object
	{
		/// <summary>
		/// Every sprite reports bounds one unit wide and one unit tall here, whatever its image;
		/// Unity gives the bounds of the sprite's actual rectangle.
		/// </summary>
		public Bounds bounds { get { return new Bounds { size = new Vector3(1, 1, 0) }; } }
	}

	/// <summary>Orthographic camera: maps screen pixels to world units around its position.</summary>
	public class Camera : Behaviour
	{
		public float orthographicSize { get; set; } = 5f;

		public static Camera main
		{
			get { return GameObject.FindGameObjectsWithTag("MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
		}

		float UnitsPerPixel { get { return 2 * orthographicSize / Screen.height; } }

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x - Screen.width / 2f) * UnitsPerPixel, c.y + (p.y - Screen.height / 2f) * UnitsPerPixel, c.z + p.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3((p.x - c.x) / UnitsPerPixel + Screen.width / 2f, (p.y - c.y) / UnitsPerPixel + Screen.height / 2f, p.z - c.z);
		}
	}

	public class LineRenderer : Component
	{
		Vector3[] positions = new Vector3[2];
		public Material material { get; set; }
		public bool useWorldSpace { get; set; } = true;
		public Color startColor { get; private set; } = Color.white;
		public Color endColor { get; private set; } = Color.white;

		public void SetColors(Color start, Color end) { startColor = start; endColor = end; }
		/// <summary>
		/// The widths are ignored in this stub, while Unity stores them as the line's start and end
		/// width.
		/// </summary>
		public void SetWidth(float start, float end) { }
		public void SetVertexCount(int count) { Array.Resize(ref positions, count); }
		public void SetPosition(int index, Vector3 position) { positions[index] = position; }
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite { get; set; }
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public bool loop { get; set; }
		public bool mute { get; set; }
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; Debug.Log("Audio: plays " + clip + (mute ? " (muted)" : "")); }
		public void PlayOneShot(AudioClip sound) { if (!mute) Debug.Log("Audio: " + sound); }
	}

	public enum CollisionDetectionMode2D { Discrete, Continuous }
	public enum ForceMode2D { Force, Impulse }

	public class Rigidbody2D : Component
	{
		public float mass { get; set; } = 1f;
		public float gravityScale { get; set; } = 1f;
		public Vector2 velocity { get; set; }
		public CollisionDetectionMode2D collisionDetectionMode { get; set; }

		public void AddForce(Vector2 force, ForceMode2D mode)
		{
			// Only Impulse changes the velocity here, by force divided by mass (force (2, 0) on
			// mass 2 adds (1, 0)); a Force-mode call does nothing, whereas Unity applies it over
			// the physics step.
			if (mode == ForceMode2D.Impulse) velocity = velocity + force / mass;
		}
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger { get; set; }
		public PhysicsMaterial2D sharedMaterial { get; set; }
		public virtual bool OverlapPoint(Vector2 point) { return false; }
		protected Vector2 Local(Vector2 point) { return point - (Vector2)transform.position; }
	}

	public class EdgeCollider2D : Collider2D
	{
		public Vector2[] points { get; set; } = new Vector2[0];
	}

	public class CircleCollider2D : Collider2D
	{
		public float radius { get; set; } = 0.5f;
		public override bool OverlapPoint(Vector2 point)
		{
			Vector2 d = Local(point);
			// The radius is compared unscaled in this stub; Unity scales a circle collider's
			// radius by the transform's scale.
			return d.x * d.x + d.y * d.y <= radius * radius;
		}
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size { get; set; } = new Vector2(1, 1);
		public override bool OverlapPoint(Vector2 point)
		{
			Vector2 d = Local(point);
			return Math.Abs(d.x) <= size.x * transform.localScale.x / 2 && Math.Abs(d.y) <= size.y * transform.localScale.y / 2;
		}
	}

	public class PolygonCollider2D : Collider2D
	{
		readonly List<Vector2[]> paths = new List<Vector2[]>();
		public void SetPath(int index, Vector2[] points)
		{
			while (paths.Count <= index) paths.Add(new Vector2[0]);
			paths[index] = points;
		}
		public override bool OverlapPoint(Vector2 point)
		{
			Vector2 p = Local(point);
			return paths.Any(path =>
			{
				bool inside = false;
				for (int i = 0, j = path.Length - 1; i < path.Length; j = i++)
					if ((path[i].y > p.y) != (path[j].y > p.y) &&
						p.x < (path[j].x - path[i].x) * (p.y - path[i].y) / (path[j].y - path[i].y) + path[i].x)
						inside = !inside;
				return inside;
			});
		}
	}

	/// <summary>What a collision hands to OnCollisionEnter2D: the other object's collider.</summary>
	public class Collision2D
	{
		public Collider2D collider { get; set; }
	}

	public static class Physics2D
	{
		public static Collider2D OverlapPoint(Vector2 point)
		{
			return PlayerLoop.objects.Where(o => o.activeInHierarchy)
				.SelectMany(o => o.GetComponents<Collider2D>()).FirstOrDefault(c => c.OverlapPoint(point));
		}
	}
}
