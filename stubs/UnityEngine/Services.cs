// Stand-in for the Unity engine's services (Time, Input, Screen, Application, PlayerPrefs,
// AudioListener, GUI, Physics, Debug, Gizmos): only the members the scripts call, each set or read by
// the engine's loop in Engine.cs as the host drives it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public enum KeyCode { Return, Escape, Space, A, D, W, UpArrow, LeftArrow, RightArrow, Alpha1, Alpha2, Alpha3, Alpha4 }

	public static class Input
	{
		static readonly string[] names = { "return", "escape", "space", "a", "d", "w", "up", "left", "right", "1", "2", "3", "4" };
		internal static readonly HashSet<string> held = new HashSet<string>(), down = new HashSet<string>(), up = new HashSet<string>();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		/// <summary>
		/// A name outside the key list gives false here, unlike Unity, which throws for an unknown
		/// key name.
		/// </summary>
		public static bool GetKeyDown(string name) { return down.Contains(name); }
		public static bool GetKey(string name) { return held.Contains(name); }
		public static bool GetKeyUp(string name) { return up.Contains(name); }
		public static bool GetKeyDown(KeyCode key) { return GetKeyDown(names[(int)key]); }
		public static bool GetKey(KeyCode key) { return GetKey(names[(int)key]); }
		public static bool GetKeyUp(KeyCode key) { return GetKeyUp(names[(int)key]); }

		/// <summary>
		/// An axis that was never set reads 0, unlike Unity, which throws for an axis that is not
		/// set up.
		/// </summary>
		public static float GetAxis(string name)
		{
			float value;
			return axes.TryGetValue(name, out value) ? value : 0;
		}
	}

	public static class Screen
	{
		public static int width = 1920, height = 1080;
		public static bool showCursor = true;
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		internal static int? requested;
		internal static bool quit;

		/// <summary>The host swaps the scene in after the frame.</summary>
		public static void LoadLevel(int index) { requested = index; }

		public static void Quit() { quit = true; }
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, string> values = new Dictionary<string, string>();

		public static string GetString(string key)
		{
			string value;
			return values.TryGetValue(key, out value) ? value : "";
		}

		/// <summary>
		/// Values live only in memory, unlike Unity, which also saves them to disk.
		/// </summary>
		public static void SetString(string key, string value) { values[key] = value; }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class GUIStyleState
	{
		public Texture2D background;
	}

	public class GUIStyle
	{
		public string name = "";
		public Font font;
		public GUIStyleState normal = new GUIStyleState(), hover = new GUIStyleState(), active = new GUIStyleState(), focused = new GUIStyleState();
		public GUIStyleState onNormal = new GUIStyleState(), onHover = new GUIStyleState(), onActive = new GUIStyleState(), onFocused = new GUIStyleState();
	}

	public class GUISkin
	{
		public GUIStyle box = new GUIStyle { name = "box" }, button = new GUIStyle { name = "button" };
	}

	/// <summary>Immediate GUI: each call is kept as drawn this frame, and a button under this frame's click answers true once.</summary>
	public static class GUI
	{
		public class Drawn
		{
			public string kind, text;
			public Rect rect;
			public GUIStyle style;
		}

		public static GUISkin skin = new GUISkin();
		internal static readonly List<Drawn> drawn = new List<Drawn>();
		internal static Vector2? click;

		static void Draw(string kind, Rect rect, string text, GUIStyle style)
		{
			drawn.Add(new Drawn { kind = kind, rect = rect, text = text, style = style });
		}

		public static void Box(Rect rect, string text) { Box(rect, text, skin.box); }
		public static void Box(Rect rect, string text, GUIStyle style) { Draw("box", rect, text, style); }
		public static void Label(Rect rect, string text) { Draw("label", rect, text, null); }
		public static bool Button(Rect rect, string text) { return Button(rect, text, skin.button); }

		public static bool Button(Rect rect, string text, GUIStyle style)
		{
			Draw("button", rect, text, style);
			if (click == null || !rect.Contains(click.Value)) return false;
			click = null;
			return true;
		}
	}

	public static class Physics
	{
		static IEnumerable<Collider> Colliders()
		{
			return Engine.Objects.SelectMany(o => o.components.OfType<Collider>()).Where(c => c.enabled);
		}

		/// <summary>Hits a collider's box (its object's position and scale) within the distance; a ray that starts inside a box does not hit it.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, float distance)
		{
			// Each collider counts as an unrotated box sized by its object's scale, whatever its
			// shape, unlike Unity, which uses the collider's own shape and rotation.
			Vector3 d = Vector3.Normalize(direction);
			foreach (Collider c in Colliders())
			{
				Vector3 p = c.transform.position, h = c.transform.localScale / 2;
				float near = float.NegativeInfinity, far = float.PositiveInfinity;
				float[] o = { origin.x - p.x, origin.y - p.y, origin.z - p.z }, dir = { d.x, d.y, d.z }, half = { Math.Abs(h.x), Math.Abs(h.y), Math.Abs(h.z) };
				for (int i = 0; i < 3; i++)
				{
					if (dir[i] == 0)
					{
						if (Math.Abs(o[i]) > half[i]) far = float.NegativeInfinity;
						continue;
					}
					float t1 = (-half[i] - o[i]) / dir[i], t2 = (half[i] - o[i]) / dir[i];
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (near > 0 && near <= far && near <= distance) return true;
			}
			return false;
		}

		/// <summary>The colliders on the mask's layers whose box reaches into the sphere.</summary>
		public static Collider[] OverlapSphere(Vector3 centre, float radius, int layerMask)
		{
			return Colliders().Where(c => (layerMask & (1 << c.gameObject.layer)) != 0 && Distance(c, centre) <= radius).ToArray();
		}

		static float Distance(Collider c, Vector3 point)
		{
			Vector3 p = c.transform.position, h = c.transform.localScale / 2;
			float dx = Math.Max(Math.Abs(point.x - p.x) - Math.Abs(h.x), 0), dy = Math.Max(Math.Abs(point.y - p.y) - Math.Abs(h.y), 0), dz = Math.Max(Math.Abs(point.z - p.z) - Math.Abs(h.z), 0);
			return (float)Math.Sqrt(dx * dx + dy * dy + dz * dz);
		}
	}

	public static class Debug
	{
		public static readonly List<string> logged = new List<string>();

		public static void Log(object message) { logged.Add(Convert.ToString(message)); }
	}

	public static class Gizmos
	{
		public static Color color;

		/// <summary>
		/// Draws nothing, unlike Unity, which draws the sphere in the Scene view.
		/// </summary>
		public static void DrawWireSphere(Vector3 centre, float radius) { }
	}
}
