// Stand-in for the Unity engine's player loop, scene loading and 2D physics: the stand-in's own frame loop,
// which example/ and tests drive with Step (one frame of 0.02 s) and Run (let N seconds of frames pass).
// Each frame: bodies move, box overlaps that begin send OnCollisionEnter2D / OnTriggerEnter2D, Awake, Start
// and Update run on active MonoBehaviours, coroutines resume, destroyed objects go (OnDestroy is sent), a
// pending scene loads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	/// <summary>
	/// Keeps the shared lists of objects, coroutines and touching pairs that the other stub classes
	/// read, and only Reset empties them. Every message goes out by reflection, and an exception
	/// thrown in one is logged while the frame goes on.
	/// </summary>
	public static class PlayerLoop
	{
		public const float step = 0.02f;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<GameObject> toDestroy = new List<GameObject>();
		static HashSet<(BoxCollider2D, BoxCollider2D)> touching = new HashSet<(BoxCollider2D, BoxCollider2D)>();
		static double time;

		public static void Run(float seconds)
		{
			for (int i = (int)Math.Round(seconds / step); i > 0; i--)
				Step();
		}

		public static void Step()
		{
			Time.frameCount++;
			Time.deltaTime = step * Time.timeScale;
			time += Time.deltaTime;
			Time.time = (float)time;
			foreach (Rigidbody2D body in Active<Rigidbody2D>().ToList())
			{
				body.velocity = body.velocity * (1 / (1 + Time.deltaTime * body.drag));
				body.transform.position += (Vector3)(body.velocity * Time.deltaTime);
			}
			Touch();
			List<MonoBehaviour> behaviours = Active<MonoBehaviour>().ToList();
			// Awake waits for the next Step, unlike Unity, which sends it as soon as an active
			// object is created. An object made mid-frame therefore gets Awake, Start and Update
			// together one frame later.
			foreach (MonoBehaviour b in behaviours.Where(b => !b.awoken))
			{
				b.awoken = true;
				Send(b, "Awake");
			}
			foreach (MonoBehaviour b in behaviours.Where(b => !b.started && b.gameObject.activeInHierarchy))
			{
				b.started = true;
				Send(b, "Start");
			}
			foreach (MonoBehaviour b in behaviours.Where(b => b.gameObject.activeInHierarchy))
				Send(b, "Update");
			foreach (Coroutine c in coroutines.ToList())
			{
				if (c.owner.gameObject.destroyed)
					coroutines.Remove(c);
				else if (coroutines.Contains(c) && Time.frameCount > c.frame && time + 1e-4 >= c.until && !Advance(c))
					coroutines.Remove(c);
			}
			foreach (GameObject g in toDestroy.ToList())
				Remove(g);
			toDestroy.Clear();
			SceneManager.LoadPending();
		}

		/// <summary>Empties the scene and the saved prefs and sets time back, for a fresh start.</summary>
		public static void Reset()
		{
			foreach (GameObject g in objects.ToList())
				Remove(g);
			coroutines.Clear();
			toDestroy.Clear();
			touching.Clear();
			SceneManager.pending = null;
			time = Time.time = 0;
			Time.timeScale = 1;
			PlayerPrefs.DeleteAll();
		}

		internal static IEnumerable<T> Active<T>() where T : Component
		{
			return objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>());
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = owner, routine = routine };
			if (Advance(c))
				coroutines.Add(c);
			return c;
		}

		static bool Advance(Coroutine c)
		{
			try
			{
				if (!c.routine.MoveNext())
					return false;
			}
			catch (Exception e)
			{
				Debug.LogException(e);
				return false;
			}
			c.frame = Time.frameCount;
			c.until = time + ((c.routine.Current as WaitForSeconds)?.seconds ?? 0);
			return true;
		}

		static void Send(MonoBehaviour b, string method, params object[] args)
		{
			MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try
			{
				m?.Invoke(b, args);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
			}
		}

		static void Touch()
		{
			List<BoxCollider2D> boxes = Active<BoxCollider2D>().ToList();
			HashSet<(BoxCollider2D, BoxCollider2D)> now = new HashSet<(BoxCollider2D, BoxCollider2D)>();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
				{
					BoxCollider2D a = boxes[i], b = boxes[j];
					Vector2 ca = a.center, cb = b.center;
					// Any two overlapping boxes send enter messages here, even with no Rigidbody2D
					// on either, unlike Unity, which needs a body on at least one.
					if (Math.Abs(ca.x - cb.x) * 2 >= a.size.x + b.size.x || Math.Abs(ca.y - cb.y) * 2 >= a.size.y + b.size.y || !now.Add((a, b)) || touching.Contains((a, b)))
						continue;
					bool trigger = a.isTrigger || b.isTrigger;
					Message(a.gameObject, trigger, b);
					Message(b.gameObject, trigger, a);
				}
			touching = now;
		}

		static void Message(GameObject target, bool trigger, Collider2D other)
		{
			foreach (MonoBehaviour b in target.components.OfType<MonoBehaviour>().ToList())
			{
				if (trigger)
					Send(b, "OnTriggerEnter2D", other);
				else
					Send(b, "OnCollisionEnter2D", new Collision2D { gameObject = other.gameObject });
			}
		}

		/// <summary>Destroys at once, children too.</summary>
		internal static void Remove(GameObject g)
		{
			foreach (Transform child in g.transform.children.ToList())
				Remove(child.gameObject);
			g.transform.parent = null;
			foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().Where(b => b.awoken))
				Send(b, "OnDestroy");
			g.destroyed = true;
			g.components.ForEach(c => c.destroyed = true);
			objects.Remove(g);
		}
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		/// <summary>Linear drag.</summary>
		public float drag;
	}

	public class Collider2D : Component
	{
		public bool isTrigger;
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1), offset;
		/// <summary>
		/// The size ignores scale, and the box stays axis-aligned because rotation moves only the
		/// offset, unlike Unity, where the box scales and turns with its transform.
		/// </summary>
		internal Vector2 center { get { return transform.position + transform.rotation * offset; } }
	}

	public class Collision2D
	{
		public GameObject gameObject;
	}

	public struct RaycastHit2D
	{
		public Transform transform;
		public Vector2 point;
	}

	public static class Physics2D
	{
		/// <summary>The nearest active box on the ray, or a hit with no transform.</summary>
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
		{
			RaycastHit2D hit = new RaycastHit2D();
			float nearest = float.MaxValue;
			foreach (BoxCollider2D box in PlayerLoop.Active<BoxCollider2D>())
			{
				Vector2 c = box.center;
				float enter = 0, leave = float.MaxValue;
				if (Slab(origin.x, direction.x, c.x, box.size.x, ref enter, ref leave) && Slab(origin.y, direction.y, c.y, box.size.y, ref enter, ref leave) && enter < nearest)
				{
					nearest = enter;
					hit.transform = box.transform;
					hit.point = origin + direction * enter;
				}
			}
			return hit;
		}

		static bool Slab(float origin, float direction, float center, float size, ref float enter, ref float leave)
		{
			float low = center - size / 2, high = center + size / 2;
			if (direction == 0)
				return origin >= low && origin <= high;
			float a = (low - origin) / direction, b = (high - origin) / direction;
			enter = Math.Max(enter, Math.Min(a, b));
			leave = Math.Min(leave, Math.Max(a, b));
			return enter <= leave;
		}
	}
}

namespace UnityEngine.SceneManagement
{
	/// <summary>A scene is a builder that the host registers by name.</summary>
	public static class SceneManager
	{
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static string pending;

		public static void Register(string sceneName, Action build) { scenes[sceneName] = build; }

		/// <summary>Loads at the end of the frame: what DontDestroyOnLoad did not keep is destroyed first.</summary>
		public static void LoadScene(string sceneName) { pending = sceneName; }

		/// <summary>Takes a built object out of the scene, as a prefab that only Instantiate copies in.</summary>
		public static GameObject Prefab(GameObject g)
		{
			PlayerLoop.objects.Remove(g);
			foreach (Transform child in g.transform.children)
				Prefab(child.gameObject);
			return g;
		}

		internal static void LoadPending()
		{
			if (pending == null)
				return;
			string sceneName = pending;
			pending = null;
			foreach (GameObject g in PlayerLoop.objects.ToList().Where(g => g.transform.parent == null && !g.kept))
				PlayerLoop.Remove(g);
			Application.loadedLevelName = sceneName;
			scenes[sceneName]();
		}
	}
}
