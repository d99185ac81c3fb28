/*
 * Plays each level scene into the scene after it through a Play session. The session is built from
 * a scene number and text commands that run game time, press keys, move named robots into or out
 * of named areas, and print an object or the state. The tests then check the returned text or the
 * level scripts' static fields. Level scenes are 2, 4, 6, 8 and 9, and the state line gives the
 * scene reached, the saved level and the logged events. Later tests each pin one rule: progress
 * never goes back, the exit needs every robot, locked or busy robots ignore keys, the claw frees
 * Hover once, the pipe lever toggles, and pad lights need the plate.
 */
using UnityEngine;
using Xunit;

// Jobs 6 to 10: the five levels, from their first frame to the next scene.
public class LevelTests
{
	[Fact]
	public void Level1IntroPipeDropAndExitPad()
	{
		var play = new Play(2, "run 9");
		Assert.Contains("animation busted", play.Do("print exit.wheelieBusted"));
		Assert.Contains("signal position (0, 2, 10)", play.Do("print signal"));
		play.Do("key return", "run 0.1", "enter exit wheelie", "run 0.02");
		// A pad light stands at (0, 0, 16) while its robot is off the pad and at (0, 0, -8) while
		// on it, as the level 5 light test also shows.
		Assert.Contains("position (0, 0, -8)", play.Do("print exit.wheelieLight"));
		Assert.Contains("enter enter.normal", play.Do("gui"));
		play.Do("key return", "run 3.4");
		// The scene is still 2 at 3.4 seconds after Return and becomes 3 after 0.2 more, so the
		// change lands between 3.4 and 3.6 seconds; the other runs wait 3.6.
		Assert.StartsWith("scene 2", play.Do("state"));
		Assert.Equal("scene 3 timeScale 1 volume 1 cursor on level \"level2\" events [Have beat level 1, Deaths on level 1 = 0] quit no", play.Do("run 0.2", "state"));
	}

	[Fact]
	public void Level2LeversFreeHoverAndBothRobotsFinish()
	{
		var play = new Play(4, "run 10", "enter lever1 wheelie", "key return", "run 4");
		Assert.Contains("animation default sounds [door.doorSound] trigger on", play.Do("print door"));
		// Wheelie leaves each lever before entering the next, so only one lever area holds it when
		// Return is pressed.
		play.Do("leave lever1 wheelie", "enter lever2 wheelie", "key return", "run 4");
		Assert.Contains("move_platform on", play.Do("print platform2"));
		play.Do("leave lever2 wheelie", "enter lever3 wheelie", "key return", "run 4");
		Assert.Contains("Player2 on", play.Do("print hover"));
		Assert.Contains("animation open", play.Do("print claw"));
		// Keys 1 to 4 pick robots 1 to 4; freeing Hover hands it control, so the current robot is
		// 2.
		Assert.Equal(2, Hover_tute_win.IsCurrent);
		play.Do("enter exit wheelie", "enter exit hover", "key return", "run 3.6");
		Assert.Equal("scene 5 timeScale 1 volume 1 cursor on level \"level3\" events [Have beat level 2, Deaths on level 2 = 0] quit no", play.Do("state"));
	}

	[Fact]
	public void Level3ClingFreesMagnoAndThreeRobotsFinish()
	{
		var play = new Play(6, "run 10", "key 3", "run 0.1");
		// Key 3 came before Magno was freed, so Wheelie, robot 1, kept control.
		Assert.Equal(1, MagnoTuteWin.IsCurrent);
		play.Do("enter magnoStart hover", "run 3");
		Assert.Equal(3, MagnoTuteWin.IsCurrent);
		Assert.Contains("Player3 on", play.Do("print magno"));
		play.Do("key 1", "run 3", "key 3", "run 3");
		Assert.Equal(3, MagnoTuteWin.IsCurrent);
		play.Do("enter lever1 hover", "key return", "run 5");
		Assert.Contains("trigger on", play.Do("print door"));
		play.Do("enter plate wheelie", "run 0.1");
		Assert.Contains("plate.portal_emitter_green(Clone)", play.Do("list"));
		Assert.DoesNotContain("plate.portal_emitter_red(Clone)", play.Do("list"));
		play.Do("enter exit wheelie", "enter exit hover", "enter exit magno", "key return", "run 3.6");
		// Unlike the other levels, finishing level 3 logs no death count.
		Assert.Equal("scene 7 timeScale 1 volume 1 cursor on level \"level4\" events [Have beat level 3] quit no", play.Do("state"));
	}

	[Fact]
	public void Level4DropLeversAndFourRobotsFinish()
	{
		var play = new Play(8, "run 12", "enter shrinkDrop wheelie", "run 4");
		// Wheelie entering the drop area freed Shrink, which took control as robot 4.
		Assert.Equal(4, ShrinkTuteWin.IsCurrent);
		Assert.Contains("Player4 on", play.Do("print shrink"));
		play.Do("enter lever1 wheelie", "key return", "run 7");
		Assert.Contains("Platforms on", play.Do("print platform3"));
		play.Do("leave lever1 wheelie", "enter lever2 wheelie", "key return", "run 7");
		Assert.Contains("position (-2.4, 0, 0)", play.Do("print pipe"));
		play.Do("leave lever2 wheelie", "enter lever3 wheelie", "key return", "run 7");
		Assert.Contains("Platforms on", play.Do("print platform4"));
		play.Do("leave lever3 wheelie", "enter lever4 wheelie", "key return", "run 7");
		Assert.Contains("position (0, 15.8", play.Do("print stomp"));
		play.Do("enter exit wheelie", "enter exit hover", "enter exit magno", "enter exit shrink", "key return", "run 3.6");
		Assert.Equal("scene 9 timeScale 1 volume 1 cursor on level \"level5\" events [Have beat level 4, Deaths on level 4 = 0] quit no", play.Do("state"));
	}

	[Fact]
	public void Level5PlateLeversAndAllFourRobotsFinish()
	{
		var play = new Play(9, "run 6", "enter plate wheelie", "enter lever1 hover", "key return", "run 3");
		Assert.Contains("box1 position (-10.8", play.Do("print box1"));
		Assert.Contains("sounds [claw.clawMove]", play.Do("print claw"));
		play.Do("leave lever1 hover", "enter lever2 hover", "key return", "run 4");
		Assert.Contains("trigger on", play.Do("print door"));
		play.Do("leave lever2 hover", "enter lever3 hover", "key return", "run 3");
		Assert.Contains("gravity on kinematic off", play.Do("print box1"));
		play.Do("leave lever3 hover", "enter lever4 hover", "key return", "run 3");
		Assert.Contains("position (6, -13.395, 0) scale (1, 1, 1) forward (0, 0, 1) move_platform off", play.Do("print stomp"));
		play.Do("enter exit wheelie", "enter exit hover", "enter exit magno", "enter exit shrink", "key return", "run 3.6");
		Assert.Equal("scene 10 timeScale 1 volume 1 cursor on level \"level6\" events [Have beat level 5, Deaths on level 5 = 0] quit no", play.Do("state"));
	}

	[Fact]
	public void FinishingNeverMovesSavedProgressBack()
	{
		var play = new Play(0);
		// Level 2 is finished with level5 already saved, and afterwards the save still reads
		// level5 rather than level3, the name the level 2 run above records.
		PlayerPrefs.SetString("level", "level5");
		play.Do("run 0.02", "load 4", "run 10", "enter lever3 wheelie", "key return", "run 4", "enter exit wheelie", "enter exit hover", "key return", "run 3.6");
		Assert.StartsWith("scene 5 timeScale 1 volume 1 cursor on level \"level5\"", play.Do("state"));
	}

	[Fact]
	public void ReturnOnTheExitDoesNothingWithARobotMissing()
	{
		// Three robots on the pad with Shrink missing, in level 5 and then in level 4, leave the
		// scene unchanged, with nothing saved and no events logged.
		var play = new Play(9, "run 6", "enter plate wheelie", "enter exit wheelie", "enter exit hover", "enter exit magno", "key return", "run 4");
		Assert.StartsWith("scene 9 timeScale 1 volume 1 cursor on level \"\" events []", play.Do("state"));
		play = new Play(8, "run 12", "enter exit wheelie", "enter exit hover", "enter exit magno", "key return", "run 4");
		Assert.StartsWith("scene 8 timeScale 1 volume 1 cursor on level \"\" events []", play.Do("state"));
	}

	[Fact]
	public void RobotKeysAreDeadDuringEventsAndForLockedRobots()
	{
		var play = new Play(9, "run 6", "enter lever2 hover", "key return", "run 0.1", "key 2", "run 0.1");
		// Key 2 pressed 0.1 seconds into the lever's event leaves Wheelie in control.
		Assert.Equal(1, Win.IsCurrent);
		Win.player3 = true;
		play.Do("run 4", "key 3", "run 0.1");
		Assert.Equal(1, Win.IsCurrent);
		// Keys for robots not yet freed, Shrink in level 4 and Magno in level 3, do nothing.
		play = new Play(8, "run 12", "key 4", "run 0.1");
		Assert.Equal(1, ShrinkTuteWin.IsCurrent);
		play = new Play(6, "run 10", "key 3", "run 0.1");
		Assert.Equal(1, MagnoTuteWin.IsCurrent);
	}

	[Fact]
	public void HoverClawFreesHoverOnlyTheFirstTime()
	{
		var play = new Play(4, "run 10", "enter lever3 wheelie", "key return", "run 4", "key 1", "run 4");
		Assert.Equal(1, Hover_tute_win.IsCurrent);
		// A second Return at the same lever, with Wheelie back in control, neither frees Hover
		// again nor starts the claw event.
		play.Do("key return", "run 4");
		Assert.Equal(1, Hover_tute_win.IsCurrent);
		Assert.False(Camera_event_Hover.IsClaw);
	}

	[Fact]
	public void ShrinkPipeLeverFlipsThePipeOnEachPull()
	{
		var play = new Play(8, "run 12", "enter shrinkDrop wheelie", "run 4", "enter lever2 wheelie", "key return", "run 7");
		Assert.Contains("position (-2.4, 0, 0) scale (1, 1, 1) forward (0, 0, 1) PipeSound on animation - sounds [pipe.pipeSound]", play.Do("print pipe"));
		play.Do("key return", "run 7");
		// Each pull moves the pipe 3 units along x, from -2.4 to 0.6 and back to -2.4.
		Assert.Contains("position (0.6, 0, 0) scale (1, 1, 1) forward (0, 0, 1) PipeSound on animation - sounds [pipe.pipeSound]", play.Do("print pipe"));
		play.Do("key return", "run 7");
		Assert.Contains("position (-2.4, 0, 0)", play.Do("print pipe"));
	}

	[Fact]
	public void Level5PadLightsFollowRobotsOnlyWhileThePlateIsPressed()
	{
		var play = new Play(9, "run 6", "enter exit hover", "run 0.1");
		// Hover on the pad without the plate pressed leaves its light at z 16.
		Assert.Contains("position (0, 0, 16)", play.Do("print exit.hoverLight"));
		play.Do("enter plate wheelie", "run 0.1");
		Assert.Contains("position (0, 0, -8)", play.Do("print exit.hoverLight"));
		Assert.Contains("position (0, 0, 16)", play.Do("print exit.offlight2"));
		// Leaving the pad, or releasing the plate, sends the light back to z 16.
		play.Do("leave exit hover", "run 0.1");
		Assert.Contains("position (0, 0, 16)", play.Do("print exit.hoverLight"));
		play.Do("enter exit hover", "leave plate wheelie", "run 0.1");
		Assert.Contains("position (0, 0, 16)", play.Do("print exit.hoverLight"));
	}
}
