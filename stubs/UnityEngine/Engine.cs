// Stand-in for the Unity engine's frame loop, for the example host and the tests (not Unity API):
// it runs one frame of the scene's objects in Unity's order, sends trigger and collision messages
// between two objects' scripts, feeds the host's keys, axes and clicks, and clears the scene on a load.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static readonly List<GameObject> Objects = new List<GameObject>();
		public static float Step = 0.02f;
		/// <summary>Builds the scene of a build index; the host sets it.</summary>
		public static Action<int> Loader;
		static int frame;
		static readonly HashSet<string> nextDown = new HashSet<string>(), nextUp = new HashSet<string>(), tapped = new HashSet<string>();
		static Vector2? nextClick;

		public static void Press(string key) { nextDown.Add(key); tapped.Add(key); }
		public static void Hold(string key) { nextDown.Add(key); }
		public static void Release(string key) { nextUp.Add(key); }
		public static void Axis(string name, float value) { Input.axes[name] = value; }
		public static void Click(float x, float y) { nextClick = new Vector2(x, y); }
		public static bool Quit { get { return Application.quit; } }
		public static IList<GUI.Drawn> Drawn { get { return GUI.drawn; } }

		/// <summary>Empties the scene and loads the build index through the host's loader.</summary>
		public static void Load(int index)
		{
			Objects.Clear();
			GUI.drawn.Clear();
			Application.requested = null;
			Application.loadedLevel = index;
			Loader(index);
		}

		public static void Remove(GameObject go) { Objects.Remove(go); }

		static List<MonoBehaviour> Scripts()
		{
			return Objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}

		/// <summary>Sends the message to each script that is still in the scene and enabled when its turn comes.</summary>
		static void Each(string message)
		{
			foreach (MonoBehaviour b in Scripts()) if (Alive(b) && b.enabled) Send(b, message);
		}

		static bool Alive(Component c) { return Objects.Contains(c.gameObject); }

		static object Send(MonoBehaviour b, string message, params object[] args)
		{
			MethodInfo m = null;
			for (Type t = b.GetType(); m == null && t != typeof(MonoBehaviour); t = t.BaseType)
				m = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, args.Select(a => a.GetType()).ToArray(), null);
			if (m == null) return null;
			// As in Unity, a script's exception is logged and the frame goes on.
			try { return m.Invoke(b, args); }
			catch (TargetInvocationException e) { Console.Error.WriteLine(b.GetType().Name + "." + message + ": " + e.InnerException); return null; }
		}

		/// <summary>Runs the routine to its next yield; false once it has ended.</summary>
		internal static bool Advance(Coroutine c)
		{
			if (!c.routine.MoveNext()) return false;
			WaitForSeconds wait = c.routine.Current as WaitForSeconds;
			c.resumeAt = wait == null ? -1 : Time.time + wait.seconds;
			c.resumeFrame = frame + 1;
			return true;
		}

		/// <summary>One frame: Start, FixedUpdate, Update, coroutines, LateUpdate, OnGUI; a requested load follows it.</summary>
		public static void Frame()
		{
			frame++;
			Input.down.Clear(); Input.up.Clear();
			Input.down.UnionWith(nextDown); Input.up.UnionWith(nextUp);
			Input.held.UnionWith(nextDown); Input.held.ExceptWith(nextUp);
			nextDown.Clear(); nextUp.Clear();
			nextUp.UnionWith(tapped); tapped.Clear();
			GUI.click = nextClick; nextClick = null;
			Time.deltaTime = Step * Time.timeScale;
			Time.time += Time.deltaTime;

			foreach (MonoBehaviour b in Scripts().Where(b => b.enabled && !b.started))
			{
				b.started = true;
				IEnumerator routine = Send(b, "Start") as IEnumerator;
				if (routine != null) b.StartCoroutine(routine);
			}
			if (Time.timeScale > 0)
				Each("FixedUpdate");
			Each("Update");
			foreach (MonoBehaviour b in Scripts())
				foreach (Coroutine c in b.coroutines.ToList())
					if (Alive(b) && c.resumeFrame <= frame && Time.time >= c.resumeAt - 1e-4f && !Advance(c)) b.coroutines.Remove(c);
			Each("LateUpdate");
			GUI.drawn.Clear();
			Each("OnGUI");
			GUI.click = null;
			if (Application.requested != null && !Application.quit) Load(Application.requested.Value);
		}

		/// <summary>B's collider enters (or leaves) A's trigger: the message goes to A's scripts with B's collider and to B's with A's.</summary>
		public static void Trigger(GameObject a, GameObject b, bool enter)
		{
			string message = enter ? "OnTriggerEnter" : "OnTriggerExit";
			foreach (MonoBehaviour s in a.components.OfType<MonoBehaviour>().ToList()) Send(s, message, b.collider);
			foreach (MonoBehaviour s in b.components.OfType<MonoBehaviour>().ToList()) Send(s, message, a.collider);
		}

		/// <summary>OnCollisionEnter on A's scripts, with B as the other body.</summary>
		public static void Collide(GameObject a, GameObject b)
		{
			foreach (MonoBehaviour s in a.components.OfType<MonoBehaviour>().ToList()) Send(s, "OnCollisionEnter", new Collision { gameObject = b });
		}
	}
}
