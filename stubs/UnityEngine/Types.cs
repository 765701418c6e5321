// Stands in for the Unity engine, which can't be had here: its values, components and services, with
// only the members the game's scripts call. What a player would see or hear is printed, a line each.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;

		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3(Vector2 v)
		{
			return new Vector3(v.x, v.y, 0f);
		}

		public static implicit operator Vector2(Vector3 v)
		{
			return new Vector2(v.x, v.y);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1})", x, y);
		}
	}

	public struct Vector3
	{
		public float x;

		public float y;

		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	public struct Quaternion
	{
		public static Quaternion identity => default(Quaternion);
	}

	public struct Color
	{
		public float r;

		public float g;

		public float b;

		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public struct Rect
	{
		public float x;

		public float y;

		public float width;

		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public struct Resolution
	{
		public int width;

		public int height;
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended
	}

	public struct Touch
	{
		public TouchPhase phase;

		/// <summary>Pixels from the bottom left.</summary>
		public Vector2 position;
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;

		public static implicit operator bool(RaycastHit2D hit)
		{
			return hit.collider != null;
		}
	}

	public class Collision2D
	{
		public Collider2D collider;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class AudioClip : Object
	{
		public float length;
	}

	/// <summary>A blank placeholder: the art is not here.</summary>
	public class Texture2D : Object
	{
		/// <summary>
		/// The width and height are ignored, and the object holds no pixels, unlike Unity, which
		/// allocates a texture of that size.
		/// </summary>
		public Texture2D(int width, int height)
		{
		}
	}

	public class GUISkin : Object
	{
	}

	[Serializable]
	public class GUIStyle
	{
		public string name = string.Empty;

		public int fontSize;
	}

	public class Animator : Component
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value)
		{
			bool was;
			bools.TryGetValue(name, out was);
			bools[name] = value;
			if (was != value)
			{
				Engine.Log("animator " + this.name + ": " + name + " = " + value);
			}
		}

		public void SetTrigger(string name)
		{
			Engine.Log("animator " + this.name + ": trigger " + name);
		}
	}

	public class AudioSource : Component
	{
		public AudioClip clip;

		float until;

		/// <summary>True for the clip's length after Play.</summary>
		public bool isPlaying => Time.realtimeSinceStartup < until;

		public void Play()
		{
			until = Time.realtimeSinceStartup + (clip != null ? clip.length : 0f);
			Heard(clip);
		}

		public void PlayOneShot(AudioClip clip)
		{
			Heard(clip);
		}

		static void Heard(AudioClip clip)
		{
			if (clip != null && !AudioListener.pause)
			{
				Engine.Log("sound: " + clip.name);
			}
		}
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public class Rigidbody2D : Component
	{
		/// <summary>
		/// The stub only logs the force, while Unity applies it to the body's motion.
		/// </summary>
		public void AddForce(Vector2 force)
		{
			Engine.Log("force: " + name + " " + force);
		}
	}

	public class Collider2D : Component
	{
		public bool isTrigger;
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1f, 1f);

		/// <summary>Whether the line from a to b crosses the box, centred on the object.</summary>
		internal bool Crosses(Vector2 a, Vector2 b)
		{
			Vector3 centre = transform.position;
			float enter = 0f;
			float leave = 1f;
			return Slab(a.x, b.x - a.x, centre.x, size.x) && Slab(a.y, b.y - a.y, centre.y, size.y);

			bool Slab(float from, float step, float middle, float extent)
			{
				float low = middle - extent / 2f - from;
				float high = middle + extent / 2f - from;
				if (step == 0f)
				{
					return low <= 0f && high >= 0f;
				}
				enter = Math.Max(enter, Math.Min(low / step, high / step));
				leave = Math.Min(leave, Math.Max(low / step, high / step));
				return enter <= leave;
			}
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class Camera : Component
	{
	}

	public class GUIText : Component
	{
	}

	public class GUITexture : Component
	{
		/// <summary>Pixels from the bottom left.</summary>
		public Rect pixelInset;

		public bool HitTest(Vector2 screenPosition)
		{
			// Only pixelInset decides the hit here, whereas Unity also offsets the inset by the
			// object's transform position in the viewport.
			return pixelInset.Contains(screenPosition);
		}
	}

	public static class Physics2D
	{
		/// <summary>
		/// Only BoxCollider2D objects are tested, and the first live object in creation order that
		/// crosses the line wins. Unity returns the hit nearest the start and fills in its point
		/// and distance.
		/// </summary>
		public static RaycastHit2D Linecast(Vector2 start, Vector2 end, int layerMask)
		{
			foreach (GameObject g in Engine.Live())
			{
				BoxCollider2D box = g.GetComponent<BoxCollider2D>();
				if ((layerMask & 1 << g.layer) != 0 && box != null && box.Crosses(start, end))
				{
					return new RaycastHit2D { collider = box };
				}
			}
			return default(RaycastHit2D);
		}
	}

	public struct LayerMask
	{
		/// <summary>The layer names, as the project's tag manager holds them.</summary>
		public static readonly string[] names = new string[32];

		public static int NameToLayer(string layerName)
		{
			return Array.IndexOf(names, layerName);
		}
	}

	public static class Time
	{
		public static float timeScale = 1f;

		/// <summary>A fixed frame of 0.02 s, scaled.</summary>
		public static float deltaTime => 0.02f * timeScale;

		public static float time { get; internal set; }

		public static float realtimeSinceStartup { get; internal set; }
	}

	public static class Screen
	{
		/// <summary>
		/// The screen is fixed at 1024×768, while Unity reports the real window or display size.
		/// </summary>
		public static int width => 1024;

		public static int height => 768;

		public static Resolution currentResolution => new Resolution { width = width, height = height };
	}

	/// <summary>Fed by the host for one frame.</summary>
	public static class Input
	{
		public static Touch[] touches = new Touch[0];

		public static readonly HashSet<string> down = new HashSet<string>();

		public static readonly HashSet<string> up = new HashSet<string>();

		public static bool GetButtonDown(string buttonName)
		{
			return down.Contains(buttonName);
		}

		public static bool GetButtonUp(string buttonName)
		{
			return up.Contains(buttonName);
		}

		public static bool GetKeyDown(string name)
		{
			return down.Contains(name);
		}

		public static float GetAxis(string axisName)
		{
			// This always returns 0, whereas Unity returns the axis value from input.
			return 0f;
		}
	}

	public static class Application
	{
		internal static int pending = -1;

		public static int loadedLevel { get; internal set; }

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(string name)
		{
			Load(Engine.scenes.IndexOf(name), name);
		}

		public static void LoadLevel(int index)
		{
			Load(index, index.ToString());
		}

		static void Load(int index, string level)
		{
			if (index < 0 || index >= Engine.scenes.Count)
			{
				Engine.Log("error: level " + level + " is not in the build");
			}
			else
			{
				pending = index;
			}
		}

		public static void Quit()
		{
			Engine.Log("quit");
			Engine.quit = true;
		}
	}

	/// <summary>Kept in a plain file of key=value lines, at PLAYERPREFS or ./PlayerPrefs.txt.</summary>
	public static class PlayerPrefs
	{
		static readonly string path = Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "PlayerPrefs.txt";

		static Dictionary<string, string> values;

		static Dictionary<string, string> Values => values ?? (values = File.Exists(path) ? File.ReadAllLines(path).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>());

		public static int GetInt(string key)
		{
			string v;
			return Values.TryGetValue(key, out v) ? int.Parse(v) : 0;
		}

		public static string GetString(string key)
		{
			string v;
			return Values.TryGetValue(key, out v) ? v : string.Empty;
		}

		public static void SetInt(string key, int value)
		{
			Values[key] = value.ToString();
		}

		public static void SetString(string key, string value)
		{
			Values[key] = value;
		}

		public static void Save()
		{
			File.WriteAllLines(path, Values.Select(p => p.Key + "=" + p.Value));
		}
	}

	public static class Mathf
	{
		public static float Ceil(float f)
		{
			return (float)Math.Ceiling(f);
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		/// <summary>From min up to but not including max.</summary>
		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	/// <summary>Records what is drawn this frame; a tap goes to the first button drawn that holds it.</summary>
	public static class GUI
	{
		public struct Drawn
		{
			public string kind;

			public string text;

			public string style;

			public Rect rect;

			public float alpha;
		}

		public static readonly List<Drawn> drawn = new List<Drawn>();

		public static Color color = new Color(1f, 1f, 1f, 1f);

		public static GUISkin skin;

		static void Draw(string kind, Rect position, string text, GUIStyle style)
		{
			drawn.Add(new Drawn { kind = kind, rect = position, text = text, style = style != null ? style.name : string.Empty, alpha = color.a });
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Draw("button", position, text, style);
			if (Engine.tap.HasValue && position.Contains(Engine.tap.Value))
			{
				Engine.tap = null;
				return true;
			}
			return false;
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Draw("label", position, text, style);
		}

		public static string TextField(Rect position, string text, GUIStyle style)
		{
			text = Engine.typed ?? text;
			Engine.typed = null;
			Draw("field", position, text, style);
			return text;
		}

		public static void DrawTexture(Rect position, Texture2D image)
		{
			Draw("texture", position, image != null ? image.name : string.Empty, null);
		}
	}

	/// <summary>A plain blocking GET: done when made.</summary>
	public class WWW
	{
		static readonly HttpClient client = new HttpClient();

		public readonly string text = string.Empty;

		public readonly string error;

		public WWW(string url)
		{
			try
			{
				text = client.GetStringAsync(url).Result;
			}
			catch (AggregateException e)
			{
				error = e.InnerException.Message;
			}
		}

		public static string EscapeURL(string s)
		{
			return Uri.EscapeDataString(s);
		}
	}
}
