// Stand-in for the game engine's built-in components (UnityEngine): look (sprites, renderers,
// text), sound (sources and blank clips), plain 2D physics and the orthographic camera.
// Nothing is drawn or heard: the player's `look` lists what would be.
using System.Linq;

namespace UnityEngine
{
	// A blank placeholder picture with a name and 1 x 1 bounds.
	public class Sprite : Object
	{
		public Sprite(string name) { this.name = name; }
		public Bounds bounds { get { return new Bounds(new Vector3(1, 1, 0)); } }
	}

	public class Material : Object
	{
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
		public string sortingLayerName = "Default";
		public int sortingOrder;
		public Bounds bounds
		{
			get
			{
				var sr = this as SpriteRenderer;
				Vector3 s = transform.localScale, b = sr != null && sr.sprite != null ? sr.sprite.bounds.size : new Vector3(1, 1, 0);
				return new Bounds(new Vector3(b.x * Mathf.Abs(s.x), b.y * Mathf.Abs(s.y), 0));
			}
		}
		internal override void CopiedFrom(Component original) { material = new Material { color = ((Renderer)original).material.color }; }
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class MeshRenderer : Renderer { }

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class GUIText : Behaviour
	{
		public string text = "";
	}

	public class ParticleSystem : Component { }

	// A blank clip with the name asked for.
	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	public static class Resources
	{
		public static Object Load(string path) { return new AudioClip(path); }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool loop;
		int playedFrame = -1;
		bool playing;
		// A blank clip lasts one second of frames unless it loops.
		public bool isPlaying { get { return playing && (loop || Engine.FrameCount - playedFrame < 60); } }
		public void Play() { playing = true; playedFrame = Engine.FrameCount; }
		public void Stop() { playing = false; }
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float gravityScale = 1;
		public bool isKinematic;
		public float mass = 1;
		internal Vector2 force;
		public void AddForce(Vector2 f) { force = force + f; }
	}

	public class Collider2D : Behaviour
	{
		// A trigger is never solid and gets no collision message; OverlapPoint still finds it.
		public bool isTrigger;

		// A box of the sprite's size times the scale, around the position.
		internal bool Contains(Vector2 p)
		{
			Vector3 c = transform.position, s = Box();
			return Mathf.Abs(p.x - c.x) <= s.x / 2 && Mathf.Abs(p.y - c.y) <= s.y / 2;
		}
		internal bool Overlaps(Collider2D o)
		{
			Vector3 a = transform.position, b = o.transform.position, sa = Box(), sb = o.Box();
			return Mathf.Abs(a.x - b.x) * 2 < sa.x + sb.x && Mathf.Abs(a.y - b.y) * 2 < sa.y + sb.y;
		}
		// Sets this collider's body back just outside a solid collider, on the side it went in
		// least, and takes away its speed into it.
		internal void SetBack(Collider2D solid)
		{
			Vector3 a = transform.position, b = solid.transform.position, sa = Box(), sb = solid.Box();
			float dx = a.x - b.x, dy = a.y - b.y, wx = (sa.x + sb.x) / 2, wy = (sa.y + sb.y) / 2;
			var body = GetComponent<Rigidbody2D>();
			if (wx - Mathf.Abs(dx) < wy - Mathf.Abs(dy))
			{
				float side = dx < 0 ? -1 : 1;
				transform.position = new Vector3(b.x + side * wx, a.y, a.z);
				if (body.velocity.x * side < 0) body.velocity = new Vector2(0, body.velocity.y);
			}
			else
			{
				float side = dy < 0 ? -1 : 1;
				transform.position = new Vector3(a.x, b.y + side * wy, a.z);
				if (body.velocity.y * side < 0) body.velocity = new Vector2(body.velocity.x, 0);
			}
		}
		Vector3 Box()
		{
			var r = GetComponent<SpriteRenderer>();
			return r != null ? r.bounds.size : new Vector3(Mathf.Abs(transform.localScale.x), Mathf.Abs(transform.localScale.y), 0);
		}
	}

	public class BoxCollider2D : Collider2D { }

	public class Collision2D
	{
		public GameObject gameObject { get; internal set; }
	}

	public static class Physics2D
	{
		// The enabled collider at that point; where several overlap, the one whose centre is nearest.
		public static Collider2D OverlapPoint(Vector2 point)
		{
			return Engine.Objects.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<Collider2D>())
				.Where(c => c.enabled && c.Contains(point)).OrderBy(c => Vector3.Distance(c.transform.position, point)).FirstOrDefault();
		}
	}

	public static class Screen
	{
		public static int width = 540;
		public static int height = 960;
	}

	// One orthographic camera looking down the z axis.
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;
		public static Camera main { get { var g = GameObject.FindWithTag("MainCamera"); return g != null ? g.GetComponent<Camera>() : null; } }
		public float aspect { get { return (float)pixelWidth / pixelHeight; } }
		public int pixelWidth { get { return Screen.width; } }
		public int pixelHeight { get { return Screen.height; } }
		float ViewHeight { get { return orthographicSize * 2; } }

		public Vector3 WorldToViewportPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3((p.x - c.x) / (ViewHeight * aspect) + 0.5f, (p.y - c.y) / ViewHeight + 0.5f, p.z - c.z);
		}
		public Vector3 ViewportToWorldPoint(Vector3 v)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (v.x - 0.5f) * ViewHeight * aspect, c.y + (v.y - 0.5f) * ViewHeight, c.z + v.z);
		}
		public Vector3 ScreenToWorldPoint(Vector3 s) { return ViewportToWorldPoint(new Vector3(s.x / pixelWidth, s.y / pixelHeight, s.z)); }
		public Vector3 WorldToScreenPoint(Vector3 p) { var v = WorldToViewportPoint(p); return new Vector3(v.x * pixelWidth, v.y * pixelHeight, v.z); }
	}
}
