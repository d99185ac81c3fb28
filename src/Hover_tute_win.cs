using UnityEngine;
using System.Collections;

/// <summary>
/// Level controller: static flags shared with cameras, switches and other characters; Start resets
/// them because statics survive scene loads.
/// </summary>
public class Hover_tute_win : MonoBehaviour {

	public static bool IsActive;  // hover animations, platforms locks and camera positions enabled
	public static bool SwitchOn;
	public static bool IsDead;
	public static bool finished = false;
	public static bool claw;
	public static bool switchAni;
	public static bool playerActive;
	public static bool IsMoved;
	public static bool introShown;
	public static bool player1;
	public static bool player2;
	public static int HoverIntroShowed;
	public float speed = 10.0f; // speed of character

	public bool IsOn1;
	public bool IsOn2;
	public AudioClip leverSound;// Sound on lever activate 
	public GameObject clawObject;

	public Camera Main_Camera;
	public Camera Camera_follows;
	public Camera Camera_trans;
	public Camera Camera_events;
	public Camera Camera_intros;

	public static Camera eventCamera;
	public static Camera transCamera; //Used to move back to main camera
	public static Camera eCamera; //events switches and walls
	public static Camera introCamera;

	public GameObject aniSwitch1;
	public GameObject aniSwitch2;
	public GameObject aniSwitch3;
	bool introSeen = false;

	public GameObject offlight1;
	public GameObject offlight2;
	public GameObject wheelieLight;
	public GameObject hoverLight;

	public AudioClip selectWheelie;
	public AudioClip selectHover;


	public static int IsCurrent = 0; 
	public enum objectivePlayers { player1 = 1, player2 }; // signalScript compares these with IsCurrent
	public static int killCount;
	
	void Start () {

		HoverIntroShowed = 0;
		killCount = 0;
		introShown = true; //show level 2 intro
		Camera_intro_hover.IsTarget = true;
    
		// Every "Player2" object is frozen here and only re-enabled by OpenClaw, so the hover
		// character cannot move until switch three frees it.
		GameObject[] tags = GameObject.FindGameObjectsWithTag("Player2");	
		for (var i = 0 ; i < tags.Length ; i ++) {
			tags[i].GetComponent<Player2>().enabled = false; // player movement disabled until intro has been watched
		}
		clawObject.animation.Play("closed"); // play claw closed animation
		// Wheelie is the starting character; HoverMove, MagnetMove and LightColourChange all read
		// this value.
		IsCurrent = 1; // player1 animations on 
				
		// add intro camera tag to script
		introCamera = Camera_intros;
		//camera variables linked to proper camera alembic names
		eventCamera = Camera_follows;
		// Start must run before Update, which dereferences eCamera on its first frame.
		transCamera = Camera_trans;
		eCamera = Camera_events;

		finished = false;
		introSeen = false;
		IsDead = false;
		player1 = false;
		player2 = false;
		IsOn1 = false;
		IsOn2 = false;

		IsActive = true;
		SwitchOn = false;
	}
	
	void Update () {

	
		// Character switching is blocked while the events camera shows a lever sequence.
		if(eCamera.enabled == false) // if in events camera do not allow switching
		{
			if (Input.GetKeyDown(KeyCode.Alpha1) && player1 == false) //press 1 for wheelie
			{ 
				audio.PlayOneShot(selectWheelie);
				IsCurrent = 1;
				playerActive =false;
				eventCamera.enabled = false;
				transCamera.enabled = true;
			}
			if (Input.GetKeyDown(KeyCode.Alpha2) && player2 == false) //press 2 for hover
			{
				audio.PlayOneShot(selectHover);
				IsCurrent = 2;
				playerActive =false;
				eventCamera.enabled = false;
				transCamera.enabled = true;
			} 
		}

		//on animation complete begin next part of level

		if(Camera_event_Hover.IsDoor == true && Camera_event_Hover.IsTarget == true)
		{
			StartCoroutine (OpenDoor());
		}
		

		if(Camera_event_Hover.IsClaw == true && Camera_event_Hover.IsTarget == true)
		{
			StartCoroutine (OpenClaw());
		}		

		if(Camera_event_Hover.IsPlatform2 == true && Camera_event_Hover.IsTarget == true)
		{
			StartCoroutine (MovePlatform2());
		}
	
		// check if on both entrance buttons
		if (IsOn1 == true && IsOn2 == true)
		{
			Switch_Hover.EnterShow = true;
			if (Input.GetKeyDown(KeyCode.Return))
			{
				finished =true;
				// finished is set immediately, but the scene load waits 3.5 s inside exit();
				// pressing Return again meanwhile starts another exit coroutine.
				StartCoroutine (exit());				
			}
		}
		
		// check coroutine if on switch one 
		if(Switch_Hover.SwitchNubmer == 1 && SwitchOn == true)
		{
			if (Input.GetKeyDown(KeyCode.Return))
			{
				SwitchOn = false;
				aniSwitch1.animation.Play("dswitch"); //change switch animation
				audio.PlayOneShot(leverSound); // played switch sound
				Switch_Hover.EnterShow = false;
				playerActive =false;
				eventCamera.enabled = false;
				eCamera.enabled = true;
				Camera_event_Hover.IsDoor = true; // play door open sequence
			}
		}
		
		// check coroutine if on switch two 
		if(Switch_Hover.SwitchNubmer == 2 && SwitchOn == true)
		{
			if (Input.GetKeyDown(KeyCode.Return))
			{
				SwitchOn = false;
				aniSwitch2.animation.Play("dswitch"); //change switch animation
				audio.PlayOneShot(leverSound); // played switch sound
				Switch_Hover.EnterShow = false;
				playerActive =false;
				eventCamera.enabled = false;
				eCamera.enabled = true;			
				Camera_event_Hover.IsPlatform2 = true; // play raise platform two sequence
			}
		}	
		
		// check coroutine if on switch three 
		if(Switch_Hover.SwitchNubmer == 3 && SwitchOn == true)
		{
			if (Input.GetKeyDown(KeyCode.Return))
			{
				SwitchOn = false;
				aniSwitch3.animation.Play("dswitch"); //change switch animation
				audio.PlayOneShot(leverSound); // played switch sound
				Switch_Hover.EnterShow = false;
				playerActive =false;
				eventCamera.enabled = false;
				eCamera.enabled = true;	
				Camera_event_Hover.IsClaw = true; // play hover claw move animation sequence
			}
		}	
		

		// Advances the intro counter from 1 to 2 only; other values are left alone.
		if (Input.GetKeyDown(KeyCode.Return))
		{
			if(HoverIntroShowed == 1)
			{
				HoverIntroShowed ++;
			}
		}
	}
	

	void OnTriggerEnter(Collider otherObject) {  // if both entrance colliders pressed enable exit button
		
		if (otherObject.tag == "Player1"){
			IsOn1 = true;
            // Lights toggle by moving along z between -8 and 16, with the off light placed
            // opposite the on light.
            wheelieLight.transform.position = new Vector3(wheelieLight.transform.position.x, wheelieLight.transform.position.y, -8f);
			offlight1.transform.position = new Vector3(offlight1.transform.position.x, offlight1.transform.position.y, 16f);			
		}	
		if (otherObject.tag == "Player2"){
			IsOn2 = true;
            hoverLight.transform.position = new Vector3(hoverLight.transform.position.x, hoverLight.transform.position.y, -8f);
			offlight2.transform.position = new Vector3(offlight2.transform.position.x, offlight2.transform.position.y, 16f);
		}		
	} 	

	void OnTriggerExit(Collider otherObject) {	// disable exit button if collider released
		if (otherObject.tag == "Player1"){
			IsOn1 = false;
            wheelieLight.transform.position = new Vector3(wheelieLight.transform.position.x, wheelieLight.transform.position.y, 16f);
			offlight1.transform.position = new Vector3(offlight1.transform.position.x, offlight1.transform.position.y, -8f);
			Switch_Hover.EnterShow = false;
		}	
		if (otherObject.tag == "Player2"){
			IsOn2 = false;
            hoverLight.transform.position = new Vector3(hoverLight.transform.position.x, hoverLight.transform.position.y, 16f);
			offlight2.transform.position = new Vector3(offlight2.transform.position.x, offlight2.transform.position.y, -8f);
			Switch_Hover.EnterShow = false;
		}	
	}

	IEnumerator MovePlatform2() { //raise platform two

		// Platforms are moved by enabling their move_platform scripts; the 2 s wait covers the
		// event camera shot before control returns.
		GameObject[] tags = GameObject.FindGameObjectsWithTag("platform2");	
		for (var i = 0 ; i < tags.Length ; i ++) {
			tags[i].GetComponent<move_platform>().enabled = true; // start platform movement code
		}			
		yield return new WaitForSeconds(2);
		Camera_event_Hover.IsPlatform2 = false;
		Camera_event_Hover.IsTarget = false;
		playerActive = true;

	}

	IEnumerator OpenDoor() { //open roller door
		GameObject[] tags = GameObject.FindGameObjectsWithTag("Lock");	
		for (var i = 0 ; i < tags.Length ; i ++) {
			// The static door flag is set once per "Lock" object, so with no such objects the door
			// never raises.
			RollerDoor.doorUp = true;
			tags[i].collider.isTrigger = true; // disable collider and raise door
		}	
	
		yield return new WaitForSeconds(3);
		Camera_event_Hover.IsDoor = false;
		Camera_event_Hover.IsTarget = false;
		playerActive = true;

	}

	IEnumerator OpenClaw() { // hover claw move
		// Only the first claw event frees the hover character and selects it; later triggers just
		// close the camera event.
		if(introSeen == false) // play intro
		{
			GameObject[] tagsc = GameObject.FindGameObjectsWithTag("Player2");	
			for (var i = 0 ; i < tagsc.Length ; i ++) {
				clawObject.animation.Play("open");
				tagsc[i].GetComponent<Player2>().enabled = true;
				tagsc[i].rigidbody.useGravity = true;
				tagsc[i].rigidbody.isKinematic = false;
			}
			yield return new WaitForSeconds(1);
			if(introSeen == true) yield break; // a later coroutine: the first has already freed the hover character
			Camera_event_Hover.IsClaw = false;
			Camera_event_Hover.IsTarget = false;
			IsCurrent = 2; // play hover character
			playerActive = true;
			introSeen = true;
		}
		else{ //if intro seen already
			Camera_event_Hover.IsClaw = false;
			Camera_event_Hover.IsTarget = false;	
			playerActive = true;
		}
	}



	IEnumerator exit() { // continue or exit level - save level progress ////

		yield return new WaitForSeconds (3.5f);
		HoverIntroShowed = 0;
		IsCurrent = 0;
		playerActive = false;
		Switch_Hover.EnterShow = false;
		introSeen = false;

		// Saves "level3" unless a later level is already saved, so progress never goes backwards.
		if(Main_Menus.savedLevel != "level4" && Main_Menus.savedLevel != "level5" && Main_Menus.savedLevel != "level6")
		{
			Main_Menus.levelSave ("level3"); // if current level is past level 3 do not update level progress
		}
		//Analytics
		Lumos.Event("Have beat level 2");
		Lumos.Event("Deaths on level 2", killCount);
		
		// Scene index 5 is loaded directly, so reordering build scenes changes where this goes.
		Application.LoadLevel(5); //load level select
	}
}
