// The example host: it plays Unity's part. It builds the scene of a build index with the project's
// scripts on named objects and their references set, runs frames through the stand-in engine's loop,
// and turns the commands read from standard input into keys, clicks, contacts and printouts.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

public partial class Host
{
	/// <summary>
	/// The invariant culture makes numbers parse and print with a dot on any machine, so "0.5"
	/// reads the same everywhere.
	/// </summary>
	static readonly CultureInfo C = CultureInfo.InvariantCulture;

	/// <summary>
	/// Engine.Load builds the scene by calling Engine.Loader, so Build has to be in place before
	/// the first load.
	/// </summary>
	public Host(int scene)
	{
		Engine.Loader = Build;
		Engine.Load(scene);
	}

	public bool Quit { get { return Engine.Quit; } }

	/// <summary>Runs one command line and returns what it prints.</summary>
	public string Run(string line)
	{
		// A null separator array splits on any whitespace, and empty entries are dropped, so "run
		// 1" gives two words.
		string[] a = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (a.Length == 0 || a[0].StartsWith("#")) return "";
		// A missing argument, a bad number, or an unknown object, script or scene comes back as
		// error text, and the host goes on reading.
		try
		{
			switch (a[0])
			{
				case "load": Engine.Load(Scene(a[1])); return "";
				case "add": return Add(a[1], a[2], a.Length > 3 ? a[3] : null);
				case "key": Engine.Press(a[1]); return "";
				case "hold": Engine.Hold(a[1]); return "";
				case "release": Engine.Release(a[1]); return "";
				case "axis": Engine.Axis(a[1], Num(a[2])); return "";
				case "click": Engine.Click(Num(a[1]), Num(a[2])); return "";
				case "enter": Engine.Trigger(Touching(a[1]), Touching(a[2]), true); return "";
				case "leave": Engine.Trigger(Touching(a[1]), Touching(a[2]), false); return "";
				case "hit": Engine.Collide(Find(a[1]), Find(a[2])); return "";
				case "pos": Find(a[1]).transform.position = new Vector3(Num(a[2]), Num(a[3]), Num(a[4])); return "";
				case "run":
					// Seconds become frames at Engine.Step each. At the 0.02 step, "run 1" rounds
					// 1 / 0.02 to 50 frames. The loop stops early once the game quits.
					for (int n = (int)Math.Round(Num(a[1]) / Engine.Step), i = 0; i < n && !Engine.Quit; i++) Engine.Frame();
					return "";
				case "print": return Print(Find(a[1]));
				case "gui": return string.Join("\n", Engine.Drawn.Select(Describe));
				case "state": return State();
				// Each object gets one line: its name, its tag in brackets, then the type names of
				// its scripts.
				case "list": return string.Join("\n", Engine.Objects.Select(o => o.name + " [" + o.tag + "] " + string.Join(" ", o.GetComponents<MonoBehaviour>().Select(b => b.GetType().Name))));
				default: return "error: unknown command " + a[0];
			}
		}
		catch (IndexOutOfRangeException) { return "error: " + a[0] + " needs more arguments"; }
		catch (FormatException) { return "error: not a number in: " + line; }
		catch (ArgumentException e) { return "error: " + e.Message; }
	}

	static float Num(string s) { return float.Parse(s, C); }

	/// <summary>A build index the host has a scene for.</summary>
	public static int Scene(string s)
	{
		// Text that is not a number throws FormatException. Only scenes 0 to 10 are accepted.
		int n = int.Parse(s, C);
		if (n < 0 || n > 10) throw new ArgumentException("no scene " + s);
		return n;
	}

	static GameObject Find(string name)
	{
		// When two objects share a name, the first one in the scene wins.
		GameObject go = Engine.Objects.FirstOrDefault(o => o.name == name);
		if (go == null) throw new ArgumentException("no object " + name);
		return go;
	}

	static GameObject Touching(string name)
	{
		GameObject go = Find(name);
		// Trigger hands each side the other's collider, so both objects need one.
		if (go.collider == null) throw new ArgumentException(name + " has no collider");
		return go;
	}

	string Add(string name, string tag, string script)
	{
		Type type = null;
		if (script != null)
		{
			// The name must be a full type name in the assembly that holds Player, and the type
			// must derive from MonoBehaviour.
			type = typeof(Player).Assembly.GetType(script);
			if (type == null || !typeof(MonoBehaviour).IsAssignableFrom(type)) throw new ArgumentException("no script " + script);
		}
		// A tag of "-" means no tag. With no component types given, Body adds its default set.
		GameObject go = Body(name, tag == "-" ? null : tag);
		// The controller goes on the same object, before the script is added.
		if (type != null && type.GetFields().Any(f => f.FieldType == typeof(CharacterController))) go.AddComponent<CharacterController>(); // the controller its Start looks up
		if (type != null) go.AddComponent(type);
		// Fill walks the whole scene again. Empty references on the new script get placeholders,
		// and fields that are already set keep their values.
		Fill();
		return "";
	}

	/// <summary>
	/// Anything that rounds to zero at three places prints as "0", so -0.0001 never shows as "-0".
	/// Other values keep up to three decimals: 1.23456 gives "1.235".
	/// </summary>
	static string F(float f) { return (Math.Round(f, 3) == 0 ? 0 : f).ToString("0.###", C); }
	static string V(Vector3 v) { return "(" + F(v.x) + ", " + F(v.y) + ", " + F(v.z) + ")"; }
	static string On(bool b) { return b ? "on" : "off"; }

	static string Print(GameObject go)
	{
		StringBuilder s = new StringBuilder(go.name);
		s.Append(" position ").Append(V(go.transform.position)).Append(" scale ").Append(V(go.transform.localScale));
		s.Append(" forward ").Append(V(go.transform.forward));
		// AudioSource and Animation are left out here because they are reported on their own
		// further down.
		foreach (Behaviour b in go.GetComponents<Behaviour>().Where(b => !(b is AudioSource) && !(b is Animation)))
			s.Append(' ').Append(b.GetType().Name).Append(' ').Append(On(b.enabled));
		Renderer renderer = go.GetComponent<Renderer>();
		if (renderer != null)
		{
			s.Append(" renderer ").Append(On(renderer.enabled));
			Vector2 offset = renderer.material.mainTextureOffset;
			if (offset.x != 0 || offset.y != 0) s.Append(" offset ").Append(offset);
			Texture texture;
			if (renderer.material.textures.TryGetValue("_MainTex", out texture)) s.Append(" texture ").Append(texture == null ? "-" : texture.name);
		}
		if (go.animation != null) s.Append(" animation ").Append(go.animation.playing ?? "-");
		AudioSource audio = go.GetComponent<AudioSource>();
		if (audio != null)
		{
			s.Append(" sounds [").Append(string.Join(", ", audio.played.Select(c => c == null ? "null" : c.name))).Append(']');
			// Clearing the list means each print shows only the clips played since that object was
			// last printed.
			audio.played.Clear();
		}
		Rigidbody rb = go.rigidbody;
		if (rb != null) s.Append(" velocity ").Append(V(rb.velocity)).Append(" gravity ").Append(On(rb.useGravity)).Append(" kinematic ").Append(On(rb.isKinematic));
		if (go.collider != null) s.Append(" trigger ").Append(On(go.collider.isTrigger));
		return s.ToString();
	}

	static string Describe(GUI.Drawn d)
	{
		// A "-" stands for a missing style or a missing background.
		string look = d.style == null ? "-" : d.style.name + " " + (d.style.normal.background == null ? "-" : d.style.normal.background.name);
		// Newlines in the text are escaped, so each drawn item stays on one output line.
		return d.kind + " " + d.rect + " \"" + d.text.Replace("\n", "\\n") + "\" " + look;
	}

	static string State()
	{
		return "scene " + Application.loadedLevel + " timeScale " + F(Time.timeScale) + " volume " + F(AudioListener.volume)
			+ " cursor " + On(Screen.showCursor) + " level \"" + PlayerPrefs.GetString("level") + "\" events [" + string.Join(", ", Lumos.Sent) + "] quit " + (Engine.Quit ? "yes" : "no");
	}

	/// <summary>Sets every reference that the scene left empty: a placeholder object named OWNER.FIELD, or a GUIStyle named after its field.</summary>
	static void Fill()
	{
		// The object list is copied first because the placeholders made below join the scene while
		// it is being walked.
		foreach (MonoBehaviour b in Engine.Objects.ToList().SelectMany(o => o.GetComponents<MonoBehaviour>()))
			foreach (FieldInfo f in b.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				// Only empty references are filled. Value-type fields are never null, so they are
				// left as they are.
				if (f.GetValue(b) != null) continue;
				string name = b.gameObject.name + "." + f.Name;
				Type t = f.FieldType;
				object value = null;
				// For example, an empty GameObject field "target" on "exit" becomes a new object
				// "exit.target" with a Renderer, Animation and AudioSource. Fields typed as a
				// script get nothing.
				if (t == typeof(GUIStyle)) value = Style(f.Name);
				else if (t == typeof(GameObject)) value = Body(name, null, typeof(Renderer), typeof(Animation), typeof(AudioSource));
				else if (t == typeof(Transform)) value = Body(name, null).transform;
				else if (typeof(Component).IsAssignableFrom(t) && !typeof(MonoBehaviour).IsAssignableFrom(t)) value = new GameObject(name).AddComponent(t);
				else if (typeof(UnityEngine.Object).IsAssignableFrom(t)) { value = Activator.CreateInstance(t); ((UnityEngine.Object)value).name = name; }
				// A field type that matches none of the cases stays null.
				if (value != null) f.SetValue(b, value);
			}
	}

	static GUIStyle Style(string name)
	{
		GUIStyle s = new GUIStyle { name = name };
		// Each GUIStyleState field gets its own background texture named after the style and the
		// field, such as "box.normal", which is what Describe prints.
		foreach (FieldInfo f in typeof(GUIStyle).GetFields().Where(f => f.FieldType == typeof(GUIStyleState)))
			f.SetValue(s, new GUIStyleState { background = new Texture2D { name = name + "." + f.Name } });
		return s;
	}

	/// <summary>A new object with the components given, or by default a Collider, Renderer, AudioSource, Animation and Rigidbody.</summary>
	static GameObject Body(string name, string tag, params Type[] components)
	{
		GameObject go = new GameObject(name);
		// A null tag leaves the object's tag untouched.
		if (tag != null) go.tag = tag;
		// With no types given, Body adds five components: a Collider, Renderer, AudioSource,
		// Animation and Rigidbody.
		if (components.Length == 0) components = new[] { typeof(Collider), typeof(Renderer), typeof(AudioSource), typeof(Animation), typeof(Rigidbody) };
		foreach (Type t in components) go.AddComponent(t);
		return go;
	}
}
