using UnityEngine;

/// <summary>
/// Escape toggles pause: time scale 0 and muted audio while paused, 1 and full volume when resumed.
/// Each exit path must restore both, or the next scene starts frozen or silent.
/// </summary>
public class PauseMenu : MonoBehaviour {

	//function of the pause menu.
	public string mainMenuSceneName; //name of the main menu.
	public Font pauseMenuFont; //font used in pause menu.

	private bool pauseEnabled; //if pause is enabled.
	private bool pauseInstructions; //if instructions are enabled.
	/// <summary>
	/// Pause menu and instructions are two pages shown only while paused, and the two flags below
	/// keep only one of them active.
	/// </summary>
	private bool pauseMenu = true; //pause menu.

	private string instructions = "Instructions:\nPress A and D buttons to move.\nPress SpaceBar to jump.\nPress F button to use powers.\nPress Enter to interact with objects.\nPress 1, 2, 3 or 4 to select your character."; //instructions in game menu.

	//initializes start occurance.
	void Start ()
	{
		pauseEnabled = false; //pause menu not enabled by default.
		pauseMenu = true; //only pause menu is displayed by default when you pause game..
		Time.timeScale = 1.0f; //time continues.
		AudioListener.volume = 1.0f; //sound volume is 100%.
		Screen.showCursor = true; //cursor can be seen.
	}

	//called every frame.
	void Update ()
	{
		if(Input.GetKeyDown("escape"))
		{
			if(pauseEnabled) //if the pausemenu is enabled then
			{
				pauseEnabled = false; //pause menu not enabled.
				Time.timeScale = 1.0f; //time continues.
				AudioListener.volume = 1.0f; //sound volume is 100%.
				pauseInstructions = false; //no instructions.
				// Unpausing with escape resets to the menu page so the next pause does not open on
				// instructions.
				pauseMenu = true; //display pause menu.

			}
			else if(!pauseEnabled) //if pause menu is not enabled then
			{
				pauseEnabled = true; //pause menu is enabled.
				AudioListener.volume = 0f; //no sound.
				Time.timeScale = 0.0f; //time stopped in the game.
			}
		}

	}

	//called for 2d rendering.
	void OnGUI()
	{
		// This sets the shared GUI skin, so the font reaches every other OnGUI drawn after it.
		GUI.skin.box.font = pauseMenuFont; //various menus will use pausemenu font.
		GUI.skin.button.font = pauseMenuFont; //various buttons will use the pausemenu font.
		if(pauseEnabled && pauseMenu)//if pausemenu is enabled and pause is enabled.
		{
			GUI.Box (new Rect(Screen.width /2 - 100, Screen.height /2 -100,250,250),"Pause Menu");//draw a box for pause menu.

			if(GUI.Button(new Rect(Screen.width /2 - 100, Screen.height /2 - 50,250,50),"Main Menu")) //button 1
			{
				pauseEnabled = false; //pausemenu not enabled.
				// Time and volume are restored before the scene load because both are global and
				// carry into the next scene.
				Time.timeScale = 1.0f; //time continues.
				AudioListener.volume = 1.0f; //sound is opened.
				// Scene index 0 is loaded; mainMenuSceneName is not used for this.
				Application.LoadLevel(0); //loads to main menu level.

			}

			if(GUI.Button(new Rect(Screen.width /2 - 100, Screen.height /2,250,50),"Instructions"))//button 2.
			{
				pauseInstructions = true; //show instructions menu.
				pauseMenu = false; //not in pause menu.
			}

			if(GUI.Button(new Rect(Screen.width /2 - 100, Screen.height /2 + 50,250,50),"Resume"))//button 3.
			{
				pauseEnabled = false; //pausemenu not enabled.
				Time.timeScale = 1.0f; //time continues.
				AudioListener.volume = 1.0f; //sound is opened.
				
			}


			if(GUI.Button(new Rect(Screen.width /2 - 100, Screen.height /2 + 100,250,50),"Quit Game"))//button 4.
			{
				Application.Quit();//quit game.
				
			}
			
		}

		if(pauseEnabled && pauseInstructions) //if pausemenu is enabled and instructions menu is enabled.
		{
			GUI.Box(new Rect(0, 0, Screen.width,Screen.height),"Instructions");  //draw a box for instructions menu.
			GUI.Label(new Rect(Screen.width / 2 - 140, Screen.height /2-200, 300,200),instructions); //instructions in game menu.

			if(GUI.Button(new Rect(Screen.width /2 - 150, Screen.height /5 * 3,300,100),"<< BACK") ) //button 1
			{
				pauseInstructions = false; //previous menu is that of pausemenu.
				pauseMenu = true; //display pause menu.

			}


		}
	}

}
