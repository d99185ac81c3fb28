/*
 * Draws the in-game overlay with Unity's immediate-mode GUI and keeps a pause flag, a sound on/off
 * flag and three instruction-page flags. Update and the pause button in OnGUI share one toggle.
 * Pausing sets Time.timeScale to 0 and mutes the AudioListener. Resuming restores scale 1 and a
 * volume that follows the sound flag. Each OnGUI pass draws, back to front, the intro backgrounds,
 * enter prompts, pause and sound buttons, pause menu and ability icons, then a character-select
 * bar for each of Win, WheelieTuteWin, Hover_tute_win, MagnoTuteWin and ShrinkTuteWin that has a
 * nonzero IsCurrent. The script reads and writes static members of those classes, so clicks here
 * change their selected character and cameras. Visual feedback comes from reassigning a style's
 * normal and hover states to its other states rather than from separate styles.
 */
using UnityEngine;

public class HUD : MonoBehaviour {
	/// <summary>
	/// These styles are set in the Inspector, but many of them have their normal and hover states
	/// rewritten at runtime, so the Inspector look only holds until OnGUI first changes them.
	/// </summary>
	public GUIStyle CharacterSelectBG;
	public GUIStyle WheelieCharacterSelect;
	public GUIStyle HoverCharacterSelect;
	public GUIStyle MagnoCharacterSelect;
	public GUIStyle ShrinkCharacterSelect;
	public GUIStyle PauseMenuStyle;
	public GUIStyle SoundControl;
	public GUIStyle WheelieIntroBG;
	public GUIStyle HoverIntroBG;
	public GUIStyle MagnoIntroBG;
	public GUIStyle ShrinkIntroBG;
	public GUIStyle CinemaBlack;
	public GUIStyle PauseInstructions1;
	public GUIStyle PauseInstructions2;
	public GUIStyle PauseInstructions3;
	public GUIStyle QuitButton;
	public GUIStyle ResumeButton;
	public GUIStyle InstructionsButton;
	public GUIStyle PauseMenu;
	public GUIStyle screenFade;
	public GUIStyle menuButton;
	public GUIStyle next;
	public GUIStyle back;
	public float buttonWidth = 50f;
	public float buttonHeight = 50f;
	public GUIStyle wheelieAbl;
	public GUIStyle hoverAbl;
	public GUIStyle magnoAbl;
	public GUIStyle shrinkAbl;
	public GUIStyle AblBG;
	public GUIStyle charBG;
	public GUIStyle enter;
	/// <summary>
	/// soundon is the player's chosen sound setting and is kept through a pause. Pausing forces the
	/// volume to 0 without touching this flag, so resuming can put the volume back to 1 or 0 from
	/// it.
	/// </summary>
	private bool soundon = true;
	/// <summary>
	/// Both the Esc key in Update and the pause button in OnGUI flip this flag. It gates the pause
	/// menu, the sound button's clicks and every character-select bar.
	/// </summary>
	private bool pauseEnabled;//if true: game is paused
	/// <summary>
	/// pauseMenu starts true and every resume path sets it true again. The pause menu draws only
	/// when both this flag and pauseEnabled are true.
	/// </summary>
	private bool pauseMenu = true;
	/// <summary>
	/// The next and back buttons move between these three flags one page at a time. Every resume
	/// path clears all three, so the pause menu reopens without a page showing.
	/// </summary>
	private bool showInstructions1 = false;
	private bool showInstructions2 = false;
	private bool showInstructions3 = false;
	
	// Use this for initialization
	void Start ()//set pause to false and pausemenu to true for when game starts
	{
		pauseEnabled = false;//pause is false at the start of game
		pauseMenu = true;//pause menu to be shown
		// Time.timeScale is global and keeps its value across scene loads, so setting it here
		// means the scene never starts frozen by an earlier pause.
		Time.timeScale = 1.0f;////time in the game runs at normal rate, that means that everything is working normally
		// The pause, menu and character buttons all need a visible cursor to be clicked.
		Screen.showCursor = true;//turn cursor on so that menu is operational
	}
	
	// Update is called once per frame
	void Update ()
	{
		// GetKeyDown is true only on the frame the key goes down, so holding Esc toggles once. It
		// still works while paused because Update keeps running when Time.timeScale is 0.
		if (Input.GetKeyDown("escape"))//if esc key is pressed then activate the pause menu
		{
			// The resume branch does the same steps as the pause button and the Resume button in
			// OnGUI: scale back to 1, and volume 1 or 0 depending on soundon.
			if (pauseEnabled == true)//if the pause is true and the escape key is pressed then unpuase the game
			{
				pauseEnabled = false;//pause set to false
				Time.timeScale = 1.0f;
				pauseMenu = true;
				if (soundon == true)
				{
					AudioListener.volume = 1;
				} else if (soundon == false)
				{
					AudioListener.volume = 0;
				}
				
				// Clearing the pages here means the next pause shows the menu itself, not the page
				// that was open when Esc was pressed.
				showInstructions1 = false;
				showInstructions2 = false;
				showInstructions3 = false;
				
			} else if (pauseEnabled == false)//if pause is false and the escape key is pressed then pause itss true and the game is paused
			{
				// The pause branch sets timeScale to 0, which makes Time.deltaTime 0 and stops
				// FixedUpdate. Both sound branches set the volume to 0, so the game is silent
				// while paused whatever soundon says. soundon itself is left unchanged.
				pauseEnabled = true;
				Time.timeScale = 0;
				
				if (soundon == true)
				{
					AudioListener.volume = 0;
				} else if (soundon == false)
				{
					AudioListener.volume = 0;
				}
			}
		}
	}

/// <summary>
/// OnGUI can run several times per frame (layout, repaint and input events), so all drawing and
/// click handling below is redone on each pass. GUI.Button returns true only on the pass that
/// handles the click, and later draws appear over earlier ones.
/// </summary>
void OnGUI()//used to control all the buttons and GUI/UI on control
{	
	// Both intro backgrounds are drawn full screen on every pass. What each shows depends on which
	// state is currently in its normal slot. That slot is set just below, after drawing, so a
	// change in the intro flags shows from the next pass on.
	GUI.Box (new Rect(0f,0f, Screen.width, Screen.height), string.Empty, WheelieIntroBG);
	GUI.Box (new Rect(0f,0f, Screen.width, Screen.height), string.Empty, HoverIntroBG);
	// wheelieIntroShowed true puts the style's active state into normal, and false puts its hover
	// state there. HoverIntroShowed does the same, comparing 1 against any other value.
	if(WheelieTuteWin.wheelieIntroShowed == true)
	{
		WheelieIntroBG.normal = WheelieIntroBG.active;
	}
	else if(WheelieTuteWin.wheelieIntroShowed == false)
	{
		WheelieIntroBG.normal = WheelieIntroBG.hover;
	}
	if(Hover_tute_win.HoverIntroShowed == 1)
	{
		HoverIntroBG.normal = HoverIntroBG.active;
	}
	else if(Hover_tute_win.HoverIntroShowed != 1)
	{
		HoverIntroBG.normal = HoverIntroBG.hover;
	}
	// The Magno and Shrink intros work differently. Their box is drawn only while the intro value
	// is exactly 1, and their styles are never changed here.
	if(MagnoTuteWin.MagnoIntroShowed == 1)
	{
		GUI.Box (new Rect(0f,0f, Screen.width, Screen.height), string.Empty, MagnoIntroBG);
	}
	if(ShrinkTuteWin.ShrinkIntroShowed == 1)
	{
		GUI.Box (new Rect(0f,0f, Screen.width, Screen.height), string.Empty, ShrinkIntroBG);
	}

	// The enter prompt sits at the bottom right. At 1920x1080: x = 1920 - (1920/17)*2 ≈ 1694.1, y
	// = 1080 - 67 - 48 = 965, width 192. The 67 comes from Screen.height / 8 / 2 being integer
	// division, 135/2 = 67. The Switch_Hover box is 1920/20 = 96 high and the other three are
	// 1080/15 = 72. If several flags are set, the boxes draw in the same spot.
	if(Switch_Hover.EnterShow == true)
	{
		GUI.Box (new Rect((Screen.width - ((Screen.width / 17f) * 2)), Screen.height - Screen.height / 8 / 2 - Screen.width / 40f, ((Screen.width / 20f) * 2), Screen.width / 20f), string.Empty,enter);
	}
	if(Switch_Shrink.EnterShow == true)
	{
		GUI.Box (new Rect((Screen.width - ((Screen.width / 17f) * 2)), Screen.height - Screen.height / 8 / 2 - Screen.width / 40f, ((Screen.width / 20f) * 2), Screen.height / 15f), string.Empty,enter);
	}
	if(Switch_Magno.EnterShow == true)
	{
		GUI.Box (new Rect((Screen.width - ((Screen.width / 17f) * 2)), Screen.height - Screen.height / 8 / 2 - Screen.width / 40f, ((Screen.width / 20f) * 2), Screen.height / 15f), string.Empty,enter);
	}
	if(Switch.EnterShow == true)
	{
		GUI.Box (new Rect((Screen.width - ((Screen.width / 17f) * 2)), Screen.height - Screen.height / 8 / 2 - Screen.width / 40f, ((Screen.width / 20f) * 2), Screen.height / 15f), string.Empty,enter);
	}
	// The pause toggle sits in the top right; at 1920x1080 it is at x = 1920 - 76.8 = 1843.2, y =
	// 27, size 64 x 54. It repeats the Esc logic in Update, and the two stay in step through
	// pauseEnabled.
	if(GUI.Button(new Rect(Screen.width - Screen.width / 25f, Screen.height / 40f, (Screen.width / 30f), (Screen.height / 20f)), string.Empty, PauseMenuStyle))//if the pause menu BUTTON is clicked
	{
		if(pauseEnabled == true)//if the game is paused when the button is clicked, the game is unpaused
		{
			Time.timeScale = 1.0f;//time in the game runs at normal rate, that means that everything is working normally
			pauseMenu = true;
			
			if(soundon == true)
			{
			AudioListener.volume = 1;
			} else if(soundon == false)
			{
			AudioListener.volume = 0;
			}
			pauseEnabled = false;
			showInstructions1 = false;
			showInstructions2 = false;
			showInstructions3 = false;
		} else if (pauseEnabled == false)//if the game is not paused when the button is clicked, it will run this code and pause the game and show the menu
		{
			Time.timeScale = 0;//time stops, this means that the game has been paused
		
		
				// The volume is muted in both cases. soundon is kept so that resuming can restore
				// the player's choice.
				if(soundon == true)
				{
				AudioListener.volume = 0;
				} else if(soundon == false)
				{
				AudioListener.volume = 0;
				}
				pauseEnabled = true; }
	}
	
	// The menu is drawn after the pause button, so screenFade and PauseMenu cover everything drawn
	// so far. The sound button and ability icons come later in this method and draw on top of it.
	if(pauseEnabled == true && pauseMenu == true)//if pause menu is true and pause is on the pause menu will show
	{																			
		GUI.Box (new Rect(0f,0f, Screen.width, Screen.height), string.Empty, screenFade);
		GUI.Box (new Rect(0f,0f, Screen.width, Screen.height), string.Empty, PauseMenu);
		
		// At 1920x1080 the four menu buttons are each 480 x 72 and stack on the left. Resume is at
		// y 180, this main menu button at 270, Instructions at 360 and Quit at 972. The height
		// terms use integer division, for example 540 - 270 = 270 here. Their x values differ
		// slightly through the divisors 2.15, 2.1, 2.05 and 2.2, giving about 67, 45.7, 23.4 and
		// 87.3.
		if (GUI.Button(new Rect(Screen.width / 2-Screen.width / 2.1f, Screen.height / 2-Screen.height / 4,Screen.width / 4f ,Screen.height / 15f), string.Empty, menuButton))//if button is clicked main menu is loaded and windows reset
		{																															//pause menu turned off, pause turned off
		pauseEnabled = false;
		// Static fields and Time.timeScale keep their values across LoadLevel. So sound, time
		// scale, the pressure pad flags, each IsCurrent and each playerActive are reset by hand
		// before returning to scene 0.
		soundon = true;
		Time.timeScale = 1.0f;
		AudioListener.volume = 1;
		
		Pressure_button.IsOn = false;//reset pressure pad
		Pressure_button.BoxOn = false;
		
		Win.IsCurrent = 0;//set all windows back to false/0
		WheelieTuteWin.IsCurrent = 0;
		Hover_tute_win.IsCurrent = 0;
		Hover_tute_win.HoverIntroShowed = 0;
		MagnoTuteWin.IsCurrent = 0;
		ShrinkTuteWin.IsCurrent = 0;
		
		Win.playerActive = false;//set all players to false
		WheelieTuteWin.playerActive = false;
		Hover_tute_win.playerActive = false;
		MagnoTuteWin.playerActive = false;
		ShrinkTuteWin.playerActive = false;
		
		// LoadLevel(0) loads the first scene in the build settings. The rest of this OnGUI pass
		// still runs afterwards with the reset values.
		Application.LoadLevel(0);
		}
		
		// This opens page 1. The page boxes are drawn after the four menu buttons, so they cover
		// them.
		if (GUI.Button(new Rect(Screen.width / 2-Screen.width / 2.05f, Screen.height / 2-Screen.height / 6,Screen.width / 4f ,Screen.height / 15f), string.Empty, InstructionsButton))//if button is clicked show instructions
		{
		showInstructions1 = true;
		}
		
		// Resume does the same work as Esc or the pause button when unpausing, including clearing
		// the pages.
		if (GUI.Button(new Rect(Screen.width / 2-Screen.width / 2.15f, Screen.height / 2-Screen.height / 3,Screen.width / 4f ,Screen.height / 15f), string.Empty, ResumeButton))//if the button is clicked then the game is unpaused, pause menu off, time runs and pause set to false
		{
		pauseEnabled = false;
		Time.timeScale = 1.0f;
		
		showInstructions1 = false;
		showInstructions2 = false;
		showInstructions3 = false;
		
		pauseMenu = true;
			if(soundon == true)
			{
			AudioListener.volume = 1;
			} else if(soundon == false)
			{
			AudioListener.volume = 0;
			}
		}
		
		// Application.Quit has no effect when running in the editor.
		if (GUI.Button(new Rect(Screen.width / 2-Screen.width / 2.2f, Screen.height / 2+Screen.height / 2.5f,Screen.width / 4f ,Screen.height / 15f), string.Empty, QuitButton))//quits the game 
		{
			Application.Quit();
		}
		
		// Pages are checked in order 1, 2, 3 within one pass, so pressing next on page 1 sets page
		// 2 and page 2 draws in that same pass. At 1920x1080 the back and next buttons sit at x =
		// 960 - 128 = 832 and x = 960 + 400 = 1360, both at y = 540 + 360 = 900, size 480 x 144.
		if(showInstructions1 == true)
		{
		GUI.Box (new Rect(0, 0, Screen.width, Screen.height), string.Empty, screenFade);
		GUI.Box (new Rect(0, 0, Screen.width, Screen.height), string.Empty, PauseInstructions1);
		
		if (GUI.Button(new Rect(Screen.width / 2-Screen.width / 15, Screen.height / 2+Screen.height / 3,Screen.width / 4f ,Screen.height / 7.5f), string.Empty, back))
		{
		showInstructions1 = false;
		}
		
		if (GUI.Button(new Rect(Screen.width / 2+Screen.width / 4.8f, Screen.height / 2+Screen.height / 3,Screen.width / 4f ,Screen.height / 7.5f), string.Empty, next))
		{
		showInstructions1 = false;
		showInstructions2 = true;
		}
		}
		
				if(showInstructions2 == true)
		{
		GUI.Box (new Rect(0, 0, Screen.width, Screen.height), string.Empty, screenFade);
		GUI.Box (new Rect(0, 0, Screen.width, Screen.height), string.Empty, PauseInstructions2);
		
		if (GUI.Button(new Rect(Screen.width / 2-Screen.width / 15, Screen.height / 2+Screen.height / 3,Screen.width / 4f ,Screen.height / 7.5f), string.Empty, back))
		{
		showInstructions2 = false;
		showInstructions1 = true;
		}
		
		if (GUI.Button(new Rect(Screen.width / 2+Screen.width / 4.8f, Screen.height / 2+Screen.height / 3,Screen.width / 4f ,Screen.height / 7.5f), string.Empty, next))
		{
		showInstructions2 = false;
		showInstructions3 = true;
		}
		}
		
				if(showInstructions3 == true)
		{
		GUI.Box (new Rect(0, 0, Screen.width, Screen.height), string.Empty, screenFade);
		GUI.Box (new Rect(0, 0, Screen.width, Screen.height), string.Empty, PauseInstructions3);
		
		if (GUI.Button(new Rect(Screen.width / 2-Screen.width / 15, Screen.height / 2+Screen.height / 3,Screen.width / 4f ,Screen.height / 7.5f), string.Empty, back))
		{
		showInstructions3 = false;
		showInstructions2 = true;
		}
		
		// Next on the last page sets no other page, so it closes the instructions and leaves the
		// pause menu showing.
		if (GUI.Button(new Rect(Screen.width / 2+Screen.width / 4.8f, Screen.height / 2+Screen.height / 3,Screen.width / 4f ,Screen.height / 7.5f), string.Empty, next))
		{
		showInstructions3 = false;
		}
		}
	}
	
	// The sound button sits one button-width left of the pause button, at x = 1766.4 when the
	// screen is 1920 wide. GUI.Button is evaluated before the pauseEnabled test, so the button is
	// still drawn while paused but its clicks then change nothing.
	if(GUI.Button(new Rect(Screen.width - Screen.width / 25f - Screen.width / 25f, Screen.height / 40f, (Screen.width / 30f), (Screen.height / 20f)), string.Empty, SoundControl) && pauseEnabled == false)//turn on and off music
		{
			if(soundon == false)//music is off so code will do the reverse
			{
			
			AudioListener.volume = 1;
			soundon = true;
			
			// Swapping normal and hover between onNormal and active is what shows the on or off
			// icon. The off branch below sets them the other way round.
			SoundControl.normal = SoundControl.onNormal;
			SoundControl.hover = SoundControl.active;
			
			}else //if music is true
			{
			
			AudioListener.volume = 0;
			soundon = false;
			
			SoundControl.normal = SoundControl.active;
			SoundControl.hover = SoundControl.onNormal;
			}
		}


// The ability panel and four icons are drawn on every pass at the top left, overlapping one
// another. Which icon looks lit depends only on its normal state, which the blocks below set after
// this draw, so this pass shows the states left by the previous pass. At 1920x1080 AblBG starts at
// x = -32, just past the left edge, and is 192 x 144.
GUI.Box (new Rect(0f-(Screen.width / 60f),Screen.height / 80f,(Screen.width / 15f) * 1.5f, (Screen.height / 12f) * 1.6f), string.Empty, AblBG);
GUI.Box (new Rect(Screen.width / 60f / 2f ,Screen.height / 35f,Screen.width / 20f * 1.5f, (Screen.height / 15f) * 1.5f), string.Empty, wheelieAbl);//skill set for each character to be shown in the top left hand corner 
GUI.Box (new Rect(Screen.width / 60f / 10f,Screen.height / 35f,Screen.width / 20f * 1.7f, (Screen.height / 15f) * 1.5f), string.Empty, hoverAbl);
GUI.Box (new Rect(Screen.width / 60f / 10f,Screen.height / 35f,Screen.width / 20f * 1.7f, (Screen.height / 15f) * 1.5f), string.Empty, magnoAbl);
GUI.Box (new Rect(Screen.width / 60f - Screen.width / 35f,Screen.height / 35f,Screen.width / 20f * 1.5f, (Screen.height / 15f) * 1.5f), string.Empty, shrinkAbl);
	
	// This block runs whenever Win.IsCurrent is nonzero, with values 1 to 4 naming the selected
	// character. A true player1 to player4 marks a character whose button ignores clicks and is
	// shown in its onActive state.
	if(Win.IsCurrent != 0)
	{
		// While paused, all icons and the panel are put in their hover state, the same look given
		// to every icon that is not selected.
		if(pauseEnabled == false)
		{
			// The select bar shows only while Win.eCamera is disabled. When it is enabled, the
			// else branch draws black bars over the top and bottom ninth of the screen (120 px
			// each at 1080 high) and puts every icon in hover.
			if(Win.eCamera.enabled == false)
			{
					AblBG.normal = AblBG.onNormal;
					
					// charBG is the panel behind the character buttons. At 1920x1080 the buttons
					// sit at x = 48, 181.3, 301.7 and 416, each 96 x 72 at y = 1080 - 36 - 36 =
					// 1008, so they end at the bottom edge.
					GUI.Box (new Rect(Screen.width / 60f, Screen.height - Screen.height / 20f - Screen.height / 15f/2, (Screen.width / 3.85f) , (Screen.height / 5f)), string.Empty, charBG);
					// The unbraced if makes the player flag test the button's body. A click
					// selects character 1 only when player1 is false, and then clears
					// playerActive, turns eventCamera off and turns transCamera on.
					if (GUI.Button(new Rect(Screen.width / 40f, Screen.height - Screen.height / 30f - Screen.height / 15f/2, (Screen.width / 20f), (Screen.height / 15f)), string.Empty, WheelieCharacterSelect))
					if(Win.player1 == false){
					Win.IsCurrent = 1;
					Win.playerActive = false;
					Win.eventCamera.enabled = false;
					Win.transCamera.enabled = true;
					}
					if (GUI.Button(new Rect((Screen.width / 45f * 2) + Screen.width / 20f, Screen.height - Screen.height / 30f - Screen.height / 15f/2, (Screen.width / 20f), (Screen.height / 15f)), string.Empty, HoverCharacterSelect))
					if(Win.player2 == false){
					Win.IsCurrent = 2;
					Win.playerActive = false;
					Win.eventCamera.enabled = false;
					Win.transCamera.enabled = true;
					}
					if (GUI.Button(new Rect((Screen.width / 35f * 2) + Screen.width / 20f * 2, Screen.height - Screen.height / 30f - Screen.height / 15f/2, (Screen.width / 20f), (Screen.height / 15f)), string.Empty, MagnoCharacterSelect))
					if(Win.player3 == false){
					Win.IsCurrent = 3;
					Win.playerActive = false;
					Win.eventCamera.enabled = false;
					Win.transCamera.enabled = true;
					}
					if (GUI.Button(new Rect((Screen.width / 30f * 2) + Screen.width / 20f * 3, Screen.height - Screen.height / 30f - Screen.height / 15f/2, (Screen.width / 20f), (Screen.height / 15f)), string.Empty, ShrinkCharacterSelect))
					if(Win.player4 == false){
					Win.IsCurrent = 4;
					Win.playerActive = false;
					Win.eventCamera.enabled = false;
					Win.transCamera.enabled = true;
					}
					// Styling runs after the clicks in the same pass, so a new selection shows at
					// once. The chosen character's button and icon get active and the others get
					// onNormal and hover. The icon moves to onActive while that character's
					// ability flag (IsSpeed, hovering or IsShrink) is set.
					if(Win.IsCurrent == 1)
					{
					WheelieCharacterSelect.normal = WheelieCharacterSelect.active;
					HoverCharacterSelect.normal = HoverCharacterSelect.onNormal;
					MagnoCharacterSelect.normal = MagnoCharacterSelect.onNormal;
					ShrinkCharacterSelect.normal = ShrinkCharacterSelect.onNormal;
					wheelieAbl.normal = wheelieAbl.active;
					hoverAbl.normal = hoverAbl.hover;
					magnoAbl.normal = magnoAbl.hover;
					shrinkAbl.normal = shrinkAbl.hover;
						if(Player.IsSpeed == true)
						{
						wheelieAbl.normal = wheelieAbl.onActive;
						}
					}
					if(Win.IsCurrent == 2)
					{
					WheelieCharacterSelect.normal = WheelieCharacterSelect.onNormal;
					HoverCharacterSelect.normal = HoverCharacterSelect.active;
					MagnoCharacterSelect.normal = MagnoCharacterSelect.onNormal;
					ShrinkCharacterSelect.normal = ShrinkCharacterSelect.onNormal;
					wheelieAbl.normal = wheelieAbl.hover;
					hoverAbl.normal = hoverAbl.active;
					magnoAbl.normal = magnoAbl.hover;
					shrinkAbl.normal = shrinkAbl.hover;
						if(Player2.hovering == true)
						{
						hoverAbl.normal = hoverAbl.onActive;
						}
					}
					if(Win.IsCurrent == 3)
					{
					WheelieCharacterSelect.normal = WheelieCharacterSelect.onNormal;
					HoverCharacterSelect.normal = HoverCharacterSelect.onNormal;
					MagnoCharacterSelect.normal = MagnoCharacterSelect.active;
					ShrinkCharacterSelect.normal = ShrinkCharacterSelect.onNormal;
					wheelieAbl.normal = wheelieAbl.hover;
					hoverAbl.normal = hoverAbl.hover;
					magnoAbl.normal = magnoAbl.hover;
					shrinkAbl.normal = shrinkAbl.hover;
						// For character 3 the icon goes from hover to active when
						// Magnet_trial.inRange is set, and to onActive when IsActive is also set.
						if(Magnet_trial.inRange == true)
						{
						magnoAbl.normal = magnoAbl.active;
						}
						if(Magnet_trial.inRange == true && Magnet_trial.IsActive == true)
						{
						magnoAbl.normal = magnoAbl.onActive;
						}
					}
					if(Win.IsCurrent == 4)
					{
					WheelieCharacterSelect.normal = WheelieCharacterSelect.onNormal;
					HoverCharacterSelect.normal = HoverCharacterSelect.onNormal;
					MagnoCharacterSelect.normal = MagnoCharacterSelect.onNormal;
					ShrinkCharacterSelect.normal = ShrinkCharacterSelect.active;
					wheelieAbl.normal = wheelieAbl.hover;
					hoverAbl.normal = hoverAbl.hover;
					magnoAbl.normal = magnoAbl.hover;
					shrinkAbl.normal = shrinkAbl.active;
						if(Player4.IsShrink == true)
						{
						shrinkAbl.normal = shrinkAbl.onActive;
						}
					}
					

					// These tests run last, so a character whose player flag is set always shows
					// onActive, overriding the selection styling above. Hover is set too, so the
					// button keeps that look under the mouse.
					if(Win.player1 == true)
					{
						WheelieCharacterSelect.normal = WheelieCharacterSelect.onActive;
						WheelieCharacterSelect.hover = WheelieCharacterSelect.onActive;
					}
					if(Win.player2 == true)
					{
						HoverCharacterSelect.normal = HoverCharacterSelect.onActive;
						HoverCharacterSelect.hover = HoverCharacterSelect.onActive;
					}
					if(Win.player3 == true)
					{
						MagnoCharacterSelect.normal = MagnoCharacterSelect.onActive;
						MagnoCharacterSelect.hover = MagnoCharacterSelect.onActive;
					}
					if(Win.player4 == true)
					{
						ShrinkCharacterSelect.normal = ShrinkCharacterSelect.onActive;
						ShrinkCharacterSelect.hover = ShrinkCharacterSelect.onActive;
					}
			}
			else
			{
					GUI.Box (new Rect(0, 0, Screen.width, Screen.height / 9), string.Empty ,CinemaBlack);
					GUI.Box (new Rect(0, Screen.height - Screen.height / 9, Screen.width, Screen.height / 9), string.Empty ,CinemaBlack);
					wheelieAbl.normal = wheelieAbl.hover;
					hoverAbl.normal = hoverAbl.hover;
					magnoAbl.normal = magnoAbl.hover;
					shrinkAbl.normal = shrinkAbl.hover;
					AblBG.normal = AblBG.hover;
			}
		}
		else
		{
					wheelieAbl.normal = wheelieAbl.hover;
					hoverAbl.normal = hoverAbl.hover;
					magnoAbl.normal = magnoAbl.hover;
					shrinkAbl.normal = shrinkAbl.hover;
					AblBG.normal = AblBG.hover;
		}
	}
	// Win and the tutorial blocks all write the same shared styles, so if more than one has a
	// nonzero IsCurrent, the last block to run decides the look. This block is skipped while
	// wheelieIntroShowed is true.
	if(WheelieTuteWin.IsCurrent != 0 && WheelieTuteWin.wheelieIntroShowed != true)
	{
		if(pauseEnabled == false)
		{
			// As in the Win block, the bar shows only while this class's eCamera is disabled;
			// otherwise it draws the black bars.
			if(WheelieTuteWin.eCamera.enabled == false)
			{
					AblBG.normal = AblBG.onNormal;
					
					GUI.Box (new Rect(Screen.width / 60f, Screen.height - Screen.height / 20f - Screen.height / 15f/2, (Screen.width / 3.85f) , (Screen.height / 5f)), string.Empty, charBG);
					if (GUI.Button(new Rect(Screen.width / 40f, Screen.height - Screen.height / 30f - Screen.height / 15f/2, (Screen.width / 20f), (Screen.height / 15f)), string.Empty, WheelieCharacterSelect))
					WheelieTuteWin.IsCurrent = 1;
					if (GUI.Button(new Rect((Screen.width / 45f * 2) + Screen.width / 20f, Screen.height - Screen.height / 30f - Screen.height / 15f/2, (Screen.width / 20f), (Screen.height / 15f)), string.Empty, HoverCharacterSelect))
					{}
					if (GUI.Button(new Rect((Screen.width / 35f * 2) + Screen.width / 20f * 2, Screen.height - Screen.height / 30f - Screen.height / 15f/2, (Screen.width / 20f), (Screen.height / 15f)), string.Empty, MagnoCharacterSelect))
					{}
					if (GUI.Button(new Rect((Screen.width / 30f * 2) + Screen.width / 20f * 3, Screen.height - Screen.height / 30f - Screen.height / 15f/2, (Screen.width / 20f), (Screen.height / 15f)), string.Empty, ShrinkCharacterSelect))
					{}
					
					// Only the Wheelie button and icon are styled here. The other buttons keep
					// whatever look earlier blocks or the Inspector gave them.
					if(WheelieTuteWin.IsCurrent == 1)
					{
					WheelieCharacterSelect.normal = WheelieCharacterSelect.active;
					wheelieAbl.normal = wheelieAbl.active;
						if(Player.IsSpeed == true)
						{
						wheelieAbl.normal = wheelieAbl.onActive;
						}
					}
			}
			else
			{
					GUI.Box (new Rect(0, 0, Screen.width, Screen.height / 9), string.Empty ,CinemaBlack);
					GUI.Box (new Rect(0, Screen.height - Screen.height / 9, Screen.width, Screen.height / 9), string.Empty ,CinemaBlack);
					AblBG.normal = AblBG.hover;
					wheelieAbl.normal = wheelieAbl.hover;
					hoverAbl.normal = hoverAbl.hover;
					magnoAbl.normal = magnoAbl.hover;
					shrinkAbl.normal = shrinkAbl.hover;
			}
		}
		else
		{
					AblBG.normal = AblBG.hover;
					wheelieAbl.normal = wheelieAbl.hover;
					hoverAbl.normal = hoverAbl.hover;
					magnoAbl.normal = magnoAbl.hover;
					shrinkAbl.normal = shrinkAbl.hover;
		}
	}
	// This works like the Win block, but only characters 1 and 2 can be chosen. It is skipped
	// while HoverIntroShowed equals 1, and the Magno and Shrink buttons are drawn but do nothing.
	if(Hover_tute_win.IsCurrent != 0 && Hover_tute_win.HoverIntroShowed != 1)
	{
		if(pauseEnabled == false)
		{
			if(Hover_tute_win.eCamera.enabled == false)
			{
					AblBG.normal = AblBG.onNormal;
					
					GUI.Box (new Rect(Screen.width / 60f, Screen.height - Screen.height / 20f - Screen.height / 15f/2, (Screen.width / 3.85f) , (Screen.height / 5f)), string.Empty, charBG);
					if (GUI.Button(new Rect(Screen.width / 40f, Screen.height - Screen.height / 30f - Screen.height / 15f/2, (Screen.width / 20f), (Screen.height / 15f)), string.Empty, WheelieCharacterSelect))
					if(Hover_tute_win.player1 == false){
					Hover_tute_win.IsCurrent = 1;
					Hover_tute_win.playerActive = false;
					Hover_tute_win.eventCamera.enabled = false;
					Hover_tute_win.transCamera.enabled = true;}
					if (GUI.Button(new Rect((Screen.width / 45f * 2) + Screen.width / 20f, Screen.height - Screen.height / 30f - Screen.height / 15f/2, (Screen.width / 20f), (Screen.height / 15f)), string.Empty, HoverCharacterSelect))
					if(Hover_tute_win.player2 == false){
					Hover_tute_win.IsCurrent = 2;
					Hover_tute_win.playerActive = false;
					Hover_tute_win.eventCamera.enabled = false;
					Hover_tute_win.transCamera.enabled = true;}
					if (GUI.Button(new Rect((Screen.width / 35f * 2) + Screen.width / 20f * 2, Screen.height - Screen.height / 30f - Screen.height / 15f/2, (Screen.width / 20f), (Screen.height / 15f)), string.Empty, MagnoCharacterSelect))
					{}
					if (GUI.Button(new Rect((Screen.width / 30f * 2) + Screen.width / 20f * 3, Screen.height - Screen.height / 30f - Screen.height / 15f/2, (Screen.width / 20f), (Screen.height / 15f)), string.Empty, ShrinkCharacterSelect))
					{}
					if(Hover_tute_win.IsCurrent == 1)
					{
					WheelieCharacterSelect.normal = WheelieCharacterSelect.active;
					HoverCharacterSelect.normal = HoverCharacterSelect.onNormal;
					wheelieAbl.normal = wheelieAbl.active;
					hoverAbl.normal = hoverAbl.hover;
						if(Player.IsSpeed == true)
						{
						wheelieAbl.normal = wheelieAbl.onActive;
						}
					}
					if(Hover_tute_win.IsCurrent == 2)
					{
					WheelieCharacterSelect.normal = WheelieCharacterSelect.onNormal;
					HoverCharacterSelect.normal = HoverCharacterSelect.active;
					wheelieAbl.normal = wheelieAbl.hover;
					hoverAbl.normal = hoverAbl.active;
						if(Player2.hovering == true)
						{
						hoverAbl.normal = hoverAbl.onActive;
						}
					}
					if(Hover_tute_win.player1 == true)
					{
						WheelieCharacterSelect.normal = WheelieCharacterSelect.onActive;
						WheelieCharacterSelect.hover = WheelieCharacterSelect.onActive;
					}
					if(Hover_tute_win.player2 == true)
					{
						HoverCharacterSelect.normal = HoverCharacterSelect.onActive;
						HoverCharacterSelect.hover = HoverCharacterSelect.onActive;
					}
			}
			else
			{
					GUI.Box (new Rect(0, 0, Screen.width, Screen.height / 9), string.Empty ,CinemaBlack);
					GUI.Box (new Rect(0, Screen.height - Screen.height / 9, Screen.width, Screen.height / 9), string.Empty ,CinemaBlack);
					wheelieAbl.normal = wheelieAbl.hover;
					hoverAbl.normal = hoverAbl.hover;
					magnoAbl.normal = magnoAbl.hover;
					shrinkAbl.normal = shrinkAbl.hover;
					AblBG.normal = AblBG.hover;
			}
		}
		else
		{
					wheelieAbl.normal = wheelieAbl.hover;
					hoverAbl.normal = hoverAbl.hover;
					magnoAbl.normal = magnoAbl.hover;
					shrinkAbl.normal = shrinkAbl.hover;
					AblBG.normal = AblBG.hover;
		}
	}
	// Character 3 can be picked here only when magnoActive is true as well as player3 being false.
	// AblBG is set to onActive in this block rather than onNormal.
	if(MagnoTuteWin.IsCurrent != 0 && MagnoTuteWin.MagnoIntroShowed != 1)
	{
		if(pauseEnabled == false)
		{
			if(MagnoTuteWin.eCamera.enabled == false)
			{
					AblBG.normal = AblBG.onActive;
					
					GUI.Box (new Rect(Screen.width / 60f, Screen.height - Screen.height / 20f - Screen.height / 15f/2, (Screen.width / 3.85f) , (Screen.height / 5f)), string.Empty, charBG);
					if (GUI.Button(new Rect(Screen.width / 40f, Screen.height - Screen.height / 30f - Screen.height / 15f/2, (Screen.width / 20f), (Screen.height / 15f)), string.Empty, WheelieCharacterSelect))
					if(MagnoTuteWin.player1 == false){
					MagnoTuteWin.IsCurrent = 1;
					MagnoTuteWin.playerActive = false;
					MagnoTuteWin.eventCamera.enabled = false;
					MagnoTuteWin.transCamera.enabled = true;}
					if (GUI.Button(new Rect((Screen.width / 45f * 2) + Screen.width / 20f, Screen.height - Screen.height / 30f - Screen.height / 15f/2, (Screen.width / 20f), (Screen.height / 15f)), string.Empty, HoverCharacterSelect))
					if(MagnoTuteWin.player2 == false){
					MagnoTuteWin.IsCurrent = 2;
					MagnoTuteWin.playerActive = false;
					MagnoTuteWin.eventCamera.enabled = false;
					MagnoTuteWin.transCamera.enabled = true;}
					if (GUI.Button(new Rect((Screen.width / 35f * 2) + Screen.width / 20f * 2, Screen.height - Screen.height / 30f - Screen.height / 15f/2, (Screen.width / 20f), (Screen.height / 15f)), string.Empty, MagnoCharacterSelect))
					if(MagnoTuteWin.player3 == false && MagnoTuteWin.magnoActive == true){
					MagnoTuteWin.IsCurrent = 3;
					MagnoTuteWin.playerActive = false;
					MagnoTuteWin.eventCamera.enabled = false;
					MagnoTuteWin.transCamera.enabled = true;}
					if (GUI.Button(new Rect((Screen.width / 30f * 2) + Screen.width / 20f * 3, Screen.height - Screen.height / 30f - Screen.height / 15f/2, (Screen.width / 20f), (Screen.height / 15f)), string.Empty, ShrinkCharacterSelect))
					{}
					if(MagnoTuteWin.IsCurrent == 1)
					{
					WheelieCharacterSelect.normal = WheelieCharacterSelect.active;
					HoverCharacterSelect.normal = HoverCharacterSelect.onNormal;
					wheelieAbl.normal = wheelieAbl.active;
					hoverAbl.normal = hoverAbl.hover;
					magnoAbl.normal = magnoAbl.hover;
					shrinkAbl.normal = shrinkAbl.hover;
						if(Player.IsSpeed == true)
						{
						wheelieAbl.normal = wheelieAbl.onActive;
						}
						// The Magno button's look follows magnoActive whichever character is
						// selected. While it is true the button shows onNormal with an active
						// hover; while false it shows onActive in both states.
						if(MagnoTuteWin.magnoActive == true)
						{
						MagnoCharacterSelect.normal = MagnoCharacterSelect.onNormal;
						MagnoCharacterSelect.hover = MagnoCharacterSelect.active;
						}
						else
						{
						MagnoCharacterSelect.normal = MagnoCharacterSelect.onActive;
						MagnoCharacterSelect.hover = MagnoCharacterSelect.onActive;
						}
					}
					else if(MagnoTuteWin.IsCurrent == 2)
					{
					WheelieCharacterSelect.normal = WheelieCharacterSelect.onNormal;
					HoverCharacterSelect.normal = HoverCharacterSelect.active;
					wheelieAbl.normal = wheelieAbl.hover;
					hoverAbl.normal = hoverAbl.active;
					magnoAbl.normal = magnoAbl.hover;
						if(Player2.hovering == true)
						{
						hoverAbl.normal = hoverAbl.onActive;
						}
						if(MagnoTuteWin.magnoActive == true)
						{
						MagnoCharacterSelect.normal = MagnoCharacterSelect.onNormal;
						MagnoCharacterSelect.hover = MagnoCharacterSelect.active;
						}
						else
						{
						MagnoCharacterSelect.normal = MagnoCharacterSelect.onActive;
						MagnoCharacterSelect.hover = MagnoCharacterSelect.onActive;
						}
					}
					else if(MagnoTuteWin.IsCurrent == 3)
					{
					WheelieCharacterSelect.normal = WheelieCharacterSelect.onNormal;
					HoverCharacterSelect.normal = HoverCharacterSelect.onNormal;
					wheelieAbl.normal = wheelieAbl.hover;
					hoverAbl.normal = hoverAbl.hover;
					magnoAbl.normal = magnoAbl.hover;
					shrinkAbl.normal = shrinkAbl.hover;
						// In this block the Magno icon depends on inRange as well as IsActive,
						// giving an active step before onActive.
						if(Magnet_trial.inRange == true)
						{
						magnoAbl.normal = magnoAbl.active;
						}
						if(Magnet_trial.inRange == true && Magnet_trial.IsActive == true)
						{
						magnoAbl.normal = magnoAbl.onActive;
						}
						if(MagnoTuteWin.magnoActive == true)
						{
						MagnoCharacterSelect.normal = MagnoCharacterSelect.active;
						MagnoCharacterSelect.hover = MagnoCharacterSelect.active;
						}
						else
						{
						MagnoCharacterSelect.normal = MagnoCharacterSelect.onActive;
						MagnoCharacterSelect.hover = MagnoCharacterSelect.onActive;
						}
					}
					if(MagnoTuteWin.player1 == true)
					{
						WheelieCharacterSelect.normal = WheelieCharacterSelect.onActive;
						WheelieCharacterSelect.hover = WheelieCharacterSelect.onActive;
					}
					if(MagnoTuteWin.player2 == true)
					{
						HoverCharacterSelect.normal = HoverCharacterSelect.onActive;
						HoverCharacterSelect.hover = HoverCharacterSelect.onActive;
					}
					if(MagnoTuteWin.player3 == true)
					{
						MagnoCharacterSelect.normal = MagnoCharacterSelect.onActive;
						MagnoCharacterSelect.hover = MagnoCharacterSelect.onActive;
					}
			}
			else
			{
					GUI.Box (new Rect(0, 0, Screen.width, Screen.height / 9), string.Empty ,CinemaBlack);
					GUI.Box (new Rect(0, Screen.height - Screen.height / 9, Screen.width, Screen.height / 9), string.Empty ,CinemaBlack);
					wheelieAbl.normal = wheelieAbl.hover;
					hoverAbl.normal = hoverAbl.hover;
					magnoAbl.normal = magnoAbl.hover;
					shrinkAbl.normal = shrinkAbl.hover;
					AblBG.normal = AblBG.hover;
			}
		}
		else
		{
					wheelieAbl.normal = wheelieAbl.hover;
					hoverAbl.normal = hoverAbl.hover;
					magnoAbl.normal = magnoAbl.hover;
					shrinkAbl.normal = shrinkAbl.hover;
					AblBG.normal = AblBG.hover;
		}
	}
	// All four characters can be chosen here, character 4 only while shrinkDrop is true. The block
	// is skipped while ShrinkIntroShowed equals 1, and AblBG uses onActive as in the Magno block.
	if(ShrinkTuteWin.IsCurrent != 0 && ShrinkTuteWin.ShrinkIntroShowed != 1)
	{
		if(pauseEnabled == false)
		{
			if(ShrinkTuteWin.eCamera.enabled == false)
			{
					AblBG.normal = AblBG.onActive;
					
					GUI.Box (new Rect(Screen.width / 60f, Screen.height - Screen.height / 20f - Screen.height / 15f/2, (Screen.width / 3.85f) , (Screen.height / 5f)), string.Empty, charBG);
					if (GUI.Button(new Rect(Screen.width / 40f, Screen.height - Screen.height / 30f - Screen.height / 15f/2, (Screen.width / 20f), (Screen.height / 15f)), string.Empty, WheelieCharacterSelect))
					if(ShrinkTuteWin.player1 == false){
					ShrinkTuteWin.IsCurrent = 1;
					ShrinkTuteWin.playerActive = false;
					ShrinkTuteWin.eventCamera.enabled = false;
					ShrinkTuteWin.transCamera.enabled = true;}
					if (GUI.Button(new Rect((Screen.width / 45f * 2) + Screen.width / 20f, Screen.height - Screen.height / 30f - Screen.height / 15f/2, (Screen.width / 20f), (Screen.height / 15f)), string.Empty, HoverCharacterSelect))
					if(ShrinkTuteWin.player2 == false){
					ShrinkTuteWin.IsCurrent = 2;
					ShrinkTuteWin.playerActive = false;
					ShrinkTuteWin.eventCamera.enabled = false;
					ShrinkTuteWin.transCamera.enabled = true;}
					if (GUI.Button(new Rect((Screen.width / 35f * 2) + Screen.width / 20f * 2, Screen.height - Screen.height / 30f - Screen.height / 15f/2, (Screen.width / 20f), (Screen.height / 15f)), string.Empty, MagnoCharacterSelect))
					if(ShrinkTuteWin.player3 == false){
					ShrinkTuteWin.IsCurrent = 3;
					ShrinkTuteWin.playerActive = false;
					ShrinkTuteWin.eventCamera.enabled = false;
					ShrinkTuteWin.transCamera.enabled = true;}
					if (GUI.Button(new Rect((Screen.width / 30f * 2) + Screen.width / 20f * 3, Screen.height - Screen.height / 30f - Screen.height / 15f/2, (Screen.width / 20f), (Screen.height / 15f)), string.Empty, ShrinkCharacterSelect))
					if(ShrinkTuteWin.player4 == false && ShrinkTuteWin.shrinkDrop == true){
					ShrinkTuteWin.IsCurrent = 4;
					ShrinkTuteWin.playerActive = false;
					ShrinkTuteWin.eventCamera.enabled = false;
					ShrinkTuteWin.transCamera.enabled = true;}
					if(ShrinkTuteWin.IsCurrent == 1)
					{
					WheelieCharacterSelect.normal = WheelieCharacterSelect.active;
					HoverCharacterSelect.normal = HoverCharacterSelect.onNormal;
					MagnoCharacterSelect.normal = MagnoCharacterSelect.onNormal;
					wheelieAbl.normal = wheelieAbl.active;
					hoverAbl.normal = hoverAbl.hover;
					magnoAbl.normal = magnoAbl.hover;
					shrinkAbl.normal = shrinkAbl.hover;
						if(Player.IsSpeed == true)
						{
						wheelieAbl.normal = wheelieAbl.onActive;
						}
						// The Shrink button's look follows shrinkDrop the same way the Magno
						// button follows magnoActive above. It shows onNormal with an active hover
						// when true, and onActive in both states when false.
						if(ShrinkTuteWin.shrinkDrop == true)
						{
						ShrinkCharacterSelect.normal = ShrinkCharacterSelect.onNormal;
						ShrinkCharacterSelect.hover = ShrinkCharacterSelect.active;
						}
						else
						{
						ShrinkCharacterSelect.normal = ShrinkCharacterSelect.onActive;
						ShrinkCharacterSelect.hover = ShrinkCharacterSelect.onActive;
						}
					}
					else if(ShrinkTuteWin.IsCurrent == 2)
					{
					WheelieCharacterSelect.normal = WheelieCharacterSelect.onNormal;
					HoverCharacterSelect.normal = HoverCharacterSelect.active;
					MagnoCharacterSelect.normal = MagnoCharacterSelect.onNormal;
					wheelieAbl.normal = wheelieAbl.hover;
					hoverAbl.normal = hoverAbl.active;
					magnoAbl.normal = magnoAbl.hover;
					shrinkAbl.normal = shrinkAbl.hover;
						if(Player2.hovering == true)
						{
						hoverAbl.normal = hoverAbl.onActive;
						}
						if(ShrinkTuteWin.shrinkDrop == true)
						{
						ShrinkCharacterSelect.normal = ShrinkCharacterSelect.onNormal;
						ShrinkCharacterSelect.hover = ShrinkCharacterSelect.active;
						}
						else
						{
						ShrinkCharacterSelect.normal = ShrinkCharacterSelect.onActive;
						ShrinkCharacterSelect.hover = ShrinkCharacterSelect.onActive;
						}
					}
					else if(ShrinkTuteWin.IsCurrent == 3)
					{
					WheelieCharacterSelect.normal = WheelieCharacterSelect.onNormal;
					HoverCharacterSelect.normal = HoverCharacterSelect.onNormal;
					MagnoCharacterSelect.normal = MagnoCharacterSelect.active;
					wheelieAbl.normal = wheelieAbl.hover;
					hoverAbl.normal = hoverAbl.hover;
					magnoAbl.normal = magnoAbl.hover;
					shrinkAbl.normal = shrinkAbl.hover;
						// Here only Magnet_trial.IsActive is checked, so the icon goes straight
						// from hover to onActive with no active step.
						if(Magnet_trial.IsActive == true)
						{
						magnoAbl.normal = magnoAbl.onActive;
						}
						if(ShrinkTuteWin.shrinkDrop == true)
						{
						ShrinkCharacterSelect.normal = ShrinkCharacterSelect.onNormal;
						ShrinkCharacterSelect.hover = ShrinkCharacterSelect.active;
						}
						else
						{
						ShrinkCharacterSelect.normal = ShrinkCharacterSelect.onActive;
						ShrinkCharacterSelect.hover = ShrinkCharacterSelect.onActive;
						}
					}
					else if(ShrinkTuteWin.IsCurrent == 4)
					{
					WheelieCharacterSelect.normal = WheelieCharacterSelect.onNormal;
					HoverCharacterSelect.normal = HoverCharacterSelect.onNormal;
					MagnoCharacterSelect.normal = MagnoCharacterSelect.onNormal;
					wheelieAbl.normal = wheelieAbl.hover;
					hoverAbl.normal = hoverAbl.hover;
					magnoAbl.normal = magnoAbl.hover;
					shrinkAbl.normal = shrinkAbl.active;
						if(Player4.IsShrink == true)
						{
						shrinkAbl.normal = shrinkAbl.onActive;
						}
						if(ShrinkTuteWin.shrinkDrop == true)
						{
						ShrinkCharacterSelect.normal = ShrinkCharacterSelect.active;
						ShrinkCharacterSelect.hover = ShrinkCharacterSelect.active;
						}
						else
						{
						ShrinkCharacterSelect.normal = ShrinkCharacterSelect.onActive;
						ShrinkCharacterSelect.hover = ShrinkCharacterSelect.onActive;
						}
					}
					// The player flags again override the selection styling. ShrinkCharacterSelect
					// ends up onActive when player4 is set, even if shrinkDrop is true.
					if(ShrinkTuteWin.player1 == true)
					{
						WheelieCharacterSelect.normal = WheelieCharacterSelect.onActive;
						WheelieCharacterSelect.hover = WheelieCharacterSelect.onActive;
					}
					if(ShrinkTuteWin.player2 == true)
					{
						HoverCharacterSelect.normal = HoverCharacterSelect.onActive;
						HoverCharacterSelect.hover = HoverCharacterSelect.onActive;
					}
					if(ShrinkTuteWin.player3 == true)
					{
						MagnoCharacterSelect.normal = MagnoCharacterSelect.onActive;
						MagnoCharacterSelect.hover = MagnoCharacterSelect.onActive;
					}
					if(ShrinkTuteWin.player4 == true)
					{
						ShrinkCharacterSelect.normal = ShrinkCharacterSelect.onActive;
						ShrinkCharacterSelect.hover = ShrinkCharacterSelect.onActive;
					}
			}
			else
			{
					// The camera branch and the paused branch below match the other blocks: black
					// bars where the camera is on, and every icon plus the panel set to hover.
					GUI.Box (new Rect(0, 0, Screen.width, Screen.height / 9), string.Empty ,CinemaBlack);
					GUI.Box (new Rect(0, Screen.height - Screen.height / 9, Screen.width, Screen.height / 9), string.Empty ,CinemaBlack);
					wheelieAbl.normal = wheelieAbl.hover;
					hoverAbl.normal = hoverAbl.hover;
					magnoAbl.normal = magnoAbl.hover;
					shrinkAbl.normal = shrinkAbl.hover;
					AblBG.normal = AblBG.hover;
			}
		}
		else
		{
					wheelieAbl.normal = wheelieAbl.hover;
					hoverAbl.normal = hoverAbl.hover;
					magnoAbl.normal = magnoAbl.hover;
					shrinkAbl.normal = shrinkAbl.hover;
					AblBG.normal = AblBG.hover;
		}
	}
}

}
