using UnityEngine;
using System.Collections;



 /// <summary>
 /// Title-screen controller. Update drives the camera pan between four scenery areas while OnGUI
 /// draws whichever menus have their show flags set; several flags can be true in one frame and
 /// each block draws in order.
 /// </summary>
 public class Main_Menus : MonoBehaviour 
{ 
	
	
	/// <summary>
	/// Stays 1 unless the saved "level" string is exactly "level2" to "level6"; any other saved
	/// value, including a missing key, leaves only level 1 open.
	/// </summary>
	private  int onLevel = 1; //Saves what level the player last played.
	/// <summary>
	/// Guards Update from starting a new pan coroutine while one waits or moves the camera; it turns
	/// true as the coroutine starts and false once the camera reaches the stop.
	/// </summary>
	public bool transitionActive = false; //logic used to lock a players actions while viewing other realms.
	/// <summary>
	/// Areas run 1 to 4 and back: 1 to 2 to 3 to 4 forward, then 4 to 3 to 2 to 1 backward, with
	/// transitionForward telling areas 2 and 3 which way to go.
	/// </summary>
	public int currentarea = 1; //controls which realm the player is viewing.
	public bool transitionForward = true; //checks if the camera is moving forward.
	public bool showMainMenu = true;
	/// <summary>
	/// Seconds each coroutine waits before it moves the camera to the next stop.
	/// </summary>
	public int waitTime = 5; //real time the player has to view a realm.
	public float transitionSpeed = 1f; //speed in which the camera moves.

	public bool showInstructionsMenu;
	public bool showInstructionsMenu2;
	public bool showInstructionsMenu3;


	public bool showLevel1Select;
	public bool showLevel2Select;
	public bool showLevel3Select;
	public bool showCredits;
	public Font mainMenuFont;

	
	
	
	public GUIStyle creditButtonStyle;
	
	public GUIStyle StartButtonStyle;

	public GUIStyle InstructionsButtonStyle;

	public GUIStyle ExitButtonStyle;

	public GUIStyle MainMenuBG;

	public GUIStyle StartMenuBG;
	
	public GUIStyle StartMenu2BG;
	
	public GUIStyle StartMenu3BG;
	
	public GUIStyle InstructionsMenuBG;
	public GUIStyle InstructionsMenu2BG;
	public GUIStyle InstructionsMenu3BG;

	public GUIStyle creditsBG;

	public GUIStyle chapter1NextLevel;
	public GUIStyle chapter1Back;

	public GUIStyle chapter1Level1;
	public GUIStyle chapter1Level2;
	public GUIStyle chapter1Level3;
	public GUIStyle chapter1Level4;
	public GUIStyle chapter1Level5;
	public GUIStyle chapter1Level6;

	public GUIStyle chapter2NextLevel;
	public GUIStyle chapter2Back;

	public GUIStyle chapter2Level1;
	public GUIStyle chapter2Level2;
	public GUIStyle chapter2Level3;
	public GUIStyle chapter2Level4;
	public GUIStyle chapter2Level5;
	public GUIStyle chapter2Level6;

	public GUIStyle chapter3Back;

	public GUIStyle chapter3Level1;
	public GUIStyle chapter3Level2;
	public GUIStyle chapter3Level3;
	public GUIStyle chapter3Level4;
	public GUIStyle chapter3Level5;
	public GUIStyle chapter3Level6;


	public GUIStyle Tab;
	
	public GUIStyle ComingSoonBlue;
	public GUIStyle ComingSoonGreen;

	public static string savedLevel;




void Start()
{
	transitionActive = false; //transition not active on start.
	// Clears the marker on Win before the menu reads saved progress, so entering the menu never
	// keeps a level marked as current.
	Win.IsCurrent = 0; //resets the current level marker.
	savedLevel = PlayerPrefs.GetString("level"); //savedLevel function, gets the players current level from the player preferences.
	// Compares with the literal text "null", not a null reference; the checks below simply do not
	// match other values, so onLevel keeps 1.
	if(savedLevel != "null") //if the current level doesn't equal null
	{
	
	//load the spot where the player was in the level.
		if(savedLevel == "level2")
		{
			onLevel = 2;
		}
		if(savedLevel == "level3")
		{
			onLevel = 3;
		}
		if(savedLevel == "level4")
		{
			onLevel = 4;
		}
		if(savedLevel == "level5")
		{
			onLevel = 5;
		}
		if(savedLevel == "level6")
		{
			onLevel = 6;
		}
	}
}
	
/// <summary>
/// Starts the pan coroutine of the current area when none is running; transitionActive is set as
/// it starts, so only one coroutine waits and moves the camera at a time.
/// </summary>
void Update()
{
	// Area 1 is the left end, so the direction is always set back to forward here.
	if(currentarea == 1 && transitionActive == false) //if currentarea = 1 and transition is not active then
	{
		transitionForward = true; //camera can move forward.
		StartCoroutine(Area1());
	}
	
	if(currentarea == 2 && transitionActive == false && transitionForward == true) //if currentarea = 2, transition is not active, and camera can move forward then
	{
		StartCoroutine(Area2()); //Camera move from realm 1 to realm 2.
	}
	if(currentarea == 2 && transitionActive == false && transitionForward == false ) //if currentarea = 2, transition is not active, and camera cannot move forwad then
	{
		StartCoroutine(Area2Back()); //camera moves from realm 2 back to realm 1.
	}
	if(currentarea == 3 && transitionActive == false && transitionForward == true) //if currentarea = 3, transition is not active, and camera can move forward then
	{
		StartCoroutine(Area3()); //camera moves from realm 3 to realm 4.
	}
	if(currentarea == 3 && transitionActive == false && transitionForward == false ) //if currentarea = 3, transition is not active, and camera cannot move forwad then
	{
		StartCoroutine(Area3Back()); //camera moves from realm 3 back to realm 2.
	}
	// Area 4 has no direction check: it always sets backward and starts the return pan.
	if(currentarea == 4 && transitionActive == false) //if currentarea = 4 and transition is not active
	{
		transitionForward = false; //camera cannot move forward
		StartCoroutine(Area4()); //camera moves from realm 4 to realm 3.
	}
}

/// <summary>
/// Each area coroutine waits waitTime seconds, then moves every camera tagged MainCamera a step
/// each frame toward its stop x and changes currentarea once that x is reached. Stops: 3.457139,
/// 24.55421, 45.37231, 66.21339.
/// </summary>
IEnumerator Area1()
{
	transitionActive = true; //transition active becomes true, so Update starts no other pan.
	yield return new  WaitForSeconds(waitTime); //waits
	
	GameObject[] tags = GameObject.FindGameObjectsWithTag("MainCamera"); //finds camera based on tags.
	
	for(var i = 0; i < tags.Length; i++)
	{
		transitionActive = true; //transition active becomes true;
		
		// The step is transform.right * deltaTime * transitionSpeed, so at 60 fps and speed 1 each
		// call moves about 0.0167 units.
		while(tags[i].transform.position.x < 24.55421) //while the camera has not reached the point in the x coordinate
		{
			// Translate works in the camera's local space but uses this object's right vector, so
			// the pan follows this object's facing.
			tags[i].transform.Translate(transform.right * Time.deltaTime * transitionSpeed); //camera moves on the right.
			yield return null; //the next step comes in the next frame.
		}
			
		// Checked once the camera has reached the stop, which then changes the area.
		if(tags[i].transform.position.x >= 24.55421) //if camera is further than the certain point then
		{
			currentarea = 2; //realm becomes currentarea 2
			transitionActive = false; //transition is no longer active.
			
		}
	
	}
	
}
	
IEnumerator Area2()
{
	
	transitionActive = true; //transition active becomes true, so Update starts no other pan.
	yield return new  WaitForSeconds(waitTime); //waits
	
	GameObject[] tags = GameObject.FindGameObjectsWithTag("MainCamera"); //finds camera based on tags.
	
	for(var i = 0; i < tags.Length; i++)
	{
		transitionActive = true; //transition active becomes true;
		
		while(tags[i].transform.position.x < 45.37231) //while the camera has not reached the point in the x coordinate
		{
			tags[i].transform.Translate(transform.right * Time.deltaTime * transitionSpeed); //camera moves on the right.
			yield return null; //the next step comes in the next frame.
		}
			
		if(tags[i].transform.position.x >= 45.37231) //if camera is further than the certain point then
		{
			currentarea = 3; //realm becomes currentarea 3.
			transitionActive = false; //transition is no longer active.
			
		}
	
	}
	
}
	
IEnumerator Area3()
{
	
	transitionActive = true; //transition active becomes true, so Update starts no other pan.
	yield return new  WaitForSeconds(waitTime); //waits
	
	GameObject[] tags = GameObject.FindGameObjectsWithTag("MainCamera"); //finds camera based on tags.
	
	for(var i = 0; i < tags.Length; i++)
	{
		transitionActive = true; //transition active becomes true;
		
		while(tags[i].transform.position.x < 66.21339) //while the camera has not reached the point in the x coordinate
		{
			tags[i].transform.Translate(transform.right * Time.deltaTime * transitionSpeed); //camera moves on the right.
			yield return null; //the next step comes in the next frame.
		}
			
		if(tags[i].transform.position.x >= 66.21339) //if camera is further than the certain point then
		{
			currentarea = 4; //realm becomes currentarea 4.
			transitionActive = false; //transition is no longer active.
			
		}
	
	}
	
}

IEnumerator Area4()
{
	
	transitionActive = true; //transition active becomes true, so Update starts no other pan.
	yield return new  WaitForSeconds(waitTime); //waits.
	
	GameObject[] tags = GameObject.FindGameObjectsWithTag("MainCamera"); //finds camera based on tags.
	
	for(var i = 0; i < tags.Length; i++)
	{
		transitionActive = true; //transition active becomes true;
		
		// Moving back to the area 3 stop puts currentarea at 3, and Update then sends Area3Back
		// because transitionForward is false.
		while(tags[i].transform.position.x > 45.37231) //while the camera has not reached the point in the x coordinate
		{
			tags[i].transform.Translate(transform.right * -1 * Time.deltaTime * transitionSpeed); //camera moves back.
			yield return null; //the next step comes in the next frame.
		}
			
		if(tags[i].transform.position.x <= 45.37231) //if the camera is not past the certain point then
		{
			currentarea = 3; //realm becomes currentarea 3.
			transitionActive = false; //transition is no longer active.
			
		}
	
	}
	
}

IEnumerator Area3Back()
{
	
	transitionActive = true; //transition active becomes true, so Update starts no other pan.
	yield return new  WaitForSeconds(waitTime); //waits.
	
	GameObject[] tags = GameObject.FindGameObjectsWithTag("MainCamera"); //finds camera based on tags.
	
	for(var i = 0; i < tags.Length; i++)
	{
		transitionActive = true; //transition active becomes true;
		
		while(tags[i].transform.position.x > 24.55421) //while the camera has not reached the point in the x coordinate
		{
			tags[i].transform.Translate(transform.right * -1 * Time.deltaTime * transitionSpeed); //camera moves back.
			yield return null; //the next step comes in the next frame.
		}
			
		if(tags[i].transform.position.x <= 24.55421) //if the camera is not past the certain point then
		{
			currentarea = 2; //realm becomes currentarea 2.
			transitionActive = false; //transition is no longer active.
			
		}
	
	}
	
}

IEnumerator Area2Back()
{
	
	transitionActive = true; //transition active becomes true, so Update starts no other pan.
	yield return new  WaitForSeconds(waitTime); //waits.
	
	GameObject[] tags = GameObject.FindGameObjectsWithTag("MainCamera"); //finds camera based on tags.
	
	for(var i = 0; i < tags.Length; i++)
	{
		transitionActive = true; //transition active becomes true;
		
		while(tags[i].transform.position.x > 3.457139) //while the camera has not reached the point in the x coordinate
		{
			tags[i].transform.Translate(transform.right * -1 * Time.deltaTime * transitionSpeed); //camera moves back.
			yield return null; //the next step comes in the next frame.
		}
			
		if(tags[i].transform.position.x <= 3.457139) //if the camera is not past the certain point then
		{
			currentarea = 1; //realm becomes currentarea 1.
			transitionActive = false; //transition is no longer active.
			
		}
	
	}
	
}



/// <summary>
/// Writes the "level" key that Start reads; it must use the "levelN" form to unlock anything.
/// </summary>
public static void levelSave(string level) //save the player's position in the levels to player preferences.
{
	PlayerPrefs.SetString("level", level);
	print(level);
}


void OnGUI()
{
	if(showMainMenu == true)
	{
		
		
		// Sizes follow the screen, e.g. on 1920x1080 the panel is 768 wide and 648 tall (540 +
		// 108).
		GUI.Box(new Rect(0,0,Screen.width / 2.5f,Screen.height / 2+(Screen.height /10)), string.Empty, MainMenuBG);
		
		if(GUI.Button(new Rect(Screen.width / 20f,Screen.height / 2 - Screen.height / 4.1f,Screen.width / 2.7f,(Screen.height /10)),string.Empty, creditButtonStyle))
		{
			showCredits = true;
		}

		if(GUI.Button(new Rect(Screen.width / 9f,(Screen.height / 2 - Screen.height / 8.2f),Screen.width / 5.5f,Screen.height / 30),string.Empty, StartButtonStyle))
		{
			showLevel1Select = true;
		}
		
		if(GUI.Button(new Rect(Screen.width / 9f,(Screen.height / 2 - Screen.height / 15),Screen.width / 5.5f,Screen.height / 30),string.Empty, InstructionsButtonStyle))
		{
			showInstructionsMenu = true;
		}
		
		if(GUI.Button(new Rect(Screen.width / 9f,(Screen.height / 2 +Screen.height / 45),Screen.width / 5.5f,Screen.height / 30),string.Empty, ExitButtonStyle))
		{
			Application.Quit();
		}


	}

	// The credits Back button reuses the chapter2Back style.
	if(showCredits == true)
	{

		showMainMenu = false;
		GUI.Box(new Rect(0,0,Screen.width,Screen.height), string.Empty,creditsBG);

		
		        if(GUI.Button(new Rect(Screen.width / 10, Screen.height/3.7f* 3,Screen.width / 4f, Screen.height/7.5f),string.Empty, chapter2Back)) 
		        {
					showCredits = false;
					showMainMenu = true;
		         }
		
		
	}
	
	if(showLevel1Select == true)
	{
		showMainMenu = false;
		showLevel2Select = false;
		
		
		
		
		GUI.Box(new Rect(0,0,Screen.width,Screen.height), string.Empty, StartMenuBG);

		// The middle tab is centred: x = width/2 - width/6. The right tab sits at 2/3 of the
		// width.
		if(GUI.Button(new Rect(Screen.width / 2 - Screen.width / 3 / 2,0,Screen.width / 3,50),string.Empty, Tab))
		{

			showLevel1Select = false;
			showMainMenu = false;
			showLevel2Select = true;

		}
		if(GUI.Button(new Rect(Screen.width / 3 +Screen.width / 3,0,Screen.width / 3,50),string.Empty, Tab))
		{

			showLevel1Select = false;
			showMainMenu = false;
			showLevel3Select = true;
		}



		
		// Unlocked levels take their focused styles, the current level takes onHover/onActive and
		// locked levels take onNormal/onHover. This writes into the shared GUIStyle objects every frame,
		// so the look depends on onLevel at draw time.
		if(onLevel < 2)
		{
			chapter1Level1.normal = chapter1Level1.onHover;
			chapter1Level1.hover = chapter1Level1.onActive;
			chapter1Level2.normal = chapter1Level2.onNormal;
			chapter1Level2.hover = chapter1Level2.onHover;
			chapter1Level3.normal = chapter1Level3.onNormal;
			chapter1Level3.hover = chapter1Level3.onHover;
			chapter1Level4.normal = chapter1Level4.onNormal;
			chapter1Level4.hover = chapter1Level4.onHover;
			chapter1Level5.normal = chapter1Level5.onNormal;
			chapter1Level5.hover = chapter1Level5.onHover;

		}
		if(onLevel == 2)
		{
			chapter1Level1.normal = chapter1Level1.focused;
			chapter1Level1.hover = chapter1Level1.onFocused;
			chapter1Level2.normal = chapter1Level2.onHover;
			chapter1Level2.hover = chapter1Level2.onActive;
			chapter1Level3.normal = chapter1Level3.onNormal;
			chapter1Level3.hover = chapter1Level3.onHover;
			chapter1Level4.normal = chapter1Level4.onNormal;
			chapter1Level4.hover = chapter1Level4.onHover;
			chapter1Level5.normal = chapter1Level5.onNormal;
			chapter1Level5.hover = chapter1Level5.onHover;

		}
		if(onLevel == 3)
		{
			chapter1Level1.normal = chapter1Level1.focused;
			chapter1Level1.hover = chapter1Level1.onFocused;
			chapter1Level2.normal = chapter1Level2.focused;
			chapter1Level2.hover = chapter1Level2.onFocused;
			chapter1Level3.normal = chapter1Level3.onHover;
			chapter1Level3.hover = chapter1Level3.onActive;
			chapter1Level4.normal = chapter1Level4.onNormal;
			chapter1Level4.hover = chapter1Level4.onHover;
			chapter1Level5.normal = chapter1Level5.onNormal;
			chapter1Level5.hover = chapter1Level5.onHover;

		}
		if(onLevel == 4)
		{
			chapter1Level1.normal = chapter1Level1.focused;
			chapter1Level1.hover = chapter1Level1.onFocused;
			chapter1Level2.normal = chapter1Level2.focused;
			chapter1Level2.hover = chapter1Level2.onFocused;
			chapter1Level3.normal = chapter1Level3.focused;
			chapter1Level3.hover = chapter1Level3.onFocused;
			chapter1Level4.normal = chapter1Level4.onHover;
			chapter1Level4.hover = chapter1Level4.onActive;
			chapter1Level5.normal = chapter1Level5.onNormal;
			chapter1Level5.hover = chapter1Level5.onHover;
		}
		if(onLevel == 5)
		{
			chapter1Level1.normal = chapter1Level1.focused;
			chapter1Level1.hover = chapter1Level1.onFocused;
			chapter1Level2.normal = chapter1Level2.focused;
			chapter1Level2.hover = chapter1Level2.onFocused;
			chapter1Level3.normal = chapter1Level3.focused;
			chapter1Level3.hover = chapter1Level3.onFocused;
			chapter1Level4.normal = chapter1Level4.focused;
			chapter1Level4.hover = chapter1Level4.onFocused;
			chapter1Level5.normal = chapter1Level5.onHover;
			chapter1Level5.hover = chapter1Level5.onActive;
		}
		if(onLevel == 6)
		{
			chapter1Level1.normal = chapter1Level1.focused;
			chapter1Level1.hover = chapter1Level1.onFocused;
			chapter1Level2.normal = chapter1Level2.focused;
			chapter1Level2.hover = chapter1Level2.onFocused;
			chapter1Level3.normal = chapter1Level3.focused;
			chapter1Level3.hover = chapter1Level3.onFocused;
			chapter1Level4.normal = chapter1Level4.focused;
			chapter1Level4.hover = chapter1Level4.onFocused;
			chapter1Level5.normal = chapter1Level5.focused;
			chapter1Level5.hover = chapter1Level5.onFocused;

		}
		// Level buttons load every second scene index (1, 3, 5, 7, 9), each only once onLevel has
		// reached that level; level 1 is always open.
		if(GUI.Button(new Rect(Screen.width / 5, Screen.height/3.8f ,Screen.width / 7.5f, Screen.height/7.5f),string.Empty, chapter1Level1)) 
		{
			Application.LoadLevel(1);
		}
		if(GUI.Button(new Rect((Screen.width /2.3f), Screen.height/3.8f,Screen.width / 7.5f, Screen.height/7.5f),string.Empty, chapter1Level2)) 
		{
			if(onLevel >= 2)
			{
				Application.LoadLevel(3); 			
	    	}
		}   
		if(GUI.Button(new Rect((Screen.width /2 + Screen.width / 6), Screen.height/3.8f,Screen.width / 7.5f, Screen.height/7.5f),string.Empty, chapter1Level3)) 
		{
			if(onLevel >= 3)
			{
				Application.LoadLevel(5); 
			}
		}
		if(GUI.Button(new Rect(Screen.width / 5, Screen.height/3.8f*2 ,Screen.width / 7.5f, Screen.height/7.5f),string.Empty, chapter1Level4)) 
		{
			if(onLevel >= 4)
			{
				Application.LoadLevel(7); 
			}
		}
		if(GUI.Button(new Rect((Screen.width /2.3f), Screen.height/3.8f*2,Screen.width / 7.5f, Screen.height/7.5f),string.Empty, chapter1Level5)) 
		{
			if(onLevel >= 5)
			{
				Application.LoadLevel(9); 
			}
		}
		if(GUI.Button(new Rect(Screen.width / 5, Screen.height/3.8f*3,Screen.width / 4f, Screen.height/7.5f),string.Empty, chapter1Back)) 
		{
			showLevel1Select = false;
			showLevel2Select = false;
			showMainMenu = true;
		}
		if(GUI.Button(new Rect((Screen.width / 2 + Screen.width /20), Screen.height/3.8f*3,Screen.width / 4f, Screen.height/7.5f),string.Empty, chapter1NextLevel )) 
		{
			showLevel1Select = false;
			showMainMenu = false;
			showLevel2Select = true;
		}
	
	}
	
	
	
	// This chapter only draws backgrounds with a "coming soon" overlay and tabs, and has no level
	// buttons.
	if(showLevel2Select == true)
	{
		showMainMenu = false;
		showLevel1Select = false;

		
				GUI.Box (new Rect (0,0,Screen.width,Screen.height), string.Empty, StartMenu2BG);
		// Drawn after the chapter background so the overlay sits on top.
		GUI.Box (new Rect (0,0,Screen.width,Screen.height), string.Empty, ComingSoonGreen);

		if(GUI.Button(new Rect(0,0,Screen.width / 3,50),string.Empty, Tab))
		{
			
			showLevel1Select = false;
			showMainMenu = false;
			showLevel1Select = true;
		}
		if(GUI.Button(new Rect((Screen.width / 3 +Screen.width / 3),0,Screen.width / 3,50),string.Empty, Tab))
		{
			
			showLevel1Select = false;
			showMainMenu = false;
			showLevel3Select = true;
		}

		
	}
	
	if(showLevel3Select == true)
	{
		showMainMenu = false;
		showLevel1Select = false;
		showLevel2Select = false;
		
		GUI.Box (new Rect (0,0,Screen.width,Screen.height), string.Empty, StartMenu3BG);
		GUI.Box (new Rect (0,0,Screen.width,Screen.height), string.Empty, ComingSoonBlue);

		if(GUI.Button(new Rect(0,0,Screen.width / 3,50),string.Empty, Tab))
		{
			
			showLevel2Select = false;
			showMainMenu = false;
			showLevel1Select = true;
			showLevel3Select = false;
		}
		if(GUI.Button(new Rect(Screen.width / 2 -Screen.width / 3 / 2,0,Screen.width / 3,50),string.Empty, Tab))
		{
			
			showLevel1Select = false;
			showMainMenu = false;
			showLevel2Select = true;
			showLevel3Select = false;
		}
		
	}
	
	if(showInstructionsMenu == true)
	{
		showMainMenu = false;
		GUI.Box(new Rect(0,0,Screen.width,Screen.height), string.Empty,InstructionsMenuBG);

		
		        if(GUI.Button(new Rect(Screen.width / 5, Screen.height/5 * 3 ,Screen.width / 4f, Screen.height/7.5f),string.Empty, chapter2Back)) 
		        {
					showInstructionsMenu = false;
					showMainMenu = true;
		         }
		
		        if(GUI.Button(new Rect((Screen.width / 2 + Screen.width / 20), Screen.height/5 * 3 ,Screen.width / 4f, Screen.height/7.5f),string.Empty, chapter2NextLevel)) 
		        {
					showInstructionsMenu = false;
					showMainMenu = false;
					showInstructionsMenu2 = true;
		         }
		
	}
	
	// Instruction pages 2 and 3 never clear showMainMenu themselves, relying on page 1 having
	// already cleared it.
	if(showInstructionsMenu2 == true)
	{
		
		GUI.Box(new Rect(0,0,Screen.width,Screen.height), string.Empty,InstructionsMenu2BG);
		 
		       if(GUI.Button(new Rect(Screen.width / 5, Screen.height/5 * 3  ,Screen.width / 4f, Screen.height/7.5f),string.Empty, chapter2Back)) 
		       {
					showInstructionsMenu2 = false;
					showInstructionsMenu = true;
	          }
		
		       if(GUI.Button(new Rect((Screen.width / 2 + Screen.width /20), Screen.height/5 * 3 ,Screen.width / 4f, Screen.height/7.5f),string.Empty, chapter2NextLevel)) 
		       {
					showInstructionsMenu2 = false;
					showInstructionsMenu3 = true;
			
	          }
		
		
	}
	
	if(showInstructionsMenu3 == true)
	{
		
		GUI.Box(new Rect(0,0,Screen.width,Screen.height), string.Empty,InstructionsMenu3BG);
		
		       if(GUI.Button(new Rect(Screen.width / 5, Screen.height/5 * 3  ,Screen.width / 4f, Screen.height/7.5f),string.Empty, chapter2Back))
		       {
					showInstructionsMenu3 = false;
					showInstructionsMenu2 = true;
		
		         }
		
		       if(GUI.Button(new Rect((Screen.width / 2 + Screen.width /20), Screen.height/5 * 3 ,Screen.width / 4f, Screen.height/7.5f),string.Empty, chapter2NextLevel)) 
		       {
					showInstructionsMenu3 = false;
					showMainMenu = true;
		
		         }
		
		
	}
}
}
