// The example host's level scenes (build indexes 2, 4, 6, 8 and 9): the robots, the level controller
// on the exit pad with its cameras, the HUD, the signal marker, levers, plates, intro triggers, hazards
// and the tagged objects the controllers look up. Each level's parts sit inside its cameras' bounds.
using System;
using System.Linq;
using UnityEngine;

public partial class Host
{
	static readonly string[] robotNames = { "wheelie", "hover", "magno", "shrink" };
	static readonly Type[] robotScripts = { typeof(Player), typeof(Player2), typeof(Player3), typeof(Player4) };
	static readonly Type[] robotAnimations = { null, typeof(HoverMove), typeof(MagnetMove), typeof(ShrinkMove) };

	void Level(int index)
	{
		switch (index)
		{
			case 2:
				Tutorial(1, new Vector3(0, 2, 0), typeof(WheelieTuteWin), typeof(Camera_follow_Wheelie), typeof(Trans_Camera_wheelie), typeof(Camera_event_wheelie), typeof(Camera_intro_wheelie), "pipeTarget");
				break;
			case 4:
				Tutorial(2, new Vector3(10, 2, 0), typeof(Hover_tute_win), typeof(Camera_follow_Hover), typeof(Trans_camera_hover), typeof(Camera_event_Hover), typeof(Camera_intro_hover), "clawTarget", "platform1Target", "platform2Target", "doorTarget");
				Set(Find("exit").GetComponent<Hover_tute_win>(), "clawObject", Prop("claw", "claw", 0, typeof(clawAnimation)));
				Levers(typeof(Switch_Hover), 3);
				Bare("plate", null, 16, 2, 0, typeof(Collider), typeof(Animation), typeof(AudioSource), typeof(Pressure_button_Hover)).collider.isTrigger = true;
				Trigger("hoverIntro", null, typeof(HoverIntro));
				Door();
				Held("hover", typeof(Player2));
				Platform("platform1", 1, typeof(Platforms));
				Platform("platform2", 2, typeof(move_platform));
				break;
			case 6:
				Tutorial(3, new Vector3(25, 8, 0), typeof(MagnoTuteWin), typeof(Camera_follow_magno), typeof(Trans_Camera_magno), typeof(Camera_event_magno), typeof(Camera_intro_magno), "doorTarget", "portalTarget", "magnoTarget");
				Levers(typeof(Switch_Magno), 1);
				Plate(typeof(PressureButtonMagno));
				Set(Find("exit").GetComponent<MagnoTuteWin>(), "magnet", Find("magnet").GetComponent<Magnet_trial>());
				Trigger("magnoIntro", null, typeof(magnoIntro));
				Trigger("magnoStart", "magnoStart");
				Door();
				Held("magno", typeof(Player3));
				break;
			case 8:
				Tutorial(4, new Vector3(0, 2, 0), typeof(ShrinkTuteWin), typeof(Camera_follow_shrink), typeof(Trans_Camera_shrink), typeof(Camera_event_shrink), typeof(Camera_intro_shrink), "pipeTarget", "platform1Target", "platform2Target", "stompTarget", "shrinkTarget");
				Levers(typeof(Switch_Shrink), 4);
				Trigger("shrinkIntro", null, typeof(shrinkIntro));
				Trigger("shrinkDrop", "shrinkDrop");
				Held("shrink", typeof(Player4));
				for (int i = 3; i <= 7; i++) Trigger("pipeDoor" + i, "Door" + i);
				GameObject pipe = Prop("pipe", "pipe", -1, typeof(PipeSound));
				pipe.transform.rotation = new Quaternion(0, 0, 0.7071068f, 0.7071068f); // turned a quarter about z: its up is the world's -x, the way it slides
				Platform("platform3", 3, typeof(Platforms));
				Platform("platform4", 4, typeof(Platforms));
				Prop("stomp", "Stomp Main", 0, typeof(StompSound));
				Prop("spring", null, 0, typeof(SpringC));
				break;
			case 9:
				Tutorial(4, new Vector3(0, 0, 0), typeof(Win), typeof(Camera_follow), typeof(Trans_Camera), typeof(Camera_event), typeof(Camera_intro), "stompTarget", "dropTarget", "wieghtTarget", "doorTarget", "shrinkTarget");
				Set(Find("exit").GetComponent<Win>(), "aniClaw", Prop("claw", "claw", -20, typeof(clawAnimation)));
				Levers(typeof(Switch), 4);
				Plate(typeof(Pressure_button));
				Door();
				Trigger("pipeDoor", "Door");
				Trigger("pipeDoor2", "Door2");
				Trigger("boxShadow", "boxShadow");
				for (int i = 1; i <= 2; i++)
				{
					GameObject box = Prop("box" + i, "Box", -24 + i, typeof(Rigidbody));
					box.rigidbody.isKinematic = true;
					box.transform.forward = new Vector3(-1, 0, 0); // turned so that lever 1's push along its back carries it toward the claw
				}
				Prop("stomp", "Stomp Main", 6, typeof(move_platform), typeof(StompSound));
				Set(Find("stomp").GetComponent<move_platform>(), "targetA", Bare("stomp.targetA", null, 6, 8, 0));
				Set(Find("stomp").GetComponent<move_platform>(), "targetB", Bare("stomp.targetB", null, 6, 2, 0));
				break;
			default: throw new ArgumentException("no scene " + index);
		}
	}

	/// <summary>The parts every level has: robots 1 to count on the ground, the exit pad with the controller, the HUD, the cameras, the signal and the hazards.</summary>
	void Tutorial(int count, Vector3 at, Type controller, Type follow, Type trans, Type events, Type intro, params string[] eventTargets)
	{
		GameObject ground = Bare("ground", null, at.x, at.y - 1, 0, typeof(Collider));
		ground.transform.localScale = new Vector3(400, 1, 20);
		GameObject signal = Bare("signal", null, at.x, at.y + 6, -10, typeof(Renderer), typeof(AudioSource), typeof(signalScript));
		GameObject explosion = Prefab("explosion", null, typeof(ParticleSystem), typeof(AutoDestructParticleSystem));
		GameObject[] robots = new GameObject[count];
		for (int i = 0; i < count; i++)
		{
			robots[i] = Body(robotNames[i], "Player" + (i + 1), typeof(Rigidbody), typeof(ConstantForce), typeof(Renderer), typeof(AudioSource), typeof(Animation), typeof(Collider), robotScripts[i]);
			robots[i].transform.position = new Vector3(at.x + 3 * i, at.y, 4);
			if (robotAnimations[i] != null) robots[i].AddComponent(robotAnimations[i]);
			Set(robots[i].GetComponent(robotScripts[i]), "signal", signal);
			Set(robots[i].GetComponent(robotScripts[i]), "ExlosionPrefab", explosion);
			if (i == 0) Set(robots[i].GetComponent<Player>(), "speedModifier", 2f); // the scene's boost: twice the speed
			if (i == 1) Set(robots[i].GetComponent<Player2>(), "boostTime", 1f); // the scene's hover: one second up
		}
		if (count >= 3)
		{
			GameObject magnet = Bare("magnet", null, at.x + 6, at.y + 3, 8, typeof(Magnet_trial));
			Magnet_trial m = magnet.GetComponent<Magnet_trial>();
			m.target = robots[2].transform;
			m.m_Radius = 5;
			m.m_Force = 10;
			m.m_MagneticLayers = 1 << 8;
			GameObject metal = Bare("metal", null, at.x + 6, at.y + 6, -8, typeof(Collider), typeof(Rigidbody), typeof(AudioSource), typeof(MagnetPlaySound));
			metal.layer = 8;
			metal.collider.isTrigger = true;
			metal.rigidbody.useGravity = false;
		}

		GameObject exit = Bare("exit", null, at.x + 30, at.y, 0, typeof(Collider), typeof(AudioSource), controller);
		exit.collider.isTrigger = true;
		MonoBehaviour level = (MonoBehaviour)exit.GetComponent(controller);
		Bare("hud", null, 0, 0, 0, typeof(HUD));
		Set(level, "Main_Camera", Bare("main", null, at.x, at.y, -15, typeof(Camera)));
		string[] cameraFields = { controller == typeof(WheelieTuteWin) ? "Camera_follow" : "Camera_follows", "Camera_trans", "Camera_events", "Camera_intros" };
		string[] cameraNames = { "follow", "trans", "event", "intro" };
		Type[] cameraScripts = { follow, trans, events, intro };
		for (int i = 0; i < 4; i++)
		{
			GameObject camera = Bare(cameraNames[i], null, at.x, at.y, -15, typeof(Camera), typeof(AudioSource), cameraScripts[i]);
			Set(level, cameraFields[i], camera);
			camera.GetComponent<Camera>().enabled = i == 0 || i == 3; // the transition and event cameras wait for their events
			MonoBehaviour script = (MonoBehaviour)camera.GetComponent(cameraScripts[i]);
			if (i < 2)
				for (int r = 0; r < count && script.GetType().GetField("target" + (r + 1)) != null; r++) Set(script, "target" + (r + 1), robots[r]);
		}
		MonoBehaviour eventCamera = (MonoBehaviour)Find("event").GetComponent(events);
		Set(eventCamera, "target1", signal);
		Waypoints(eventCamera, at + new Vector3(8, 4, 0), new Vector3(2, 0.5f, 0), eventTargets);
		MonoBehaviour introCamera = (MonoBehaviour)Find("intro").GetComponent(intro);
		Waypoints(introCamera, at + new Vector3(-10, 6, 0), new Vector3(4, 1, 0), intro.GetFields().Where(f => f.FieldType == typeof(Transform) && f.Name.StartsWith("target")).Select(f => f.Name).ToArray());

		signalScript marker = signal.GetComponent<signalScript>();
		for (int r = 0; r < count; r++) Set(marker, "player" + (r + 1) + "Target", robots[r]);
		Waypoints(marker, at + new Vector3(-8, 8, 0), new Vector3(3, 0.5f, 0), Numbered("Target", 6));

		Prop("light", null, at.x + 32, typeof(Renderer), typeof(LightColourChange));
		Vector3 p = at + new Vector3(40, 0, 0);
		Bare("stompHead", "Stomp", p.x, p.y, p.z, typeof(Collider)).collider.isTrigger = true;
		Bare("stompShadow", "Stomp Shadow", p.x, p.y, p.z, typeof(Collider)).collider.isTrigger = true;
		Bare("crusher", "crush", p.x, p.y, p.z, typeof(Collider)).collider.isTrigger = true;
	}

	/// <summary>A robot that its level frees by an event: held still, its script off until then.</summary>
	static void Held(string robot, Type script)
	{
		GameObject go = Find(robot);
		go.rigidbody.isKinematic = true;
		go.rigidbody.useGravity = false;
		((MonoBehaviour)go.GetComponent(script)).enabled = false;
	}

	/// <summary>Levers SwitchNu 1 to count, each a trigger with its script.</summary>
	static void Levers(Type script, int count)
	{
		GameObject exit = Find("exit");
		for (int i = 1; i <= count; i++)
		{
			GameObject lever = Bare("lever" + i, null, exit.transform.position.x - 20 + 2 * i, exit.transform.position.y, 0, typeof(Collider), typeof(Animation), typeof(AudioSource), typeof(SwitchAnimation), script);
			lever.collider.isTrigger = true;
			Set(lever.GetComponent(script), "SwitchNu", i);
		}
	}

	/// <summary>A prefab: an object that the scripts clone, itself kept out of the scene.</summary>
	static GameObject Prefab(string name, string tag, params Type[] components)
	{
		GameObject go = Bare(name, tag, 0, 0, 0, components);
		Engine.Remove(go);
		return go;
	}

	/// <summary>A trigger object, tagged or carrying a script.</summary>
	static GameObject Trigger(string name, string tag, params Type[] scripts)
	{
		GameObject go = Bare(name, tag, 0, -30, 0, new[] { typeof(Collider) }.Concat(scripts).ToArray());
		go.collider.isTrigger = true;
		return go;
	}

	/// <summary>A tagged prop with a Collider, AudioSource and Animation besides the components given.</summary>
	static GameObject Prop(string name, string tag, float x, params Type[] components)
	{
		return Bare(name, tag, x, 0, 0, new[] { typeof(Collider), typeof(AudioSource), typeof(Animation) }.Concat(components).ToArray());
	}

	/// <summary>The roller door, tagged Lock.</summary>
	static void Door()
	{
		Prop("door", "Lock", 12, typeof(RollerDoor));
	}

	/// <summary>A platform tagged platformN, off until its event, shuttling between a low and a high target.</summary>
	static void Platform(string name, int n, Type script)
	{
		GameObject platform = Prop(name, name, 20 + 4 * n, script);
		MonoBehaviour mover = (MonoBehaviour)platform.GetComponent(script);
		mover.enabled = false;
		if (script == typeof(Platforms))
		{
			Set(mover, "target1", Bare(name + ".target1", null, 20 + 4 * n, 0, 0));
			Set(mover, "target2", Bare(name + ".target2", null, 20 + 4 * n, 5, 0));
			Set(mover, "speed", 5f);
		}
		else
		{
			Set(mover, "targetA", Bare(name + ".targetA", null, 20 + 4 * n, 0, 0));
			Set(mover, "targetB", Bare(name + ".targetB", null, 20 + 4 * n, 5, 0));
		}
	}

	/// <summary>A pressure plate whose portal objects are tagged red or green, as the plate's swap looks them up.</summary>
	static void Plate(Type script)
	{
		GameObject plate = Bare("plate", null, 16, 0, 0, typeof(Collider), typeof(Animation), typeof(AudioSource), script);
		plate.collider.isTrigger = true;
		MonoBehaviour button = (MonoBehaviour)plate.GetComponent(script);
		foreach (string colour in new[] { "red", "green" })
		{
			Set(button, "portal_emitter_" + colour, Prefab("plate.portal_emitter_" + colour, colour, typeof(Renderer)));
			Set(button, "portal_light_" + colour, Prefab("plate.portal_light_" + colour, colour, typeof(Renderer)));
			Set(button, colour + "_projector", Prefab("plate." + colour + "_projector", colour, typeof(Projector)));
		}
	}
}
