// Stand-in for the Unity engine's scripting API (UnityEngine, UnityEngine.UI): no registry serves Unity, so
// this is a small in-memory engine with only the members that src/ and example/ call, written from its callers.
// Objects compare equal to null once destroyed, as Unity's do. Only turns about Y are modelled. The frame loop,
// scene loading and 2D physics are in PlayerLoop.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
		internal bool destroyed;

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object other) { return base.Equals(other); }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject can be copied here, because a component passed in throws on the
			// cast; Unity copies the component's whole object and returns the copied component.
			GameObject copy = Copy((GameObject)original, null);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		static GameObject Copy(GameObject original, Transform parent)
		{
			GameObject copy = new GameObject(original.name) { tag = original.tag, active = original.active };
			copy.transform.parent = parent;
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localRotation = original.transform.localRotation;
			copy.transform.localScale = original.transform.localScale;
			foreach (Component component in original.components.Where(c => !(c is Transform)))
			{
				// A shallow copy: a reference field still points at the original's objects,
				// whereas Unity points references inside the copied hierarchy at their copies.
				Component clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				clone.Cloned();
				copy.components.Add(clone);
			}
			foreach (Transform child in original.transform.children)
				Copy(child.gameObject, copy.transform);
			return copy;
		}

		/// <summary>
		/// Takes only GameObjects: destroying a component throws on the cast here, whereas Unity
		/// removes just that component.
		/// </summary>
		public static void Destroy(Object obj) { PlayerLoop.toDestroy.Add((GameObject)obj); }

		/// <summary>
		/// A component passed here also throws on the cast, whereas Unity keeps that component's
		/// object.
		/// </summary>
		public static void DontDestroyOnLoad(Object target) { ((GameObject)target).kept = true; }

		public static T[] FindObjectsOfType<T>() where T : Component { return PlayerLoop.Active<T>().ToArray(); }
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool active = true;
		public Transform transform;
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			PlayerLoop.objects.Add(this);
		}

		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public GameObject gameObject { get { return this; } }

		public T AddComponent<T>() where T : Component, new()
		{
			// Awake is not run here, unlike Unity, which runs it inside AddComponent on an active
			// object.
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }

		/// <summary>Active objects only, as in Unity.</summary>
		public static GameObject Find(string name) { return PlayerLoop.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy); }
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		internal virtual void Cloned() { }
	}

	public class Transform : Component
	{
		public Vector3 localPosition, localScale = new Vector3(1, 1, 1);
		public Quaternion localRotation;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
			}
		}
		public Vector3 position
		{
			// Scale is left out here, unlike Unity, where a parent's scale stretches its
			// children's offsets.
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
		}
		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}

		public void Rotate(float xAngle, float yAngle, float zAngle) { localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle); }

		/// <summary>Direct children, inactive ones too.</summary>
		public Transform FindChild(string name) { return children.FirstOrDefault(c => c.name == name); }
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken, started;
		public Coroutine StartCoroutine(IEnumerator routine) { return PlayerLoop.StartCoroutine(this, routine); }
		/// <summary>Stops only a coroutine running this same enumerator.</summary>
		public void StopCoroutine(IEnumerator routine) { PlayerLoop.coroutines.RemoveAll(c => c.routine == routine); }
		public void StopCoroutine(Coroutine routine)
		{
			if (routine == null)
				throw new NullReferenceException("routine is null");
			PlayerLoop.coroutines.Remove(routine);
		}
		internal override void Cloned() { awoken = started = false; }
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal double until;
		internal int frame;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 right { get { return new Vector2(1, 0); } }
		public static Vector2 left { get { return new Vector2(-1, 0); } }
		public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
		public static Vector2 operator *(Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static float Distance(Vector3 a, Vector3 b)
		{
			Vector3 d = a - b;
			return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		}
	}

	/// <summary>Holds Euler angles; only the turn about Y acts on positions.</summary>
	public struct Quaternion
	{
		public Vector3 eulerAngles;
		public static Quaternion Euler(float x, float y, float z) { return new Quaternion { eulerAngles = new Vector3(x, y, z) }; }
		public static Quaternion Inverse(Quaternion q) { return Euler(-q.eulerAngles.x, -q.eulerAngles.y, -q.eulerAngles.z); }
		public static Quaternion operator *(Quaternion a, Quaternion b) { return new Quaternion { eulerAngles = a.eulerAngles + b.eulerAngles }; }
		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			double r = q.eulerAngles.y * Math.PI / 180, cos = Math.Cos(r), sin = Math.Sin(r);
			return new Vector3((float)(v.x * cos + v.z * sin), v.y, (float)(v.z * cos - v.x * sin));
		}
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white { get { return new Color(1, 1, 1, 1); } }
	}

	public static class Mathf
	{
		public static int Max(int a, int b) { return Math.Max(a, b); }
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random();
		/// <summary>The upper bound is excluded.</summary>
		public static int Range(int min, int max) { return generator.Next(min, max); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogException(Exception exception) { Console.Error.WriteLine(exception); }
	}

	public static class Time
	{
		public static float timeScale = 1, time, deltaTime;
		public static int frameCount;
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static int GetInt(string key, int defaultValue = 0) { return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
		public static float GetFloat(string key, float defaultValue = 0) { return values.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void DeleteAll() { values.Clear(); }
	}

	public enum RuntimePlatform { LinuxPlayer, Android }
	public enum SystemLanguage { English, Turkish, German }

	public static class Application
	{
		public static string loadedLevelName, openedURL;
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static SystemLanguage systemLanguage = SystemLanguage.English;
		public static bool quitRequested;
		public static bool isMobilePlatform { get { return platform == RuntimePlatform.Android; } }
		public static void LoadLevel(string name) { SceneManagement.SceneManager.LoadScene(name); }
		public static void Quit() { Debug.Log("Application.Quit"); quitRequested = true; }
		public static void OpenURL(string url) { Debug.Log("Application.OpenURL " + url); openedURL = url; }
	}

	/// <summary>The leaderboard service is not reached: a report is logged, kept and answered with success.</summary>
	public static class Social
	{
		public static readonly List<SocialPlatforms.Score> reported = new List<SocialPlatforms.Score>();
		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			Debug.Log("Social.ReportScore " + board + " " + score);
			reported.Add(new SocialPlatforms.Score { leaderboardID = board, value = score });
			callback(true);
		}
	}

	public class AudioClip : Object { }
	public class Sprite : Object { }

	public class AudioSource : Component
	{
		public float volume = 1;
		public AudioClip clip;
		/// <summary>Plays nothing: there is no sound device.</summary>
		public void Play() { }
	}

	/// <summary>Plays no animation; it stores the parameters that the scripts set.</summary>
	public class Animator : Component
	{
		Dictionary<string, object> parameters = new Dictionary<string, object>();
		public void SetBool(string name, bool value) { parameters[name] = value; }
		public void SetInteger(string name, int value) { parameters[name] = value; }
		public bool GetBool(string name) { return parameters.TryGetValue(name, out object v) && (bool)v; }
		internal override void Cloned() { parameters = new Dictionary<string, object>(parameters); }
	}
}

namespace UnityEngine.SocialPlatforms
{
	public class Score
	{
		public string leaderboardID;
		public long value;
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
	}

	public class Image : Component
	{
		public Color color = Color.white;
	}
}
