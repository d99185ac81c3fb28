using UnityEngine;

/// <summary>
/// Full-screen intro overlay; while it is showing, OnGUI holds timeScale at 0 and audio muted, then
/// restores both on every GUI pass once dismissed.
/// </summary>
public class HUD_WheelieIntro : MonoBehaviour {
	public GUIStyle WheelieIntroBG;

	bool wheelieIntroShowed = false;

	void Start () {	
		wheelieIntroShowed = true; // show on start
	}
	
	void Update () {
		// Input still arrives while timeScale is 0, so Return can close the overlay even though
		// play is paused.
		if(Input.GetKeyDown(KeyCode.Return) && wheelieIntroShowed == true) 			{
			wheelieIntroShowed = false; // hide when return is pressed
		}
	}

	void OnGUI(){ // display wheel intro
					

		if(wheelieIntroShowed == true)
		{	

			Time.timeScale = 0; //pause the game
			AudioListener.volume = 0;
			Screen.showCursor = true;

			GUI.Box(new Rect(0,0,Screen.width, Screen.height), string.Empty, WheelieIntroBG);

		}

		if(wheelieIntroShowed == false)
		{
			Time.timeScale = 1;
			AudioListener.volume = 1;
			Screen.showCursor = true;
		}
	}	
}
