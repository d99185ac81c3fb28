// The example host's scenes, by the build index that the scripts' Application.LoadLevel calls use:
// 0 title menu, 1/3/5/7 comics, 2/4/6/8 the tutorial levels, 9 level 5, 10 the win screen. Each holds
// the scripts that ../shared/jobs.md puts in it, on objects with short names, and the references that
// a scene file would set; what is left empty becomes a placeholder in Fill. No scene file is read.
using System;
using System.Linq;
using UnityEngine;

public partial class Host
{
	void Build(int index)
	{
		switch (index)
		{
			case 0:
				// The scene's pan speed: 5 units a second from one area's stop to the next.
				Bare("menu", "MainCamera", 3.457139f, 0, -10, typeof(Camera), typeof(Main_Menus)).GetComponent<Main_Menus>().transitionSpeed = 5;
				break;
			case 1: Comic(typeof(WheelieComicCamera)); break;
			case 3: Comic(typeof(hoverComicCamera)); break;
			case 5: Comic(typeof(magnoComicCamera)); break;
			case 7: Comic(typeof(shrinkComicCamera)); break;
			case 10: Bare("menu", null, 0, 0, -10, typeof(Camera), typeof(Win_Screen)); break;
			default: Level(index); break;
		}
		Fill();
	}

	/// <summary>An object at a point with only the components given.</summary>
	static GameObject Bare(string name, string tag, float x, float y, float z, params Type[] components)
	{
		GameObject go = Body(name, tag, components.Length == 0 ? new[] { typeof(Transform) } : components);
		go.transform.position = new Vector3(x, y, z);
		return go;
	}

	/// <summary>Sets a script's field; an object given for a Transform or a component field hands over that part of it.</summary>
	static void Set(object script, string field, object value)
	{
		var f = script.GetType().GetField(field);
		if (f == null) throw new ArgumentException(script.GetType().Name + " has no field " + field);
		GameObject go = value as GameObject;
		if (go != null && f.FieldType == typeof(Transform)) value = go.transform;
		else if (go != null && typeof(Component).IsAssignableFrom(f.FieldType)) value = go.GetComponent(f.FieldType);
		f.SetValue(script, value);
	}

	/// <summary>Waypoint objects named OWNER.FIELD for the fields given, each a step further along from the start.</summary>
	static void Waypoints(MonoBehaviour script, Vector3 start, Vector3 step, params string[] fields)
	{
		for (int i = 0; i < fields.Length; i++)
		{
			Vector3 p = start + step * i;
			Set(script, fields[i], Bare(script.gameObject.name + "." + fields[i], null, p.x, p.y, p.z));
		}
	}

	static string[] Numbered(string prefix, int count)
	{
		return Enumerable.Range(1, count).Select(i => prefix + i).ToArray();
	}

	void Comic(Type script)
	{
		GameObject camera = Bare("camera", null, 0, 0, -10, typeof(Camera), script);
		MonoBehaviour comic = (MonoBehaviour)camera.GetComponent(script);
		int targets = script.GetFields().Count(f => f.Name.StartsWith("target"));
		Waypoints(comic, new Vector3(10, 2, -10), new Vector3(10, 2, 0), Numbered("target", targets));
	}
}
