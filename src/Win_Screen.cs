/*
 * Draws the win screen with immediate-mode GUI: a full-screen background, a menu button that loads
 * scene 0 and a credits button. The credits panel replaces the menu until its back button is
 * pressed.
 */
using UnityEngine;

public class Win_Screen : MonoBehaviour {
	
	public GUIStyle WinBG;
	public GUIStyle menuButton;
	public GUIStyle creditButton;
	public GUIStyle creditsBG;
	public GUIStyle chapter2Back;
	
	private bool showCredits;
	private bool showWinMenu = true;
	
	void OnGUI () {
		if(showWinMenu){

			GUI.Box(new Rect(0,0, Screen.width, Screen.height), string.Empty, WinBG);
	
			// Buttons are a quarter of the screen wide and centred: at 1920 wide, the width is 480
			// and x is 960-240 = 720. The menu button sits at h/2 + h/30 and the credits button at
			// h/2 + h/5.
			if (GUI.Button(new Rect((Screen.width/2f) -((Screen.width/4f)/2), (Screen.height/2f) + ((Screen.height/15f) / 2), (Screen.width/4f), (Screen.height/7.5f)), string.Empty, menuButton))
			{
				Application.LoadLevel(0);
			}
 
			if (GUI.Button(new Rect((Screen.width/2f) -((Screen.width/4f)/2), (Screen.height/2f) + ((Screen.height/2.5f) / 2), (Screen.width/4f), (Screen.height/7.5f)), string.Empty, creditButton))
			{
				showCredits = true;
			}
		}
		if(showCredits){
			showWinMenu = false;
			GUI.Box(new Rect(0,0, Screen.width, Screen.height), string.Empty, creditsBG);
			if (GUI.Button(new Rect((Screen.width)/10, ((Screen.height)/3.7f)*3, (Screen.width/4f), (Screen.height/7.5f)),string.Empty, chapter2Back))
				{
					showCredits = false;
					showWinMenu = true;
				}
		}
		
		
	}
}
