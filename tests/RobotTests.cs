/*
 * Checks the four robots, the magnet and the robots' animations by driving scenes through Play.
 * Results come from the text of print and list commands and from static counters such as
 * Win.killCount. Most tests start from Level5. The others build scene 6 or 8 directly, and scene 8
 * tests run 12 s first, usually then entering shrinkDrop and running 4 s more.
 */
using Xunit;

// Jobs 12 to 16: the four robots, the magnet and the robots' animations, in level 5 (scene 9) where
// all four are free once the intro has handed Wheelie control.
public class RobotTests
{
	/// <summary>
	/// The constructor's "run 6" happens before the test's own commands, and the Play is returned
	/// for further Do calls.
	/// </summary>
	static Play Level5(params string[] commands)
	{
		var play = new Play(9, "run 6");
		play.Do(commands);
		return play;
	}

	[Fact]
	public void WheelieMovesJumpsBoostsDiesAndWarps()
	{
		// A full left push for 1 s takes Wheelie to x -24.5 while its forward stays (1, 0, 0). Key
		// w then gives a jump velocity of 10 and the jump sound.
		var play = Level5("axis Horizontal -1", "run 1");
		Assert.Contains("wheelie position (-24.5, 0, -4) scale (1, 1, 1) forward (1, 0, 0)", play.Do("print wheelie"));
		play.Do("axis Horizontal 0", "key w", "run 0.02");
		Assert.Contains("sounds [wheelie.JumpSound] velocity (0, 10, 0)", play.Do("print wheelie"));
		// Space with the axis held right boosts Wheelie from -24.5 to 24, 48.5 units in 1 s.
		play.Do("key space", "axis Horizontal 1", "run 1");
		Assert.Contains("wheelie position (24, 0, -4)", play.Do("print wheelie"));
		// Being in stompShadow and stompHead, then leaving the shadow, kills Wheelie: it drops to
		// (27, -16.891) with its renderer off, counts one kill and leaves an explosion.
		play.Do("axis Horizontal 0", "run 1", "pos wheelie 0 0 -4", "enter stompHead wheelie", "enter stompShadow wheelie", "run 0.02", "leave stompShadow wheelie");
		Assert.Matches(@"wheelie position \(27, -16.891, -4\) .* renderer off", play.Do("print wheelie"));
		Assert.Equal(1, Win.killCount);
		Assert.Contains("explosion(Clone)", play.Do("list"));
		play.Do("run 3");
		Assert.Contains("renderer on", play.Do("print wheelie"));
		Assert.DoesNotContain("explosion(Clone)", play.Do("list"));
		// After all four robots are in the exit and return is pressed, the warped robot shrinks to
		// zero scale and is made kinematic without gravity.
		play.Do("enter plate wheelie", "enter exit wheelie", "enter exit hover", "enter exit magno", "enter exit shrink", "key return", "run 3");
		Assert.Matches(@"scale \(0, 0, 0\) .* gravity off kinematic on", play.Do("print wheelie"));
	}

	[Fact]
	public void RobotsMoveOnlyWhenCurrentAndSlowlyInTheAir()
	{
		// Only the current robot, Wheelie, follows the axis. In the air at y 5 it covers 1 unit in
		// 0.2 s against 4.5 on the ground.
		var play = Level5("axis Horizontal 1", "run 0.2");
		Assert.Contains("hover position (3, 0, 6)", play.Do("print hover"));
		Assert.Contains("wheelie position (4.5, 0, -4)", play.Do("print wheelie"));
		play.Do("pos wheelie 0 5 -4", "run 0.2");
		Assert.Contains("wheelie position (1, 5, -4)", play.Do("print wheelie"));
		play = new Play(6, "run 10", "enter lever1 wheelie", "key return", "run 0.1", "axis Horizontal 1", "run 0.2");
		Assert.Contains("wheelie position (25, 8, -4)", play.Do("print wheelie"));
	}

	[Fact]
	public void RobotsKeepTheirFacingWhenTheyStop()
	{
		var play = Level5();
		string[] robots = { "wheelie", "hover", "magno", "shrink" };
		for (int r = 0; r < 4; r++)
		{
			// Key r + 1 selects each robot in turn, "key 1" for Wheelie first, and 2 s lets the
			// camera hand over. A short push left then release must leave each facing (1, 0, 0).
			play.Do("key " + (r + 1), "run 2", "axis Horizontal -1", "run 0.1", "axis Horizontal 0", "run 0.1");
			Assert.Contains("forward (1, 0, 0)", play.Do("print " + robots[r]));
		}
	}

	[Fact]
	public void JumpNeedsGroundAndBoostLastsOneAndAHalfSeconds()
	{
		// In the air, up gives neither sound nor velocity.
		var play = Level5("pos wheelie 0 5 -4", "key up", "run 0.02");
		Assert.Contains("sounds [] velocity (0, 0, 0)", play.Do("print wheelie"));
		// Two space presses 0.5 s apart. From x 0, Wheelie gains 49 in the first second, 38 in the
		// next and 25 in the third, reaching 112.
		play.Do("pos wheelie 0 0 -4", "axis Horizontal 1", "key space", "run 0.5", "key space", "run 0.5");
		Assert.Contains("sounds [wheelie.speedSound] velocity", play.Do("print wheelie"));
		Assert.Contains("wheelie position (49, 0, -4)", play.Do("print wheelie"));
		play.Do("run 1");
		Assert.Contains("wheelie position (87, 0, -4)", play.Do("print wheelie"));
		play.Do("run 1");
		Assert.Contains("wheelie position (112, 0, -4)", play.Do("print wheelie"));
	}

	[Fact]
	public void HoverMovesJumpsAndHoversOncePerAirtime()
	{
		var play = Level5("key 2", "run 2", "axis Horizontal -1", "run 0.2");
		Assert.Contains("hover position (1.2, 0, -4) scale (1, 1, 1) forward (1, 0, 0)", play.Do("print hover"));
		play.Do("axis Horizontal 0", "key up", "run 0.02");
		Assert.Contains("velocity (0, 10, 0)", play.Do("print hover"));
		// Hover's space in the air hovers once, with sound and a boost clone. A second press in
		// the same airtime is silent, and touching the ground at y 0 allows it again.
		play.Do("pos hover 1.2 5 -4", "key space", "run 0.1");
		Assert.Contains("sounds [hover.hoverSound]", play.Do("print hover"));
		Assert.Contains("hover.hover_boost(Clone)", play.Do("list"));
		play.Do("run 1", "key space", "run 0.1");
		Assert.Contains("sounds []", play.Do("print hover"));
		play.Do("pos hover 1.2 0 -4", "run 0.02", "key space", "run 0.1");
		Assert.Contains("sounds [hover.hoverSound]", play.Do("print hover"));
	}

	[Fact]
	public void DeathNeedsStompAndShadowOrACrusherWhereCounted()
	{
		// stompHead alone leaves Magno alive, and the crusher adds no kill in scene 9. Shadow plus
		// head, then leaving the head, kills it at (33, -17.468).
		var play = Level5("key 3", "run 2", "enter stompHead magno", "run 0.1");
		Assert.Contains("renderer on", play.Do("print magno"));
		play.Do("leave stompHead magno", "enter crusher magno", "run 0.1");
		Assert.Equal(0, Win.killCount);
		play.Do("enter stompShadow magno", "enter stompHead magno", "run 0.02", "leave stompHead magno");
		Assert.Contains("magno position (33, -17.468, -4)", play.Do("print magno"));
		Assert.Equal(1, Win.killCount);
		// In scene 8 the crusher alone kills and counts on ShrinkTuteWin.
		play = new Play(8, "run 12", "enter crusher wheelie", "run 0.02", "leave crusher wheelie");
		Assert.Contains("wheelie position (-96.535, -7.344, -4) scale (1, 1, 1) forward (0, 0, 1) ConstantForce on Player on renderer off", play.Do("print wheelie"));
		Assert.Equal(1, ShrinkTuteWin.killCount);
		play = Level5();
		// Each robot is killed once, so the count reaches 4 in both levels.
		foreach (string robot in new[] { "wheelie", "hover", "magno", "shrink" }) play.Do("enter stompHead " + robot, "enter stompShadow " + robot, "run 0.1");
		Assert.Equal(4, Win.killCount);
		play = new Play(8, "run 12", "enter shrinkDrop wheelie", "run 4");
		foreach (string robot in new[] { "wheelie", "hover", "magno", "shrink" }) play.Do("enter crusher " + robot, "enter stompHead " + robot, "enter stompShadow " + robot, "run 0.1");
		Assert.Equal(4, ShrinkTuteWin.killCount);
	}

	[Fact]
	public void MagnetFollowsRoomsSwitchesAndPullsInRange()
	{
		// Hover at magnoStart in scene 6 turns the magnet trial on. The metal falls at -6 after
		// the space toggles and at 31, 17. At 31, 14 it is pulled to -6.08.
		var play = new Play(6, "run 10", "enter magnoStart hover", "run 3");
		Assert.True(Magnet_trial.IsActive);
		Assert.Contains("velocity (0, -6", play.Do("print metal"));
		play.Do("key space", "run 0.5");
		Assert.Contains("velocity (0, -6, 0)", play.Do("print metal"));
		play.Do("key space", "pos metal 31 17 -8", "run 0.5");
		Assert.Contains("velocity (0, -6, 0)", play.Do("print metal"));
		play.Do("pos metal 31 14 -8", "run 0.02");
		Assert.Contains("velocity (0, -6.08, 0)", play.Do("print metal"));
		// The magnet tracks Magno's x, with y 17.5 at x 55 and 33 at x 70. At x 20 it is inactive
		// and out of range.
		play.Do("pos magno 55 8 -4", "run 0.02");
		Assert.Contains("magnet position (55, 17.5, -8)", play.Do("print magnet"));
		play.Do("pos magno 70 8 -4", "run 0.02");
		Assert.Contains("magnet position (70, 33, -8)", play.Do("print magnet"));
		play.Do("pos magno 20 8 -4", "run 0.02");
		Assert.False(Magnet_trial.IsActive || Magnet_trial.inRange);
		// Touching the metal connects it and plays the connect sound; leaving disconnects it.
		play.Do("enter metal magno");
		Assert.True(Magnet_trial.Connected);
		Assert.Contains("sounds [metal.MagnetConnectedSound]", play.Do("print metal"));
		play.Do("leave metal magno");
		Assert.False(Magnet_trial.Connected);
	}

	[Fact]
	public void ShrinkHalvesUsesPipeDoorsOnlyShrunkAndBoxesKillIt()
	{
		// At full size, return at the pipe door leaves Shrink at (9, 0, -4). Space halves its
		// scale with the shrinkDown sound.
		var play = Level5("key 4", "run 2", "enter pipeDoor shrink", "key return", "run 0.02");
		Assert.Contains("shrink position (9, 0, -4) scale (1, 1, 1)", play.Do("print shrink"));
		play.Do("key space", "run 0.02");
		Assert.Contains("scale (0.5, 0.5, 0.5) forward (0, 0, 1) ConstantForce on Player4 on ShrinkMove on renderer on animation jump sounds [shrink.shrinkDown]", play.Do("print shrink"));
		// Shrunk, return sends it through the pipe to (-39.5, -14, -4) and sets pipeMove, and
		// space restores full scale.
		play.Do("key return", "run 0.02");
		Assert.Contains("shrink position (-39.5, -14, -4)", play.Do("print shrink"));
		Assert.True(Player4.pipeMove);
		play.Do("key space", "run 0.02");
		Assert.Contains("scale (1, 1, 1) forward (0, 0, 1) ConstantForce on Player4 on ShrinkMove on renderer on animation jump sounds [shrink.shrinkUp]", play.Do("print shrink"));
		// A box alone does not kill. Adding boxShadow kills Shrink at (36, -17.205) and sends box1
		// to (-23.626, 13.917), kinematic and without gravity.
		play.Do("pos box1 0 0 0", "enter box1 shrink", "run 0.1");
		Assert.Contains("renderer on", play.Do("print shrink"));
		play.Do("enter boxShadow shrink", "run 0.02");
		Assert.Contains("shrink position (36, -17.205, -4)", play.Do("print shrink"));
		Assert.Contains("box1 position (-23.626, 13.917, -4) scale (1, 1, 1) forward (-1, 0, 0) animation - sounds [] velocity (0, 0, 0) gravity off kinematic on", play.Do("print box1"));
	}

	[Fact]
	public void AnimationsFollowTheSelectedRobotAndItsKeys()
	{
		var play = Level5("key 2", "run 2");
		// With Hover selected, Magno stays idle. Only the selected robot shows move while a key is
		// held and stop after release.
		Assert.Contains("animation idle", play.Do("print magno"));
		play.Do("hold d", "run 0.1");
		Assert.Contains("animation move", play.Do("print hover"));
		play.Do("release d", "run 0.02");
		Assert.Contains("animation stop", play.Do("print hover"));
		play.Do("key 3", "run 2", "hold left", "run 0.1");
		Assert.Contains("animation move", play.Do("print magno"));
		Assert.Contains("animation idle", play.Do("print hover"));
		play.Do("release left", "run 0.02");
		Assert.Contains("animation stop", play.Do("print magno"));
		// Lifted off the ground Magno shows jump. After a space press on the ground, the same lift
		// shows stopMagneted instead.
		play.Do("pos magno 6 5 -4", "run 0.02");
		Assert.Contains("animation jump", play.Do("print magno"));
		play.Do("pos magno 6 0 -4", "run 0.02", "key space", "run 0.02");
		Assert.Contains("animation jump", play.Do("print magno"));
		play.Do("pos magno 6 5 -4", "run 0.02");
		Assert.Contains("animation stopMagneted", play.Do("print magno"));
	}
}
