/*
 * Drives the title, pause, HUD, intro, comic and win scenes through the Play session, mostly by
 * clicking screen points and checking the gui command's text list of what was drawn. Each click is
 * followed by a 0.02 second frame in which the buttons drawn can answer it. The gui text is read
 * after a further frame, so the page the click opened has been drawn. Scene 0 is the title, odd
 * scenes 1 to 7 are the comics before the levels, and scene 10 is the win screen. The add command
 * puts a script into a scene for the pause menu and intro tests.
 */
using UnityEngine;
using Xunit;

// Jobs 1 to 5 and 11: title menu, pause menu, in-level HUD, Wheelie intro overlay, comics, win screen.
public class MenuTests
{
	// Title menu at 1920 x 1080: Start (300, 420), Instructions (300, 480), Exit (300, 580), Credits (300, 300).
	// Level select: level 1 (400, 300), 2 (850, 300), 3 (1300, 300), 4 (400, 600), 5 (850, 600); tabs 2 (900, 20), 3 (1500, 20).
	static readonly string[] levelButtons = { "400 300", "850 300", "1300 300", "400 600", "850 600" };

	[Fact]
	public void TitleMenuOpensLevelSelectChaptersCreditsAndExit()
	{
		var play = new Play(0, "run 0.02", "click 300 420", "run 0.02", "click 900 20", "run 0.02");
		Assert.Contains("ComingSoonGreen", play.Do("run 0.02", "gui"));
		play.Do("click 1500 20", "run 0.02");
		Assert.Contains("ComingSoonBlue", play.Do("run 0.02", "gui"));
		// (100, 20) and then (400, 900) take level select back to the title menu, where (300, 300)
		// opens the credits.
		play.Do("click 100 20", "run 0.02", "click 400 900", "run 0.02", "click 300 300", "run 0.02");
		Assert.Contains("creditsBG", play.Do("gui"));
		play.Do("click 400 900", "run 0.02");
		Assert.Contains("MainMenuBG", play.Do("run 0.02", "gui"));
		// Level 1's button loads scene 1, the comic that leads into scene 2, which is level 1's
		// own scene.
		play.Do("click 300 420", "run 0.02", "click 400 300", "run 0.02");
		Assert.StartsWith("scene 1", play.Do("state"));
		play = new Play(0, "run 0.02", "click 300 580", "run 0.02");
		Assert.EndsWith("quit yes", play.Do("state"));
	}

	/// <summary>
	/// A saved name outside level2 to level6, such as the empty string or level9, opens level 1
	/// only.
	/// </summary>
	[Theory]
	[InlineData("", 1)]
	[InlineData("level2", 2)]
	[InlineData("level3", 3)]
	[InlineData("level4", 4)]
	[InlineData("level5", 5)]
	[InlineData("level6", 6)]
	[InlineData("level9", 1)]
	public void SavedProgressUnlocksTheLevelsUpToIt(string saved, int onLevel)
	{
		// The scene each level button loads: the comic before each of levels 1 to 4, and scene 9
		// itself for level 5.
		int[] scenes = { 1, 3, 5, 7, 9 };
		for (int level = 1; level <= 5; level++)
		{
			var play = new Play(0);
			PlayerPrefs.SetString("level", saved);
			string gui = play.Do("run 0.02", "click 300 420", "run 0.02", "run 0.02", "gui");
			// For a save of level3, levels 1 and 2 draw as focused, level 3 as onHover, and levels
			// 4 and 5 as onNormal; clicking 4 or 5 stays at scene 0.
			string look = level < onLevel ? "focused" : level == onLevel ? "onHover" : "onNormal";
			Assert.Contains("chapter1Level" + level + " chapter1Level" + level + "." + look + "\n", gui + "\n");
			play.Do("click " + levelButtons[level - 1], "run 0.02");
			Assert.StartsWith("scene " + (level <= onLevel ? scenes[level - 1] : 0), play.Do("state"));
		}
	}

	[Fact]
	public void TitleCameraPansToArea4AndBackToArea1()
	{
		var play = new Play(0, "run 4.9");
		Assert.Contains("position (3.457, 0, -10)", play.Do("print menu"));
		var seen = new System.Collections.Generic.List<string>();
		// Split(' ')[2] is the x part of the position, as print gives the name, the word position
		// and then the vector.
		for (int second = 0; second < 80; second++) seen.Add(play.Do("run 1", "print menu").Split(' ')[2]);
		int area4 = seen.IndexOf("(66.257,"), back = seen.IndexOf("(24.457,"), area1 = seen.IndexOf("(3.357,");
		Assert.True(area4 > 0 && back > area4 && area1 > back, string.Join(" ", seen));
		// Three samples after first reading area 1 the camera is still there, so it rests at area
		// 1 rather than passing through.
		Assert.Equal("(3.357,", seen[area1 + 3]);
		play = new Play(0, "run 0.02");
		Engine.Objects.Find(o => o.name == "menu").GetComponent<Main_Menus>().transitionSpeed = 1; // the script's own speed
		Assert.Contains("position (24.558, 0, -10)", play.Do("run 28", "print menu"));
	}

	[Fact]
	public void InstructionsRunFromPage1To3AndBackToTheMenu()
	{
		var play = new Play(0, "run 0.02", "click 300 480", "run 0.02");
		Assert.Contains("InstructionsMenuBG", play.Do("run 0.02", "gui"));
		play.Do("click 1100 700", "run 0.02");
		Assert.Contains("InstructionsMenu2BG", play.Do("run 0.02", "gui"));
		play.Do("click 1100 700", "run 0.02");
		Assert.Contains("InstructionsMenu3BG", play.Do("run 0.02", "gui"));
		play.Do("click 1100 700", "run 0.02");
		string gui = play.Do("run 0.02", "gui");
		Assert.Contains("MainMenuBG", gui);
		Assert.DoesNotContain("InstructionsMenu", gui);
	}

	// The pause menu runs on the win screen's credits page, whose only button is out of its way.
	// Main Menu (900, 510), Instructions (900, 560), Resume (900, 610), Quit (900, 660), Back (900, 700).
	static Play Paused()
	{
		return new Play(10, "run 0.02", "click 900 800", "run 0.02", "add pause - PauseMenu", "run 0.02", "key escape", "run 0.02");
	}

	[Fact]
	public void PauseMenuPausesShowsInstructionsResumesAndQuits()
	{
		var play = Paused();
		// Pausing sets both time scale and volume to 0; Resume and a second Escape each put both
		// back to 1.
		Assert.StartsWith("scene 10 timeScale 0 volume 0", play.Do("state"));
		play.Do("click 900 560", "run 0.02");
		Assert.Contains("Press 1, 2, 3 or 4 to select your character.", play.Do("run 0.02", "gui"));
		play.Do("click 900 700", "run 0.02");
		Assert.Contains("\"Resume\"", play.Do("run 0.02", "gui"));
		play.Do("click 900 610", "run 0.02");
		Assert.StartsWith("scene 10 timeScale 1 volume 1", play.Do("state"));
		play.Do("key escape", "run 0.02", "click 900 660", "run 0.02");
		Assert.EndsWith("quit yes", play.Do("state"));
	}

	[Fact]
	public void EscapeTwiceAndMainMenuRestoreTimeAndSound()
	{
		var play = Paused();
		play.Do("key escape", "run 0.02");
		Assert.StartsWith("scene 10 timeScale 1 volume 1", play.Do("state"));
		play = Paused();
		play.Do("click 900 510", "run 0.02");
		Assert.StartsWith("scene 0 timeScale 1 volume 1", play.Do("state"));
	}

	// HUD at 1920 x 1080: pause (1870, 50), sound (1790, 50); paused menu: Main Menu (100, 300),
	// Instructions (100, 390), Resume (100, 210), Quit (100, 1000); pages: back (900, 950), next (1500, 950);
	// robot bar: Wheelie (90, 1040), Hover (220, 1040), Magno (340, 1040), Shrink (460, 1040).
	[Fact]
	public void HudPausesPagesSoundAndRobotBar()
	{
		var play = new Play(9, "run 5", "click 220 1040", "run 0.02");
		// In level 5 the bar click gives Hover control, and both HoverCharacterSelect and hoverAbl
		// draw in their active style.
		Assert.Contains("HoverCharacterSelect HoverCharacterSelect.active", play.Do("run 0.02", "gui"));
		Assert.Contains("hoverAbl hoverAbl.active", play.Do("gui"));
		play.Do("click 1790 50", "run 0.02");
		Assert.Contains("volume 0", play.Do("state"));
		play.Do("click 1790 50", "run 0.02");
		Assert.Contains("volume 1", play.Do("state"));
		play.Do("click 1870 50", "run 0.02");
		Assert.StartsWith("scene 9 timeScale 0 volume 0", play.Do("state"));
		play.Do("click 100 390", "run 0.02");
		Assert.Contains("PauseInstructions1", play.Do("run 0.02", "gui"));
		play.Do("click 1500 950", "run 0.02");
		Assert.Contains("PauseInstructions2", play.Do("run 0.02", "gui"));
		play.Do("click 1500 950", "run 0.02");
		Assert.Contains("PauseInstructions3", play.Do("run 0.02", "gui"));
		play.Do("click 900 950", "run 0.02");
		Assert.Contains("PauseInstructions2", play.Do("run 0.02", "gui"));
		play.Do("click 100 210", "run 0.02");
		Assert.StartsWith("scene 9 timeScale 1 volume 1", play.Do("state"));
		// With Wheelie on the plate and all four robots on the pad, the HUD draws the enter
		// prompt.
		play.Do("enter plate wheelie", "enter exit wheelie", "enter exit hover", "enter exit magno", "enter exit shrink", "run 0.02");
		Assert.Contains("enter enter.normal", play.Do("gui"));
		play.Do("click 1870 50", "run 0.02", "click 100 1000", "run 0.02");
		Assert.EndsWith("quit yes", play.Do("state"));
	}

	[Fact]
	public void HudSoundButtonIsDeadWhilePausedAndResumeKeepsTheChoice()
	{
		var play = new Play(9, "run 5", "click 1790 50", "run 0.02", "click 1870 50", "run 0.02", "click 1790 50", "run 0.02");
		// Volume stays 0 even though the sound button was clicked while paused, and Resume then
		// restores time but keeps the muted choice.
		Assert.Contains("timeScale 0 volume 0", play.Do("state"));
		play.Do("click 100 210", "run 0.02");
		Assert.Contains("timeScale 1 volume 0", play.Do("state"));
	}

	[Fact]
	public void HudMainMenuClearsTheLevelsSharedState()
	{
		var play = new Play(9, "run 5", "enter plate wheelie", "run 0.02");
		Assert.True(Win.playerActive && Pressure_button.IsOn && Win.IsCurrent == 1);
		play.Do("click 1870 50", "run 0.02", "click 100 300", "run 0.02");
		Assert.StartsWith("scene 0 timeScale 1 volume 1", play.Do("state"));
		// These static fields are set in level 5 and must read as cleared once Main Menu has
		// loaded the title.
		Assert.False(Win.playerActive || Pressure_button.IsOn || Pressure_button.BoxOn);
		Assert.Equal(0, Win.IsCurrent);
	}

	[Fact]
	public void HudKeepsLockedRobotsAndShowsLetterboxDuringEvents()
	{
		var play = new Play(6, "run 8", "click 340 1040", "run 0.02");
		// Clicking Magno on the bar before it is freed in level 3 leaves Wheelie in control, and
		// no letterbox is drawn outside an event.
		Assert.Equal(1, MagnoTuteWin.IsCurrent);
		Assert.DoesNotContain("CinemaBlack", play.Do("gui"));
		play.Do("enter lever1 wheelie", "key return", "run 0.04");
		Assert.Contains("CinemaBlack CinemaBlack.normal", play.Do("gui"));
	}

	[Fact]
	public void WheelieIntroOverlayHoldsTimeUntilReturn()
	{
		var play = new Play(10, "add intro - HUD_WheelieIntro", "run 1");
		// The intro overlay holds time scale and volume at 0 until Return, after which both go
		// back to 1.
		Assert.StartsWith("scene 10 timeScale 0 volume 0", play.Do("state"));
		Assert.Contains("WheelieIntroBG", play.Do("gui"));
		play.Do("key return", "run 0.04");
		Assert.StartsWith("scene 10 timeScale 1 volume 1", play.Do("state"));
		Assert.DoesNotContain("WheelieIntroBG", play.Do("gui"));
	}

	[Theory]
	[InlineData(1, 2, 31)]
	[InlineData(3, 4, 21)]
	[InlineData(5, 6, 21)]
	[InlineData(7, 8, 35)]
	public void ComicsLoadTheirLevelAfterTheirStagesOrOnReturn(int comic, int level, float seconds)
	{
		// For comic 1 the level loads between 29.5 and 31 seconds: at 29.5 the camera has left (0,
		// 0, -10) but the scene is still the comic, and 1.5 more seconds reach scene 2.
		var play = new Play(comic, "run " + (seconds - 1.5f));
		Assert.DoesNotContain("position (0, 0, -10)", play.Do("print camera"));
		if (comic != 7) Assert.Contains("position (0, 0, -79.665)", play.Do("print camera.speachBubble1"));
		Assert.StartsWith("scene " + comic, play.Do("state"));
		play.Do("run 1.5");
		Assert.StartsWith("scene " + level, play.Do("state"));
		play = new Play(comic, "run 1", "key return", "run 0.02");
		Assert.StartsWith("scene " + level, play.Do("state"));
	}

	[Fact]
	public void ComicStagesRunOneAtATime()
	{
		foreach (int comic in new[] { 1, 3 })
		{
			var play = new Play(comic, "run 7.5");
			string shown = play.Do("print camera"); // the first bubble's stage, after a longer pan and a shorter one
			// A camera that moved during these 1.4 seconds would mean the next stage had begun
			// before this one ended.
			Assert.Equal(shown, play.Do("run 1.4", "print camera"));
		}
	}

	[Fact]
	public void WinScreenCreditsBackAndMainMenu()
	{
		// (900, 800) opens the credits, (400, 900) goes back to the win page, and (900, 600) loads
		// the title scene.
		var play = new Play(10, "run 0.02", "click 900 800", "run 0.02");
		Assert.Contains("creditsBG", play.Do("run 0.02", "gui"));
		play.Do("click 400 900", "run 0.02");
		Assert.Contains("WinBG", play.Do("run 0.02", "gui"));
		play.Do("click 900 600", "run 0.02");
		Assert.StartsWith("scene 0", play.Do("state"));
	}
}
