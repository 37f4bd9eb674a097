// A plain stand-in for the Unity engine, not the real one: only what the scripts and the example call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2 (v.x, v.y); }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Quaternion { public static Quaternion identity; }

	public struct LayerMask {
		public int value;
		public static implicit operator int (LayerMask mask) { return mask.value; }
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public static class Mathf { public static float Abs (float f) { return Math.Abs (f); } }

	public static class Random {
		static System.Random random = new System.Random ();
		public static int Range (int min, int max) { return random.Next (min, max); }
	}

	public static class Time { public static float deltaTime = 0.02f, time; }

	public static class Screen { public static int width = 800, height = 600; }

	public class Object {
		public string name;
		public static void Destroy (GameObject obj, float t) { obj.end = Math.Min (obj.end, Time.time + t); }
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			// Rotation is ignored and the copy has a new transform and no tag; Unity applies the
			// rotation and keeps tag and scale.
			GameObject from = (GameObject)original, copy = new GameObject (from.name);
			foreach (Component c in from.components) copy.Add ((Component)c.MemberwiseClone ());
			copy.transform.position = position;
			return copy;
		}
	}

	public class GameObject : Object {
		public static List<GameObject> all = new List<GameObject> ();
		public string tag;
		public List<Component> components = new List<Component> ();
		public Transform transform = new Transform ();
		public float end = float.MaxValue;
		public bool started;

		public GameObject (string name, params Type[] types) {
			this.name = name;
			foreach (Type t in types) Add ((Component)Activator.CreateInstance (t));
			all.Add (this);
		}

		public void Add (Component c) { c.gameObject = this; components.Add (c); }
		public T GetComponent<T> () where T : Component { return components.Find (c => c is T) as T; }
		public static GameObject FindGameObjectWithTag (string tag) { return all.Find (o => o.tag == tag); }

		public void Send (string message, params object[] args) {
			foreach (Component c in components) c.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (c, args);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D> (); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public GUIText guiText { get { return GetComponent<GUIText> (); } }
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T> (); }
	}

	public class MonoBehaviour : Component { }

	public class Transform { public Vector3 position, localScale = new Vector3 (1, 1, 1); }

	public class GUIText : Component { public string text = ""; }

	public class AudioClip : Object { }

	public class AudioSource : Component {
		public AudioClip clip;
		float played = -1;
		/// <summary>
		/// True for one second after Play whatever the clip, where Unity tracks the clip's real
		/// playback.
		/// </summary>
		public bool isPlaying { get { return Time.time < played + 1; } }
		public void Play () { played = Time.time; Console.WriteLine ("sound: " + clip.name); }
	}

	public class Animator : Component {
		public void SetBool (string name, bool value) { }
		public void SetFloat (string name, float value) { }
		public void SetTrigger (string name) { }
	}

	public class Rigidbody2D : Component {
		public Vector2 velocity;
		public float gravityScale = 1;
		public void AddForce (Vector2 force) { velocity = new Vector2 (velocity.x + force.x * Time.deltaTime, velocity.y + force.y * Time.deltaTime); }
	}

	public class Collision2D { public GameObject gameObject; }

	public static class PlayerPrefs {
		/// <summary>
		/// Values stay in memory only; Unity saves them between runs.
		/// </summary>
		static Dictionary<string, int> values = new Dictionary<string, int> ();
		public static int GetInt (string key, int value) { return values.GetValueOrDefault (key, value); }
		public static void SetInt (string key, int value) { values[key] = value; }
	}

	public static class GUI {
		public static Vector2? click;
		public static bool Button (Rect r, string text) { return click is Vector2 c && c.x >= r.x && c.x < r.x + r.width && c.y >= r.y && c.y < r.y + r.height; }
	}

	public static class Physics2D {
		/// <summary>
		/// Ignores the layer mask and counts any point at or below y = radius as touching, where
		/// Unity tests colliders.
		/// </summary>
		public static bool OverlapCircle (Vector2 point, float radius, int layerMask) { return point.y <= radius; }
	}

	public static class Application {
		public static Dictionary<string, Action> levels = new Dictionary<string, Action> ();
		public static string loadedLevelName, next;

		public static void LoadLevel (string name) { next = name; }

		public static void Frame () {
			Time.time += Time.deltaTime;
			List<GameObject> objects = new List<GameObject> (GameObject.all);
			foreach (GameObject o in objects) if (!o.started) { o.started = true; o.Send ("Start"); }
			foreach (GameObject o in objects) o.Send ("FixedUpdate");
			List<GameObject> bodies = objects.FindAll (o => o.GetComponent<Rigidbody2D> () != null);
			foreach (GameObject o in bodies) {
				Rigidbody2D b = o.GetComponent<Rigidbody2D> ();
				b.velocity.y -= 9.81f * b.gravityScale * Time.deltaTime;
				o.transform.position.x += b.velocity.x * Time.deltaTime;
				o.transform.position.y += b.velocity.y * Time.deltaTime;
				// A floor at y = 0 that Unity does not have.
				if (o.transform.position.y < 0) o.transform.position.y = b.velocity.y = 0;
			}
			// Bodies less than a unit apart on both axes get OnCollisionEnter2D every frame they
			// overlap, where Unity sends it once when contact begins.
			foreach (GameObject a in bodies) foreach (GameObject b in bodies)
				if (a != b && Math.Abs (a.transform.position.x - b.transform.position.x) < 1 && Math.Abs (a.transform.position.y - b.transform.position.y) < 1)
					a.Send ("OnCollisionEnter2D", new Collision2D { gameObject = b });
			foreach (GameObject o in objects) o.Send ("Update");
			foreach (GameObject o in objects) o.Send ("OnGUI");
			foreach (GameObject o in objects) if (o.end <= Time.time) Remove (o);
			if (next != null) Open ();
		}

		public static void Remove (GameObject o) { GameObject.all.Remove (o); o.Send ("OnDestroy"); }

		// Removes the objects newest first, then builds the level asked for.
		public static void Open () {
			for (int i = GameObject.all.Count - 1; i >= 0; i--) Remove (GameObject.all[i]);
			loadedLevelName = next;
			next = null;
			levels[loadedLevelName] ();
		}
	}
}
