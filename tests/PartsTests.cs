/*
 * Drives scenes through the Play helper and checks cameras, the signal marker, plates, levers,
 * platforms, movers, springs and props. Results are read from the text that print, list and gui
 * commands return, and from static fields on the game's classes. Each Play constructor puts every
 * static field back to its first value before loading its scene, so one test can build several
 * Play objects in turn without flags such as Win.IsActive carrying over. Do returns only the last
 * command's output, so each print stands last in its call. Find and Set wire a move_platform's
 * targets by reflection on objects a test added.
 */
using System.Linq;
using Xunit;

// Jobs 17 to 22: cameras, the signal marker, plates, levers and lights, platforms and movers, springs, props.
public class PartsTests
{
	[Fact]
	public void CamerasFollowGlideToANewRobotAndPanToEvents()
	{
		var play = new Play(9, "run 6", "axis Horizontal 1", "run 0.2", "axis Horizontal 0", "run 0.02");
		// The follow camera takes Wheelie's x and y with z fixed at -15: after the same 0.2 s
		// push, RobotTests finds Wheelie at (4.5, 0, -4), which gives (4.5, 0, -15) here.
		Assert.Contains("follow position (4.5, 0, -15)", play.Do("print follow"));
		play.Do("key 2", "run 0.04");
		// Key 2 switches to Hover, so the transition camera takes over and the follow camera is
		// off while it glides.
		Assert.Contains("Camera on Trans_Camera on", play.Do("print trans"));
		Assert.Contains("Camera off", play.Do("print follow"));
		play.Do("run 1");
		// The glide ends at x 3, which is Hover's x in RobotTests, and only on arrival does
		// control return to the follow camera.
		Assert.Contains("trans position (3, 0, -15) scale (1, 1, 1) forward (0, 0, 1) Camera off", play.Do("print trans"));
		Assert.Contains("follow position (3, 0, -15) scale (1, 1, 1) forward (0, 0, 1) Camera on", play.Do("print follow"));
		// Lever2 with Hover on it, then return, moves the event camera to the door and sets the
		// static target flag; the door's sound shows once.
		play.Do("enter lever2 hover", "key return", "run 0.5");
		Assert.Contains("event position (14, 5.5, -15)", play.Do("print event"));
		Assert.True(Camera_event.IsTarget);
		Assert.Contains("sounds [door.doorSound]", play.Do("print door"));
	}

	[Fact]
	public void FollowCameraClampsBothAxesAtACorner()
	{
		var play = new Play(9, "run 6", "pos wheelie 50 20 -4", "run 0.02");
		Assert.Contains("follow position (34, 10.4, -15)", play.Do("print follow"));
		play.Do("pos wheelie -50 -20 -4", "run 0.02");
		Assert.Contains("follow position (-34, -11.6, -15)", play.Do("print follow"));
	}

	[Fact]
	public void TransitionCameraHandsOverOnlyOnArrivalWithTheEventCameraOffAndTheRobotAlive()
	{
		// Killing Wheelie through stompHead and stompShadow sends the transition camera to the
		// death spot. RobotTests shows Wheelie dying at x 27, and y is clamped to -11.6 as in the
		// corner test, giving (27, -11.6, -15).
		var dead = new Play(9, "run 6", "enter stompHead wheelie", "enter stompShadow wheelie", "run 0.02", "leave stompShadow wheelie", "pos signal -30 10 0", "run 1.5");
		Assert.True(Win.IsDead);
		Assert.Contains("trans position (27, -11.6, -15) scale (1, 1, 1) forward (0, 0, 1) Camera on", dead.Do("print trans"));
		// At 3 s in all, the point at which RobotTests sees Wheelie's renderer back on, the
		// transition camera has let go.
		dead.Do("run 1.5");
		Assert.Contains("Camera off", dead.Do("print trans"));
		// The new Play resets Win.IsDead. With eCamera enabled the transition camera stays on even
		// after it reaches Hover, and it only hands over once eCamera is disabled again.
		var play = new Play(9, "run 6", "key 2", "run 0.04");
		Win.eCamera.enabled = true;
		play.Do("run 1");
		Assert.Contains("trans position (3, 0, -15) scale (1, 1, 1) forward (0, 0, 1) Camera on", play.Do("print trans"));
		Win.eCamera.enabled = false;
		play.Do("run 0.04");
		Assert.Contains("Camera off", play.Do("print trans"));
		Assert.Contains("Camera on", play.Do("print follow"));
	}

	[Fact]
	public void EventCameraTakesTheFirstFlaggedEventAndIntroChainEndsTheIntro()
	{
		var play = new Play(9, "run 0.1");
		// The intro flag is still set 0.1 s in and is cleared by 6.1 s, when the intro chain has
		// reached its last view.
		Assert.True(Win.introShown);
		play.Do("run 6");
		Assert.False(Win.introShown);
		Assert.Contains("intro position (6, 10, -15)", play.Do("print intro"));
		// With the stomp and door flags both set, the event camera lands on the same view that the
		// lever2 door event gives in the first test.
		Camera_event.IsStomp = true;
		Camera_event.IsDoor = true;
		play.Do("run 1");
		Assert.Contains("event position (14, 5.5, -15)", play.Do("print event"));
		Assert.True(Camera_event.IsTarget);
	}

	[Fact]
	public void EventCamerasHandBackWhenTheSignalIsOutsideTheirBounds()
	{
		// Moving the signal far outside each event camera's area, in scene 6 and in scene 8,
		// returns control to the follow camera. Scene 8 first needs 12 s, shrinkDrop and 4 s more
		// before lever1 is reached.
		var play = new Play(6, "run 10", "enter lever1 wheelie", "key return", "run 0.5", "pos signal 5 8 -10", "run 4");
		Assert.Contains("Camera off", play.Do("print event"));
		Assert.Contains("Camera on", play.Do("print follow"));
		play = new Play(8, "run 12", "enter shrinkDrop wheelie", "run 4", "enter lever1 wheelie", "key return", "run 0.5", "pos signal -100 5 -10", "run 9");
		Assert.Contains("Camera off", play.Do("print event"));
		Assert.Contains("Camera on", play.Do("print follow"));
	}

	[Fact]
	public void SignalHandsOverOnArrivalFollowsAndFindsTheWarp()
	{
		var play = new Play(9, "run 0.2");
		// The signal starts at (-5, 8.5, -10) and by 6 s rests at (0, 0, 20).
		Assert.Contains("signal position (-5, 8.5, -10)", play.Do("print signal"));
		play.Do("run 5.8");
		Assert.Contains("signal position (0, 0, 20)", play.Do("print signal"));
		// After key 4 the signal flies to Shrink's spot, and the player stays inactive until it
		// arrives.
		play.Do("key 4", "run 0.2");
		Assert.Contains("signal position (4.5, 0, -10)", play.Do("print signal"));
		Assert.False(Win.playerActive);
		play.Do("run 0.2");
		Assert.True(Win.playerActive && signalScript.hasHit);
		play.Do("axis Horizontal 1", "run 0.2", "axis Horizontal 0", "run 0.02");
		// The print reads "shrink position (x, y, z) ...", so the third space-separated token is
		// "(x," with its comma. The NotEqual check proves Shrink moved off x 9, and the signal is
		// then expected at that x with y 0 and z 20.
		string x = play.Do("print shrink").Split(' ')[2];
		Assert.NotEqual("(9,", x);
		Assert.StartsWith("signal position " + x + " 0, 20)", play.Do("print signal"));
		Assert.False(signalScript.finsihWarp);
		// Only after the plate is pressed, all four robots are in the exit and return is pressed
		// does the signal find the warp at (36.7, 0.5, 1) and set the static warp flag.
		play.Do("enter plate wheelie", "enter exit wheelie", "enter exit hover", "enter exit magno", "enter exit shrink", "key return", "run 1.1");
		Assert.Contains("signal position (36.7, 0.5, 1)", play.Do("print signal"));
		Assert.True(signalScript.finsihWarp);
	}

	[Fact]
	public void PlatesPressReleaseAndSwapThePortal()
	{
		// A box on the plate presses it: down animation, one button sound and a green portal
		// emitter clone.
		var play = new Play(9, "run 1", "enter plate box1", "run 0.02");
		Assert.Contains("animation down sounds [plate.buttonSound]", play.Do("print plate"));
		Assert.Contains("plate.portal_emitter_green(Clone)", play.Do("list"));
		// A robot stepping on and off while the box stays keeps the plate on with no new sound, so
		// it releases only when nothing is left on it.
		play.Do("enter plate wheelie", "leave plate wheelie", "run 0.02");
		Assert.True(Pressure_button.IsOn && Win.IsActive);
		Assert.Contains("animation down sounds []", play.Do("print plate"));
		// Once the last occupant leaves, the green emitter is swapped for a red one.
		play.Do("leave plate box1", "run 0.02");
		Assert.False(Pressure_button.IsOn || Win.IsActive);
		Assert.Contains("plate.portal_emitter_red(Clone)", play.Do("list"));
		Assert.DoesNotContain("green(Clone)", play.Do("list"));
		// Two robots, or a robot and a box, keep the plate down when one of them leaves.
		play = new Play(9, "run 1", "enter plate wheelie", "enter plate hover", "leave plate wheelie", "run 0.02");
		Assert.True(Pressure_button.IsOn && Win.IsActive);
		play = new Play(9, "run 1", "enter plate wheelie", "enter plate box1", "leave plate wheelie", "run 0.02");
		Assert.True(Pressure_button.IsOn && Win.IsActive);
		play.Do("leave plate box1", "run 0.02");
		Assert.False(Pressure_button.IsOn || Win.IsActive);
		// Scene 6 uses the magno plate and its own tutorial flag; the plate rises once Hover also
		// leaves.
		play = new Play(6, "run 1", "enter plate wheelie", "enter plate hover", "leave plate wheelie", "run 0.02");
		Assert.True(PressureButtonMagno.IsOn && MagnoTuteWin.IsActive);
		play.Do("leave plate hover", "run 0.02");
		Assert.False(PressureButtonMagno.IsOn || MagnoTuteWin.IsActive);
		Assert.Contains("animation up", play.Do("print plate"));
		// In scene 4 the plate drives the platforms and swaps the light's texture between onColour
		// and offColour.
		play = new Play(4, "run 1", "enter plate wheelie", "run 0.02");
		Assert.Contains("Platforms on", play.Do("print platform1"));
		Assert.Contains("texture light.onColour", play.Do("print light"));
		play.Do("leave plate wheelie", "run 0.02");
		Assert.Contains("Platforms off", play.Do("print platform1"));
		Assert.Contains("texture light.offColour", play.Do("print light"));
	}

	[Fact]
	public void LeversPublishTheirNumberWhileARobotStandsAtThem()
	{
		// A robot standing at a lever publishes that lever's number and the switch flags, and
		// leaving resets the number to 0.
		var play = new Play(9, "run 1", "enter lever3 magno");
		Assert.Equal(3, Switch.SwitchNubmer);
		Assert.True(Win.SwitchOn && Switch.EnterShow);
		play.Do("leave lever3 magno");
		Assert.Equal(0, Switch.SwitchNubmer);
		Assert.False(Win.SwitchOn);
		play = new Play(8, "run 12", "enter shrinkDrop wheelie", "run 4", "enter lever2 shrink", "run 0.02");
		Assert.Equal(2, Switch_Shrink.SwitchNubmer);
		Assert.True(ShrinkTuteWin.SwitchOn);
		// Space, which RobotTests shows changes Shrink's size, clears the lever number just as
		// leaving does.
		play.Do("key space", "run 0.04");
		Assert.Equal(0, Switch_Shrink.SwitchNubmer);
		Assert.False(ShrinkTuteWin.SwitchOn);
		// Each level's lever class publishes its own number.
		play = new Play(4, "run 1", "enter lever2 hover");
		Assert.Equal(2, Switch_Hover.SwitchNubmer);
		play = new Play(6, "run 1", "enter lever1 magno");
		Assert.Equal(1, Switch_Magno.SwitchNubmer);
	}

	[Fact]
	public void PlatformsShuttleSwingAndCarryTheirRider()
	{
		var play = new Play(8, "run 12", "enter shrinkDrop wheelie", "run 4", "enter lever1 wheelie", "key return");
		// The loop waits up to 200 frames of 0.02 s for platform3 to reach the top of its path at
		// y 5.
		for (int frame = 0; frame < 200 && !play.Do("print platform3").Contains("(32, 5, 0)"); frame++) play.Do("run 0.02");
		// Platform3 is at y 4.6 after 0.1 s and at y 0 after 0.92 s more. The pattern then needs a
		// y above 0 with a fractional part, which shows it has turned back upward.
		Assert.Contains("platform3 position (32, 4.6, 0)", play.Do("run 0.1", "print platform3"));
		Assert.Contains("platform3 position (32, 0, 0)", play.Do("run 0.92", "print platform3"));
		Assert.Matches(@"platform3 position \(32, 0\.\d+, 0\)", play.Do("run 0.04", "print platform3"));
		// Moving target2 to (40, 2, 0) redirects the shuttle, and the loop allows 300 frames, 6 s,
		// to see it turn there.
		play = new Play(8, "run 12", "enter shrinkDrop wheelie", "run 4", "pos platform3.target2 40 2 0", "enter lever1 wheelie", "key return");
		for (int frame = 0; frame < 300 && !play.Do("print platform3").Contains("(39.9, 1.9, 0)"); frame++) play.Do("run 0.02"); // reached (40, 2) and turned back
		Assert.Contains("platform3 position (39.9, 1.9, 0)", play.Do("print platform3"));
		// In scene 10 a bare move_platform is given two targets, a at the origin and b at x 10,
		// through reflection.
		play = new Play(10, "add swing - move_platform", "add a -", "add b -", "pos b 10 0 0");
		Set(Find("swing"), "targetA", "a");
		Set(Find("swing"), "targetB", "b");
		play.Do("run 0.02");
		Assert.Contains("swing position (0", play.Do("print swing"));
		// By 5 s in all, the swing has reached b at (10, 0, 0).
		play.Do("run 4.98");
		Assert.Contains("swing position (10, 0, 0)", play.Do("print swing"));
		// While the rider is inside the stick platform it is carried along: moving the platform 5
		// units moves the rider to (5, 1, 0). After it leaves, moving the platform back leaves the
		// rider in place.
		play = new Play(10, "add stick - StickPlatform", "add rider -", "pos rider 0 1 0", "enter stick rider", "pos stick 5 0 0");
		Assert.Contains("rider position (5, 1, 0)", play.Do("print rider"));
		play.Do("leave stick rider", "pos stick 0 0 0");
		Assert.Contains("rider position (5, 1, 0)", play.Do("print rider"));
	}

	/// <summary>
	/// Searches only untagged objects; First throws InvalidOperationException when no object has
	/// the name.
	/// </summary>
	static UnityEngine.GameObject Find(string name) { return UnityEngine.GameObject.FindGameObjectsWithTag("Untagged").First(o => o.name == name); }

	static void Set(UnityEngine.GameObject swing, string field, string target)
	{
		// GetField finds only a public field, and the found GameObject is stored straight into the
		// component on the given object.
		typeof(move_platform).GetField(field).SetValue(swing.GetComponent<move_platform>(), Find(target));
	}

	[Fact]
	public void MoversFollowTheAxesAndJumpFromTheGround()
	{
		// Each of the three movers covers 0.4 in 0.04 s on the horizontal axis, 10 units a second.
		// The character-controller one also drops 0.024 in y.
		var play = new Play(10, "add ground -", "pos ground 0 -1 0", "add mover - Move", "add walker - Movement", "add cc - charControllerMovement", "axis Horizontal 1", "run 0.04");
		Assert.Contains("mover position (0.4, 0, 0)", play.Do("print mover"));
		Assert.Contains("walker position (0.4, 0, 0)", play.Do("print walker"));
		Assert.Contains("cc position (0.4, -0.024, 0)", play.Do("print cc"));
		// The vertical axis moves the Move component up at the same rate, 0.2 in 0.02 s.
		play.Do("axis Horizontal 0", "axis Vertical 1", "pos mover 0 0 0", "run 0.02");
		Assert.Contains("mover position (0, 0.2, 0)", play.Do("print mover"));
		// A jump from the ground gives Movement an upward velocity of 1000 and lifts the
		// character-controller mover to y 0.152.
		play.Do("axis Vertical 0", "pos walker 0 0 0", "pos cc 0 0 0", "key space", "run 0.04");
		Assert.Contains("velocity (0, 1000, 0)", play.Do("print walker"));
		Assert.Contains("cc position (0, 0.152, 0)", play.Do("print cc"));
		// In the air at y 5 the jump key adds nothing and y stays 5. x gains only 0.2 in 0.1 s, 2
		// units a second against 10 on the ground.
		play.Do("pos walker 0 5 0", "key space", "axis Horizontal 1", "run 0.1");
		Assert.Contains("walker position (0.2, 5, 0) scale (1, 1, 1) forward (0, 0, 1) Movement on renderer on animation - sounds [] velocity (0, 1000, 0)", play.Do("print walker"));
		play = new Play(10, "add ground -", "pos ground 0 -1 0", "add mover - Move", "add walker - Movement", "run 0.02");
		foreach (string name in new[] { "mover", "walker" }) Find(name).transform.rotation = new UnityEngine.Quaternion(0, 0.7071068f, 0, 0.7071068f); // a quarter turn about y: their right is the world's -z
		play.Do("axis Horizontal 1", "run 0.04");
		// Both movers read the axis in their own frame, so the quarter turn makes a push right
		// move them 0.4 along -z.
		Assert.Contains("mover position (0, 0, -0.4)", play.Do("print mover"));
		Assert.Contains("walker position (0, 0, -0.4)", play.Do("print walker"));
		Find("walker").transform.rotation = new UnityEngine.Quaternion(0, 0, 0.7071068f, 0.7071068f); // tilted a quarter about z: its up is the world's -x
		play.Do("axis Horizontal 0", "pos walker -1 -1 0", "key space", "run 0.04");
		// The jump follows the walker's own up axis, so after the tilt its velocity points along
		// -x.
		Assert.Contains("velocity (-1000, 0, 0)", play.Do("print walker"));
	}

	[Fact]
	public void SpringsLaunchRobotsAlongTheirUpAxis()
	{
		// The spring in scene 8 launches Magno upward at 10, plays its sound and sets the static
		// springOn flag.
		var play = new Play(8, "run 1", "hit spring magno");
		Assert.Contains("velocity (0, 10, 0)", play.Do("print magno"));
		Assert.Contains("animation default sounds [spring.SpringSound]", play.Do("print spring"));
		Assert.True(SpringC.springOn);
		// Hover is launched the same way, but an added object without a robot component keeps zero
		// velocity, and the sound list still shows a single entry.
		play.Do("hit spring hover", "add junk -", "hit spring junk");
		Assert.Contains("velocity (0, 10, 0)", play.Do("print hover"));
		Assert.Contains("velocity (0, 0, 0)", play.Do("print junk"));
		Assert.Contains("sounds [spring.SpringSound]", play.Do("print spring"));
		// The sping component in an empty scene launches an object carrying Player4 and ignores
		// the bare one.
		play = new Play(10, "add sp - sping", "add bot Player4", "add junk -", "hit sp bot", "hit sp junk");
		Assert.Contains("velocity (0, 10, 0)", play.Do("print bot"));
		Assert.Contains("velocity (0, 0, 0)", play.Do("print junk"));
		play.Do("add anim - Spring_animation", "run 0.02");
		Assert.Contains("animation -", play.Do("print anim"));
		// The static bounce flag is consumed on the next frame: the animation switches to default
		// and the flag is cleared.
		Spring_animation.bounce = true;
		play.Do("run 0.02");
		Assert.Contains("animation default", play.Do("print anim"));
		Assert.False(Spring_animation.bounce);
	}

	[Fact]
	public void PropsPlayTheirEventsOnce()
	{
		var play = new Play(9, "run 6", "enter lever2 hover", "key return", "run 4", "key return", "run 4");
		// After two presses of return at lever2, the door's sound shows once and its trigger is
		// on.
		Assert.Contains("animation default sounds [door.doorSound] trigger on", play.Do("print door"));
		play.Do("leave lever2 hover", "enter lever1 hover", "key return", "run 4", "key return", "run 4");
		Assert.Contains("sounds [claw.clawMove]", play.Do("print claw"));
		// The stomp plays its sound when a robot enters after stompHead.
		play.Do("enter stomp stompHead", "enter stomp wheelie");
		Assert.Contains("sounds [stomp.Stomped]", play.Do("print stomp"));
		play.Do("enter stompHead wheelie", "enter stompShadow wheelie", "run 0.02", "leave stompShadow wheelie", "run 0.5");
		// The explosion from this death is present 0.5 s later and gone after 0.6 s more.
		Assert.Contains("explosion(Clone)", play.Do("list"));
		play.Do("run 0.6");
		Assert.DoesNotContain("explosion(Clone)", play.Do("list"));
		// In scene 10 the Minotro film's texture offset is (0.5, 0) after 1 s, and return moves
		// the Door to (-9.5, 6.5, 0).
		play = new Play(10, "add door - Door", "add film - Minotro", "run 1");
		Assert.Contains("offset (0.5, 0)", play.Do("print film"));
		play.Do("key return", "run 0.02");
		Assert.Contains("door position (-9.5, 6.5, 0)", play.Do("print door"));
		// Hover and Wheelie both entering the intro trigger count as one showing, and return
		// advances the counter to 2.
		play = new Play(4, "run 1", "enter hoverIntro hover", "enter hoverIntro wheelie");
		Assert.Equal(1, Hover_tute_win.HoverIntroShowed);
		play.Do("key return", "run 0.04");
		Assert.Equal(2, Hover_tute_win.HoverIntroShowed);
		play = new Play(6, "run 1", "enter magnoIntro magno", "run 0.02");
		Assert.Contains("MagnoIntroBG", play.Do("gui"));
		// Shrink entering its intro trigger twice leaves the counter at 2.
		play = new Play(8, "run 1", "enter shrinkIntro shrink", "enter shrinkIntro shrink");
		Assert.Equal(2, ShrinkTuteWin.ShrinkIntroShowed);
	}
}
