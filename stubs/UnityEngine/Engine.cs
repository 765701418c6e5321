// Stands in for the Unity engine, which can't be had here: its player loop, scenes, game objects,
// components and coroutines, with only what the game's scripts call and the little the host needs to
// drive them. It is no part of the game.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// The player loop and what the host drives it with; Unity has no such class.
	/// </summary>
	public static class Engine
	{
		internal static readonly List<string> scenes = new List<string>();
		static readonly List<Action> builders = new List<Action>();
		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> doomed = new List<Object>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		internal static bool building;
		static int frameCount;
		public static bool quit;
		/// <summary>A tap for this frame, in GUI pixels from the top left.</summary>
		public static Vector2? tap;
		/// <summary>Text typed into the text field this frame.</summary>
		public static string typed;

		/// <summary>Registers a scene in build order; build makes its objects.</summary>
		public static void AddScene(string name, Action build)
		{
			scenes.Add(name);
			builders.Add(build);
		}

		public static void Log(string line)
		{
			Console.WriteLine(line);
		}

		/// <summary>The active objects of the scene, prefab assets left out.</summary>
		internal static List<GameObject> Live()
		{
			return objects.Where(g => g.activeInHierarchy && !g.Root.asset).ToList();
		}

		static List<MonoBehaviour> Behaviours()
		{
			return Live().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
		}

		static void Each(string message)
		{
			foreach (MonoBehaviour b in Behaviours())
			{
				if (b.started && b.Alive)
				{
					Call(b, message);
				}
			}
		}

		/// <summary>One frame of 0.02 s: Start, FixedUpdate, Update, coroutines, OnGUI, then the end of the frame.</summary>
		public static void Frame()
		{
			frameCount++;
			Time.time += Time.deltaTime;
			Time.realtimeSinceStartup += 0.02f;
			foreach (MonoBehaviour b in Behaviours())
			{
				if (b.awoken && !b.started && b.Alive)
				{
					b.started = true;
					Call(b, "Start");
				}
			}
			if (Time.timeScale > 0)
			{
				Each("FixedUpdate");
			}
			Each("Update");
			foreach (Routine r in routines.ToList())
			{
				if (!r.owner.Alive)
				{
					routines.Remove(r);
				}
				else if (frameCount >= r.frame && Time.time >= r.time)
				{
					Step(r);
				}
			}
			GUI.drawn.Clear();
			foreach (MonoBehaviour b in Behaviours())
			{
				if (b.started && b.Alive)
				{
					GUI.color = new Color(1f, 1f, 1f, 1f);
					GUI.skin = null;
					Call(b, "OnGUI");
				}
			}
			tap = null;
			typed = null;
			Input.touches = new Touch[0];
			Input.down.Clear();
			Input.up.Clear();
			EndOfFrame();
		}

		/// <summary>Destroys what was doomed this frame, then loads the level asked for, if any.</summary>
		public static void EndOfFrame()
		{
			foreach (Object o in doomed.ToList())
			{
				Kill(o);
			}
			doomed.Clear();
			int level = Application.pending;
			if (level < 0)
			{
				return;
			}
			Application.pending = -1;
			foreach (GameObject g in objects.ToList())
			{
				if (!g.Root.dontDestroy)
				{
					g.destroyed = true;
					objects.Remove(g);
				}
			}
			Application.loadedLevel = level;
			Log("scene loaded: " + scenes[level]);
			building = true;
			builders[level]();
			building = false;
			foreach (GameObject g in objects.ToList())
			{
				Wake(g);
			}
		}

		static void Kill(Object o)
		{
			Component c = o as Component;
			GameObject g = o as GameObject;
			if (c != null)
			{
				c.gameObject.components.Remove(c);
				c.destroyed = true;
			}
			else if (g != null && !g.destroyed)
			{
				Log("destroyed: " + g.name);
				foreach (GameObject x in Within(g))
				{
					x.destroyed = true;
					objects.Remove(x);
				}
				g.transform.parent = null;
			}
		}

		internal static List<GameObject> Within(GameObject g)
		{
			return objects.Where(x => x.IsIn(g)).ToList();
		}

		/// <summary>Awake for the components of an active object that have not had it.</summary>
		internal static void Wake(GameObject g)
		{
			if (!g.activeInHierarchy || g.Root.asset)
			{
				return;
			}
			foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList())
			{
				if (!b.awoken)
				{
					b.awoken = true;
					Call(b, "Awake");
				}
			}
		}

		/// <summary>The host says that two objects met: both get the trigger or the collision message.</summary>
		public static void Meet(GameObject a, GameObject b)
		{
			Collider2D ca = a.collider2D;
			Collider2D cb = b.collider2D;
			if (ca == null || cb == null)
			{
				return;
			}
			if (cb.isTrigger)
			{
				Send(b, "OnTriggerEnter2D", ca);
				Send(a, "OnTriggerEnter2D", cb);
			}
			else
			{
				Send(b, "OnCollisionEnter2D", new Collision2D { collider = ca });
				Send(a, "OnCollisionEnter2D", new Collision2D { collider = cb });
			}
		}

		internal static bool Send(GameObject g, string message, object value)
		{
			bool heard = false;
			foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList())
			{
				heard |= Call(b, message, value);
			}
			return heard;
		}

		/// <summary>Calls a script's message by name; one that returns IEnumerator runs as a coroutine.</summary>
		static bool Call(MonoBehaviour b, string message, object value = null)
		{
			Type type = b.GetType();
			MethodInfo m;
			if (!methods.TryGetValue((type, message), out m))
			{
				methods[(type, message)] = m = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			}
			if (m == null)
			{
				return false;
			}
			try
			{
				IEnumerator routine = m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { value }) as IEnumerator;
				if (routine != null)
				{
					b.StartCoroutine(routine);
				}
			}
			catch (TargetInvocationException e)
			{
				Report(e.InnerException, type.Name + "." + message);
			}
			return true;
		}

		static void Report(Exception e, string where)
		{
			Log("exception: " + e.GetType().Name + ": " + e.Message + " (" + where + ")");
		}

		internal static void Start(MonoBehaviour owner, IEnumerator body)
		{
			Routine r = new Routine { owner = owner, body = body };
			routines.Add(r);
			Step(r);
		}

		/// <summary>Runs a coroutine to its next yield: null waits a frame, WaitForSeconds scaled time.</summary>
		static void Step(Routine r)
		{
			bool more;
			try
			{
				more = r.body.MoveNext();
			}
			catch (Exception e)
			{
				Report(e, r.owner.GetType().Name + " coroutine");
				more = false;
			}
			if (!more)
			{
				routines.Remove(r);
				return;
			}
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.frame = wait == null ? frameCount + 1 : 0;
			r.time = wait == null ? 0f : Time.time + wait.seconds;
		}

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public int frame;
			public float time;
		}
	}

	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		/// <summary>False for null and for a destroyed object, as in Unity.</summary>
		public static implicit operator bool(Object o)
		{
			return !ReferenceEquals(o, null) && !o.destroyed;
		}

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			Engine.doomed.Add(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			Component c = target as Component;
			(c != null ? c.gameObject : (GameObject)target).Root.dontDestroy = true;
		}

		/// <summary>Copies a prefab object with its components and children into the scene.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject g = ((GameObject)original).Clone(null);
			g.name += "(Clone)";
			g.transform.position = position;
			Engine.Log("created: " + g.name);
			foreach (GameObject x in Engine.Within(g))
			{
				Engine.Wake(x);
			}
			return g;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";

		public int layer;

		/// <summary>Host: a prefab asset, kept out of the scene; Instantiate copies it into the scene.</summary>
		public bool asset;

		internal bool activeSelf = true;

		internal bool dontDestroy;

		internal readonly List<Component> components = new List<Component>();

		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Engine.objects.Add(this);
		}

		public GameObject gameObject => this;

		public bool activeInHierarchy => !destroyed && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		internal GameObject Root => transform.parent == null ? this : transform.parent.gameObject.Root;

		internal bool IsIn(GameObject g)
		{
			return this == g || transform.parent != null && transform.parent.gameObject.IsIn(g);
		}

		public Collider2D collider2D => GetComponent<Collider2D>();

		public Renderer renderer => GetComponent<Renderer>();

		public GUITexture guiTexture => GetComponent<GUITexture>();

		public static GameObject Find(string name)
		{
			return Engine.Live().Find(g => g.name == name);
		}

		public static GameObject FindWithTag(string tag)
		{
			return Engine.Live().Find(g => g.tag == tag);
		}

		public void SetActive(bool value)
		{
			if (activeSelf == value)
			{
				return;
			}
			activeSelf = value;
			if (!Engine.building)
			{
				Engine.Log((value ? "on: " : "off: ") + name);
				foreach (GameObject x in Engine.Within(this))
				{
					Engine.Wake(x);
				}
			}
		}

		public bool CompareTag(string tag)
		{
			return this.tag == tag;
		}

		public Component GetComponent(string type)
		{
			return components.Find(c => c.GetType().Name == type);
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(string className)
		{
			return AddComponent(AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(className)).First(t => t != null));
		}

		/// <summary>Public fields of serializable classes start filled, as Unity's serializer makes them.</summary>
		Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			foreach (FieldInfo f in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				Type t = f.FieldType;
				if (t.IsClass && t.IsDefined(typeof(SerializableAttribute), false) && !typeof(Object).IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null && f.GetValue(c) == null)
				{
					f.SetValue(c, Activator.CreateInstance(t));
				}
			}
			components.Add(c);
			if (!Engine.building)
			{
				Engine.Wake(this);
			}
			return c;
		}

		public void SendMessage(string methodName, object value)
		{
			if (!Engine.Send(this, methodName, value))
			{
				Engine.Log("error: SendMessage " + methodName + " has no receiver");
			}
		}

		internal GameObject Clone(Transform parent)
		{
			GameObject g = new GameObject(name) { tag = tag, layer = layer, activeSelf = activeSelf };
			g.transform.parent = parent;
			g.transform.position = transform.position;
			foreach (Component c in components.Skip(1))
			{
				g.components.Add(c.Copy(g));
			}
			foreach (Transform child in transform.children.ToList())
			{
				child.gameObject.Clone(g.transform);
			}
			return g;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public Transform transform => gameObject.transform;

		public AudioSource audio => gameObject.GetComponent<AudioSource>();

		public Rigidbody2D rigidbody2D => gameObject.GetComponent<Rigidbody2D>();

		public Collider2D collider2D => gameObject.collider2D;

		public Component GetComponent(string type)
		{
			return gameObject.GetComponent(type);
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		public void SendMessage(string methodName, object value)
		{
			gameObject.SendMessage(methodName, value);
		}

		internal Component Copy(GameObject owner)
		{
			Component c = (Component)MemberwiseClone();
			c.gameObject = owner;
			MonoBehaviour b = c as MonoBehaviour;
			if (b != null)
			{
				b.awoken = false;
				b.started = false;
			}
			return c;
		}
	}

	/// <summary>Position only: the scripts use no rotation or scale.</summary>
	public class Transform : Component
	{
		Vector3 local;

		Transform up;

		internal readonly List<Transform> children = new List<Transform>();

		/// <summary>Setting it keeps the world position.</summary>
		public Transform parent
		{
			get => up;
			set
			{
				Vector3 world = position;
				up?.children.Remove(this);
				up = value;
				up?.children.Add(this);
				position = world;
			}
		}

		public Vector3 position
		{
			get => up == null ? local : up.position + local;
			set => local = up == null ? value : value - up.position;
		}

		public Transform Find(string name)
		{
			return children.Find(c => c.name == name);
		}

		public Transform FindChild(string name)
		{
			return Find(name);
		}

		public void Translate(Vector3 translation)
		{
			position = position + translation;
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken;

		internal bool started;

		internal bool Alive => !destroyed && gameObject.activeInHierarchy;

		/// <summary>Runs to the first yield at once; ends with its object.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Start(this, routine);
		}

		public static void print(object message)
		{
			Engine.Log(message + "");
		}
	}
}
