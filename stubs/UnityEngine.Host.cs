// Stand-in for the Unity player loop: the host (a test or the example program) drives it.
// It loads scenes from builders the host registers, hands out the prefabs the host registers,
// runs frames (Awake, Start, Update, coroutines, OnGUI in a Layout then a Repaint pass, delayed Destroy) and delivers what
// Unity's physics and input would: collisions, triggers, OnMouseDown and NGUI's OnClick.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Host {
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly Dictionary<string, Object> prefabs = new Dictionary<string, Object>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
		static int building;
		static string pendingLevel;
		static bool wasHeld;

		public static string streamingAssetsPath = "";
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		public static bool mouseHeld;
		public static Vector3 mousePosition;
		public static readonly List<Touch> touches = new List<Touch>();
		public static readonly List<string> log = new List<string>();
		public static readonly List<Exception> exceptions = new List<Exception>();

		internal static string loadedLevelName = "";
		internal static bool mouseDown, mouseUp;

		// Starts a new run: no scene, no object, no prefab, empty PlayerPrefs, time at zero.
		public static void Reset() {
			foreach (GameObject go in objects.ToArray()) DestroyNow(go);
			objects.Clear(); prefabs.Clear(); scenes.Clear(); coroutines.Clear(); destroys.Clear();
			lock (log) { log.Clear(); exceptions.Clear(); }
			touches.Clear();
			PlayerPrefs.DeleteAll();
			Time.time = 0; Time.deltaTime = Time.unscaledDeltaTime = 0; Time.timeScale = 1; Time.frameCount = 0;
			loadedLevelName = ""; pendingLevel = null; building = 0;
			mouseHeld = wasHeld = mouseDown = mouseUp = false;
			internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		}

		public static void RegisterPrefab(string path, Object asset) {
			prefabs[path] = asset;
			if (asset is GameObject) MakeAsset((GameObject)asset);
		}
		public static void RegisterScene(string name, Action builder) { scenes[name] = builder; }
		public static IEnumerable<GameObject> SceneObjects { get { return Scene().ToArray(); } }

		// Objects made inside a build are awoken together once it ends, as a loaded scene is.
		public static void Build(Action make) {
			building++;
			try { make(); } finally { building--; }
			if (building == 0) foreach (GameObject go in Scene().ToArray()) Awaken(go);
		}

		/// <summary>
		/// Unlike Unity there is no FixedUpdate, LateUpdate or physics step here: a frame runs only
		/// Start, Update, coroutines, OnGUI and due delayed destroys, in that order.
		/// </summary>
		public static void Frame(float dt = 1f / 30) {
			if (pendingLevel != null) LoadNow();
			mouseDown = mouseHeld && !wasHeld;
			mouseUp = !mouseHeld && wasHeld;
			Time.frameCount++;
			Time.unscaledDeltaTime = dt;
			Time.deltaTime = dt * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour b in Behaviours()) if (!b.started && b.awoken && Runs(b)) { b.started = true; Send(b, "Start", null); }
			foreach (MonoBehaviour b in Behaviours()) if (b.started && Runs(b)) Send(b, "Update", null);
			foreach (Coroutine c in coroutines.ToArray()) if (Ready(c)) Step(c);
			coroutines.RemoveAll(c => c.done);
			foreach (EventType type in new[] { EventType.Layout, EventType.Repaint }) {
				Event.current = new Event { type = type };
				foreach (MonoBehaviour b in Behaviours()) if (b.started && Runs(b)) Send(b, "OnGUI", null);
			}
			Event.current = null;
			foreach (KeyValuePair<Object, float> d in destroys.ToArray()) if (d.Value <= Time.time + 1e-4f) { destroys.Remove(d); DestroyNow(d.Key); }
			wasHeld = mouseHeld;
			mouseDown = mouseUp = false;
		}

		public static bool RunUntil(Func<bool> done, int maxFrames = 20000) {
			for (int i = 0; i < maxFrames; i++) { if (done()) return true; Frame(); }
			return done();
		}

		// What Unity's physics reports when two colliders touch: a trigger if either is one, else a collision, to both.
		public static void Contact(GameObject a, GameObject b) {
			Collider2D ca = Collider(a), cb = Collider(b);
			if (ca == null || cb == null || !a.activeInHierarchy || !b.activeInHierarchy) return;
			if (ca.isTrigger || cb.isTrigger) {
				SendMessage(a, "OnTriggerEnter2D", cb);
				SendMessage(b, "OnTriggerEnter2D", ca);
			} else {
				SendMessage(a, "OnCollisionEnter2D", new Collision2D(b, cb));
				SendMessage(b, "OnCollisionEnter2D", new Collision2D(a, ca));
			}
		}
		/// <summary>
		/// In Unity OnMouseDown reaches only an object whose collider is under the pointer; this
		/// stub sends it to any active object, whatever colliders it has.
		/// </summary>
		public static void MouseDown(GameObject go) { SendMessage(go, "OnMouseDown", null); }
		public static void Click(GameObject go) { SendMessage(go, "OnClick", null); }

		static Collider2D Collider(GameObject go) { return go.Live().OfType<Collider2D>().FirstOrDefault(c => c.enabled); }

		static void SendMessage(GameObject go, string message, object arg) {
			if (go == null || !go.activeInHierarchy) return;
			foreach (MonoBehaviour b in go.Live().OfType<MonoBehaviour>().ToArray()) Send(b, message, arg);
		}

		internal static void Log(string line) {
			lock (log) log.Add(line);
		}

		internal static IEnumerable<GameObject> Scene() { return objects.Where(g => !g.destroyed && !g.asset); }
		static IEnumerable<MonoBehaviour> Behaviours() { return Scene().ToArray().SelectMany(g => g.Live().OfType<MonoBehaviour>()).ToArray(); }
		static bool Runs(MonoBehaviour b) { return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy; }

		static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo> methods = new Dictionary<KeyValuePair<Type, string>, MethodInfo>();
		static void Send(MonoBehaviour b, string message, object arg) {
			KeyValuePair<Type, string> key = new KeyValuePair<Type, string>(b.GetType(), message);
			MethodInfo m;
			if (!methods.TryGetValue(key, out m)) {
				for (Type t = b.GetType(); m == null && t != typeof(MonoBehaviour); t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.Where(x => x.Name == message && x.GetParameters().Length <= 1).OrderByDescending(x => x.GetParameters().Length).FirstOrDefault();
				methods[key] = m;
			}
			if (m == null || b.destroyed) return;
			ParameterInfo[] ps = m.GetParameters();
			if (ps.Length == 1 && (arg == null || !ps[0].ParameterType.IsInstanceOfType(arg))) return;
			try {
				object result = m.Invoke(b, ps.Length == 1 ? new object[] { arg } : null);
				if (result is IEnumerator) StartCoroutine(b, (IEnumerator)result);
			} catch (TargetInvocationException e) {
				Debug.LogException(e.InnerException);
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine) {
			Coroutine c = new Coroutine { owner = owner, routine = routine };
			coroutines.Add(c);
			Step(c);
			return c;
		}

		static bool Ready(Coroutine c) {
			if (c.done) return false;
			if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) { c.done = true; return false; }
			if (c.waiting is WaitForSeconds) return Time.time + 1e-4f >= c.resumeAt;
			if (c.waiting is Coroutine) return ((Coroutine)c.waiting).done;
			return Time.frameCount > c.resumeFrame;
		}

		static void Step(Coroutine c) {
			bool more;
			try { more = c.routine.MoveNext(); } catch (Exception e) { Debug.LogException(e); more = false; }
			if (!more) { c.done = true; return; }
			object y = c.routine.Current;
			if (y is IEnumerator) y = StartCoroutine(c.owner, (IEnumerator)y);
			c.waiting = y;
			c.resumeFrame = Time.frameCount;
			if (y is WaitForSeconds) c.resumeAt = Time.time + ((WaitForSeconds)y).seconds;
		}

		internal static void Register(GameObject go) { objects.Add(go); }

		internal static void MakeAsset(GameObject go) {
			go.asset = true;
			foreach (Transform child in go.transform.children) MakeAsset(child.gameObject);
		}

		internal static void Added(Component c) {
			if (building == 0 && c is MonoBehaviour && !c.gameObject.asset && c.gameObject.activeInHierarchy) Awake((MonoBehaviour)c);
		}
		internal static void Activated(GameObject go) { if (building == 0 && !go.asset && go.activeInHierarchy) Awaken(go); }
		internal static void Deactivated(GameObject go) {
			foreach (Coroutine c in coroutines) if (!c.owner.gameObject.activeInHierarchy) c.done = true;
		}
		static void Awaken(GameObject go) {
			if (go.destroyed || !go.activeInHierarchy) return;
			foreach (MonoBehaviour b in go.Live().OfType<MonoBehaviour>().ToArray()) Awake(b);
			foreach (Transform child in go.transform.children.ToArray()) Awaken(child.gameObject);
		}
		static void Awake(MonoBehaviour b) {
			if (b.awoken) return;
			b.awoken = true;
			Send(b, "Awake", null);
		}

		internal static Type FindType(string name) {
			Type t;
			if (!types.TryGetValue(name, out t)) {
				t = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name)).FirstOrDefault(x => x != null && typeof(Component).IsAssignableFrom(x));
				types[name] = t;
			}
			return t;
		}

		/// <summary>
		/// Unity's Resources.Load gives null for a path with no asset; this stub instead creates an
		/// empty object of the asked type (a GameObject when none is given), names it after the
		/// path and keeps it, so later loads of that path and type return the same one.
		/// </summary>
		internal static Object Load(string path, Type type) {
			Object found;
			if (prefabs.TryGetValue(path, out found) && (type == null || type.IsInstanceOfType(found))) return found;
			string key = path + "|" + (type == null ? "" : type.Name);
			if (!prefabs.TryGetValue(key, out found)) {
				found = type == null || type == typeof(GameObject) || type == typeof(Object) ? new GameObject(path) : (Object)Activator.CreateInstance(type, true);
				found.name = path;
				RegisterPrefab(key, found);
			}
			return found;
		}

		// The player starts: the first scene is loaded (and awoken) before the first frame.
		public static void Launch(string name) {
			LoadLevel(name);
			LoadNow();
		}

		public static void LoadLevel(string name) {
			if (!scenes.ContainsKey(name)) throw new ArgumentException("Level '" + name + "' couldn't be loaded: no scene builder is registered for it");
			pendingLevel = name;
		}

		static void LoadNow() {
			string name = pendingLevel;
			pendingLevel = null;
			foreach (GameObject go in Scene().Where(g => !g.transform.root.gameObject.keep).ToArray()) DestroyNow(go);
			destroys.RemoveAll(d => d.Key.destroyed);
			loadedLevelName = name;
			Build(scenes[name]);
		}

		internal static void ScheduleDestroy(Object obj, float t) { destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + t)); }

		static void DestroyNow(Object obj) {
			if (obj.destroyed) return;
			GameObject go = obj as GameObject;
			if (go == null) {
				obj.destroyed = true;
				Component comp = obj as Component;
				if (comp != null) comp.gameObject.components.Remove(comp);
				return;
			}
			foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
			if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
			go.destroyed = true;
			foreach (Component c in go.components) c.destroyed = true;
			objects.Remove(go);
			foreach (Coroutine c in coroutines) if (c.owner.gameObject == null || c.owner.destroyed) c.done = true;
		}

		// Unity's serializer: a script's public arrays, Lists and strings are empty, never null.
		internal static void Serialize(Component c) {
			if (c.GetType().Assembly == typeof(Host).Assembly) return;
			foreach (FieldInfo f in Fields(c.GetType()).Where(f => f.IsPublic && f.GetValue(c) == null)) {
				if (f.FieldType == typeof(string)) f.SetValue(c, "");
				else if (f.FieldType.IsArray) f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
				else if (f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(c, Activator.CreateInstance(f.FieldType));
			}
		}

		static IEnumerable<FieldInfo> Fields(Type t) {
			for (; t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != null; t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) yield return f;
		}

		// Instantiate: the copy of a game object with its children and components, named "<name>(Clone)";
		// references inside the copied hierarchy point at the copies, as Unity's serializer makes them.
		internal static Object Clone(Object original, Vector3? position) {
			GameObject source = original as GameObject ?? (original is Component ? ((Component)original).gameObject : null);
			if (source == null) {
				Object copy = (Object)Activator.CreateInstance(original.GetType(), true);
				foreach (FieldInfo f in Fields(original.GetType())) f.SetValue(copy, f.GetValue(original));
				copy.name = original.name + "(Clone)";
				return copy;
			}
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject clone = Copy(source, map);
			clone.name = source.name + "(Clone)";
			clone.transform.localPosition = position ?? source.transform.position;
			foreach (KeyValuePair<Object, Object> pair in map.Where(p => p.Key is Component && !(p.Key is Transform)).ToArray())
				foreach (FieldInfo f in Fields(pair.Key.GetType()))
					if (Serialized(f, pair.Key)) f.SetValue(pair.Value, Remap(f.GetValue(pair.Key), map));
			foreach (KeyValuePair<Object, Object> pair in map) if (pair.Key is Behaviour) ((Behaviour)pair.Value).enabledFlag = ((Behaviour)pair.Key).enabledFlag;
			if (building == 0) Awaken(clone);
			return map[original];
		}

		static GameObject Copy(GameObject source, Dictionary<Object, Object> map) {
			GameObject go = new GameObject(source.name);
			go.tag = source.tag; go.activeSelfFlag = source.activeSelfFlag;
			go.transform.localPosition = source.transform.localPosition;
			go.transform.localScale = source.transform.localScale;
			go.transform.eulerAngles = source.transform.eulerAngles;
			map[source] = go;
			map[source.transform] = go.transform;
			foreach (Component c in source.Live().Where(c => !(c is Transform))) map[c] = go.Attach((Component)Activator.CreateInstance(c.GetType(), true));
			foreach (Transform child in source.transform.children) {
				GameObject copy = Copy(child.gameObject, map);
				copy.transform.parent = go.transform;
				copy.transform.localPosition = child.localPosition;
			}
			return go;
		}

		/// <summary>
		/// Unity also copies private fields marked SerializeField and fields of Serializable
		/// classes; for game scripts this stub copies only public fields of the types below, yet
		/// for components declared here it copies every field that is not readonly, private ones
		/// too.
		/// </summary>
		static bool Serialized(FieldInfo f, object owner) {
			if (f.IsInitOnly) return false;
			if (owner.GetType().Assembly == typeof(Host).Assembly) return true;
			return f.IsPublic && Serializable(f.FieldType);
		}
		static bool Serializable(Type t) {
			if (t.IsArray) return Serializable(t.GetElementType());
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Serializable(t.GetGenericArguments()[0]);
			return t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || (t.IsValueType && t.Namespace == "UnityEngine");
		}
		static object Remap(object value, Dictionary<Object, Object> map) {
			Object o = value as Object;
			if (!ReferenceEquals(o, null)) { Object m; return map.TryGetValue(o, out m) ? m : o; }
			Array array = value as Array;
			if (array != null) {
				Array copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
				for (int i = 0; i < array.Length; i++) copy.SetValue(Remap(array.GetValue(i), map), i);
				return copy;
			}
			IList list = value as IList;
			if (list != null) {
				IList copy = (IList)Activator.CreateInstance(value.GetType());
				foreach (object item in list) copy.Add(Remap(item, map));
				return copy;
			}
			IDictionary dict = value as IDictionary;
			if (dict != null) {
				IDictionary copy = (IDictionary)Activator.CreateInstance(value.GetType());
				foreach (DictionaryEntry e in dict) copy[e.Key] = e.Value;
				return copy;
			}
			return value;
		}
	}
}
