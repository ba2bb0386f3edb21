// Stand-in for the Unity engine (UnityEngine.dll): value types, statics and the plain components the
// game's scripts set and read. Nothing here renders, plays sound or simulates physics.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine {

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero { get { return new Vector2(0, 0); } }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y); } }
		public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
		public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
		public static Vector2 operator *(Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
		public static Vector2 operator *(float d, Vector2 a) { return a * d; }
		public static Vector2 operator /(Vector2 a, float d) { return new Vector2(a.x / d, a.y / d); }
		public static bool operator ==(Vector2 a, Vector2 b) { return (a - b).magnitude < 1e-5f; }
		public static bool operator !=(Vector2 a, Vector2 b) { return !(a == b); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
		public override bool Equals(object o) { return o is Vector2 && this == (Vector2)o; }
		public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() << 2; }
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1})", x, y); }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator *(float d, Vector3 a) { return a * d; }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
		public static bool operator ==(Vector3 a, Vector3 b) { return (a - b).magnitude < 1e-5f; }
		public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
		public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { return a + (b - a) * Mathf.Clamp01(t); }
		public static Vector3 Scale(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }
		public static float Angle(Vector3 from, Vector3 to) {
			float d = from.magnitude * to.magnitude;
			if (d < 1e-15f) return 0;
			return (float)(Math.Acos(Mathf.Clamp((from.x * to.x + from.y * to.y + from.z * to.z) / d, -1, 1)) * Mathf.Rad2Deg);
		}
		public override bool Equals(object o) { return o is Vector3 && this == (Vector3)o; }
		public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() << 2 ^ z.GetHashCode() >> 2; }
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z); }
	}

	public struct Quaternion {
		public static Quaternion identity { get { return new Quaternion(); } }
	}

	public struct Color {
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white { get { return new Color(1, 1, 1, 1); } }
		public static Color black { get { return new Color(0, 0, 0, 1); } }
	}

	public struct Ray {
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch {
		public Vector2 deltaPosition;
		public TouchPhase phase;
	}

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Mathf {
		public const float PI = (float)Math.PI;
		public const float Deg2Rad = PI / 180f;
		public const float Rad2Deg = 180f / PI;
		public static float Abs(float f) { return Math.Abs(f); }
		public static float Sqrt(float f) { return (float)Math.Sqrt(f); }
		public static float Pow(float f, float p) { return (float)Math.Pow(f, p); }
		public static float Sin(float f) { return (float)Math.Sin(f); }
		public static float Cos(float f) { return (float)Math.Cos(f); }
		public static int FloorToInt(float f) { return (int)Math.Floor(f); }
		public static float Clamp(float value, float min, float max) { return value < min ? min : value > max ? max : value; }
		public static float Clamp01(float value) { return Clamp(value, 0f, 1f); }
	}

	public static class Random {
		static readonly System.Random random = new System.Random();
		public static int Range(int min, int max) { return max <= min ? min : random.Next(min, max); }
	}

	public static class Time {
		public static float time;
		public static float deltaTime;
		public static float unscaledDeltaTime;
		public static float timeScale = 1;
		public static int frameCount;
		public static float fixedDeltaTime = 0.02f;
	}

	public enum EventType { Repaint = 7, Layout = 8 }

	// The GUI event being handled: set by the host around each OnGUI pass.
	public class Event {
		public static Event current;
		public EventType type;
	}

	public static class Screen {
		/// <summary>
		/// Fixed here; in Unity these report the real screen or window size.
		/// </summary>
		public static int width = 640;
		public static int height = 960;
	}

	public static class Input {
		public static Vector3 mousePosition { get { return Host.mousePosition; } }
		/// <summary>
		/// Only button 0 is ever reported here; Unity also reports the right and middle buttons.
		/// </summary>
		public static bool GetMouseButton(int button) { return button == 0 && Host.mouseHeld; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && Host.mouseDown; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && Host.mouseUp; }
		public static int touchCount { get { return Host.touches.Count; } }
		public static Touch GetTouch(int index) { return Host.touches[index]; }
	}

	public static class Debug {
		public static void Log(object message) { Host.Log(Convert.ToString(message, CultureInfo.InvariantCulture)); }
		public static void LogException(Exception exception) {
			lock (Host.log) Host.exceptions.Add(exception);
			Log(exception.GetType().Name + ": " + exception.Message + "\n" + exception.StackTrace);
		}
	}

	// Kept by the stand-in for the run, as a device keeps them between plays.
	public static class PlayerPrefs {
		static readonly ConcurrentDictionary<string, object> prefs = new ConcurrentDictionary<string, object>();
		static T Get<T>(string key, T defaultValue) { object v; return prefs.TryGetValue(key, out v) && v is T ? (T)v : defaultValue; }
		public static int GetInt(string key) { return Get(key, 0); }
		public static int GetInt(string key, int defaultValue) { return Get(key, defaultValue); }
		public static float GetFloat(string key) { return Get(key, 0f); }
		public static float GetFloat(string key, float defaultValue) { return Get(key, defaultValue); }
		public static string GetString(string key) { return Get(key, ""); }
		public static string GetString(string key, string defaultValue) { return Get(key, defaultValue); }
		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static void SetFloat(string key, float value) { prefs[key] = value; }
		public static void SetString(string key, string value) { prefs[key] = value; }
		public static void DeleteAll() { prefs.Clear(); }
	}

	public static class Resources {
		public static Object Load(string path) { return Host.Load(path, null); }
		public static Object Load(string path, Type systemTypeInstance) { return Host.Load(path, systemTypeInstance); }
	}

	public static class Application {
		public static string loadedLevelName { get { return Host.loadedLevelName; } }
		public static void LoadLevel(string name) { Host.LoadLevel(name); }
		public static string streamingAssetsPath { get { return Host.streamingAssetsPath; } }
		public static NetworkReachability internetReachability { get { return Host.internetReachability; } }
	}

	public sealed class WWW {
		public static string UnEscapeURL(string s) { return Uri.UnescapeDataString(s.Replace('+', ' ')); }
	}

	public static class Physics2D {
		// A ray of no length, as the scripts cast it: the collider under the point.
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) {
			foreach (GameObject go in Host.Scene().Reverse().ToArray()) {
				if (!go.activeInHierarchy) continue;
				foreach (Collider2D c in go.Live().OfType<Collider2D>()) if (c.enabled && c.OverlapPoint(origin)) return new RaycastHit2D { collider = c };
			}
			return new RaycastHit2D();
		}
	}

	public struct RaycastHit2D {
		public Collider2D collider;
		public Transform transform { get { return collider == null ? null : collider.transform; } }
		public static implicit operator bool(RaycastHit2D hit) { return hit.collider != null; }
	}

	public sealed class Collision2D {
		public readonly GameObject gameObject;
		public readonly Collider2D collider;
		public Collision2D(GameObject gameObject, Collider2D collider) { this.gameObject = gameObject; this.collider = collider; }
	}

	public class Collider2D : Behaviour {
		public bool isTrigger;
		internal virtual bool OverlapPoint(Vector2 p) { return false; }
	}

	public class BoxCollider2D : Collider2D {
		public Vector2 size = new Vector2(1, 1);
		public Vector2 center;
		/// <summary>
		/// Unlike Unity, the box ignores the object's rotation.
		/// </summary>
		internal override bool OverlapPoint(Vector2 p) {
			Vector3 s = transform.lossyScale, c = transform.position + Vector3.Scale(s, center);
			return Math.Abs(p.x - c.x) <= Math.Abs(size.x * s.x) / 2 && Math.Abs(p.y - c.y) <= Math.Abs(size.y * s.y) / 2;
		}
	}

	public class CircleCollider2D : Collider2D {
		public float radius = 0.5f;
		public Vector2 center;
		internal override bool OverlapPoint(Vector2 p) {
			Vector3 s = transform.lossyScale, c = transform.position + Vector3.Scale(s, center);
			return Vector3.Distance(p, new Vector3(c.x, c.y, 0)) <= radius * Math.Max(Math.Abs(s.x), Math.Abs(s.y));
		}
	}

	public class Collider : Component {
		public bool enabled = true;
	}

	public class BoxCollider : Collider { }

	public class Rigidbody2D : Component {
		public Vector2 velocity;
		public float mass = 1;
		public float gravityScale = 1;
		public float angularVelocity;
		/// <summary>
		/// Velocity changes at once, and nothing in this stub moves the transform by it, unlike
		/// Unity's physics step.
		/// </summary>
		public void AddForce(Vector2 force) { velocity += force * (Time.fixedDeltaTime / mass); }
	}

	public class Camera : Behaviour {
		public float orthographicSize = 16;
		public static Camera main {
			get { GameObject go = GameObject.FindGameObjectWithTag("MainCamera"); return go == null ? null : go.GetComponent<Camera>(); }
		}
		float UnitsPerPixel { get { return 2 * orthographicSize / Screen.height; } }
		/// <summary>
		/// Orthographic and unrotated only; Unity gives the camera's z plus p.z as the result's z,
		/// while this stub returns p.z unchanged.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 p) {
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x - Screen.width / 2f) * UnitsPerPixel, c.y + (p.y - Screen.height / 2f) * UnitsPerPixel, p.z);
		}
		public Vector3 WorldToScreenPoint(Vector3 p) {
			Vector3 c = transform.position;
			return new Vector3((p.x - c.x) / UnitsPerPixel + Screen.width / 2f, (p.y - c.y) / UnitsPerPixel + Screen.height / 2f, p.z);
		}
		public Ray ScreenPointToRay(Vector3 p) { return new Ray(ScreenToWorldPoint(p), new Vector3(0, 0, 1)); }
	}

	public class Sprite : Object { }
	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class AudioClip : Object { }

	public class Material : Object {
		public Color color = Color.white;
		public Texture mainTexture;
	}

	public class Renderer : Component {
		Material materialInstance;
		public bool enabled = true;
		public int sortingLayerID;
		public int sortingOrder;
		public Material material {
			get { return materialInstance ?? (materialInstance = new Material()); }
			set { materialInstance = value; }
		}
	}

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
	}

	public class LineRenderer : Renderer {
		public readonly Dictionary<int, Vector3> positions = new Dictionary<int, Vector3>();
		public void SetPosition(int index, Vector3 position) { positions[index] = position; }
	}

	public class ParticleSystem : Component { }

	public class Animator : Behaviour {
		public readonly Dictionary<string, int> integers = new Dictionary<string, int>();
		public string playing;
		public void SetInteger(string name, int value) { integers[name] = value; }
		public int GetInteger(string name) { int v; return integers.TryGetValue(name, out v) ? v : 0; }
		public void Play(string stateName) { playing = stateName; }
		/// <summary>
		/// Layer and normalizedTime are ignored here.
		/// </summary>
		public void Play(string stateName, int layer, float normalizedTime) { playing = stateName; }
	}

	public class Animation : Behaviour {
		public bool isPlaying;
		/// <summary>
		/// isPlaying stays true; Unity clears it when the animation ends.
		/// </summary>
		public void Play() { isPlaying = true; }
	}

	public class AudioSource : Behaviour {
		public float volume = 1;
		public float pitch = 1;
		public AudioClip clip;
		public bool isPlaying;
		/// <summary>
		/// isPlaying stays true until Stop; in Unity it turns false when the clip ends.
		/// </summary>
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class GUIText : Behaviour {
		public string text = "";
	}
}
