/*
 * Runs a level in which three player characters must each stand inside this object's trigger.
 * Number keys switch control by updating shared static flags and cameras. Each frame, Update reads
 * input: a lever press hands the event camera a door event, and magnoActive hands it a magnet
 * event. Camera_event_magno's flags then make Update start Lock or cling, which clear those flags
 * after a delay. Once all three trigger flags are set, Return starts exit, which resets the shared
 * statics, saves progress and loads another scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MagnoTuteWin : MonoBehaviour {

	public static bool IsActive;
	public static bool SwitchOn;
	public static bool IsDead;
	public static bool player1;
	public static bool player2;
	public static bool player3;
	public static bool finished;
	public static bool switchAni;
	public static bool playerActive;
	public static bool magnoActive;
	public static bool alreadyActive;
	public static bool introShown;

	public static int MagnoIntroShowed;
	/// <summary>
	/// Selected character, matching objectivePlayers: Start sets 1, the number keys set 1 to 3,
	/// cling sets 3, and exit sets 0.
	/// </summary>
	public static int IsCurrent = 0;
	public enum objectivePlayers { player1 = 1, player2, player3 }; // signalScript compares these with IsCurrent

	public bool IsOn1;
	public bool IsOn2;
	public bool IsOn3;
	public AudioClip leverSound;

	public Camera Main_Camera;
	public Camera Camera_follows;
	public Camera Camera_trans;
	public Camera Camera_events;
	public Camera Camera_intros;

	/// <summary>
	/// Start fills these from the inspector cameras, and Update reads them every frame, so they
	/// must be assigned before play.
	/// </summary>
	public static Camera eventCamera;
	public static Camera transCamera;
	public static Camera eCamera;
	public static Camera introCamera;

	public GameObject aniSwitch1;

	public GameObject offlight1;
	public GameObject offlight2;
	public GameObject offlight3;

	public GameObject wheelieLight;
	public GameObject hoverLight;
	public GameObject magnoLight;

	public float speed = 10.0f;
	public Magnet_trial magnet;

	public AudioClip selectWheelie;
	public AudioClip selectHover;
	public AudioClip selectMagno;

	void Start ()
	{
		introShown = true;
		Camera_intro_magno.IsTarget = true;
		introCamera = Camera_intros;

		eventCamera = Camera_follows;
		transCamera = Camera_trans;
		eCamera = Camera_events;

		IsDead = false;
		player1 = false;
		player2 = false;
		player3 = false;
		IsOn1 = false;
		IsOn2 = false;
		IsOn3 = false;
		finished = false;

		IsCurrent = 1;
		IsActive = false;
		SwitchOn = false;
		magnoActive = false;
		alreadyActive = false;
	}

	void Update ()
	{

		// Selection is ignored while the event camera is showing an event. A key is also ignored
		// while the matching playerN flag is true, and key 3 also needs magnoActive.
		if(!eCamera.enabled)
		{

			if(Input.GetKeyDown("1") && !player1)
			{
				audio.PlayOneShot(selectWheelie);
				IsCurrent = 1;
				playerActive = false;
				eventCamera.enabled = false;
				transCamera.enabled = true;
			}	
			
			if(Input.GetKeyDown("2") && !player2)
			{
				audio.PlayOneShot(selectHover);
				IsCurrent = 2;
				playerActive = false;
				eventCamera.enabled = false;
				transCamera.enabled = true;
			}
				
			if(Input.GetKeyDown("3") && magnoActive && !player3)
			{
				audio.PlayOneShot(selectMagno);
				IsCurrent = 3;
				playerActive = false;
				eventCamera.enabled = false;
				transCamera.enabled = true;
			}
		}


		// Lock and cling stay true until their coroutines clear them, so a new coroutine starts
		// every frame until then; the coroutine bodies must tolerate running several times at
		// once, and cling's later ones end once the first has set alreadyActive.
		if(Camera_event_magno.IsDoor && Camera_event_magno.IsTarget)
		{

			StartCoroutine(Lock());
		}

		if(Camera_event_magno.IsMagno && Camera_event_magno.IsTarget)
		{
			
			StartCoroutine(cling());
		}


		if(IsActive)
		{
		// While all three trigger flags hold, EnterShow is set again every frame; Return then
		// marks the level finished and starts exit.
		if(IsOn1 && IsOn2 && IsOn3)
			{

				Switch_Magno.EnterShow = true;
				
				if(Input.GetKeyDown("return"))
				{
					
					finished = true;
					StartCoroutine(exit());
					
				}
			}

			// Each indicator swaps by moving along z only, keeping x and y. For example, IsOn1
			// true puts wheelieLight at z -8 and offlight1 at z 16, and false reverses them.
			if(IsOn1)
			{
					wheelieLight.transform.position = new Vector3(wheelieLight.transform.position.x,wheelieLight.transform.position.y, -8);
					offlight1.transform.position = new Vector3(offlight1.transform.position.x,offlight1.transform.position.y,16);
			}else
			{
					wheelieLight.transform.position = new Vector3(wheelieLight.transform.position.x,wheelieLight.transform.position.y,16);
					offlight1.transform.position = new Vector3(offlight1.transform.position.x,offlight1.transform.position.y,-8);
			}

			if(IsOn2)
			{
					hoverLight.transform.position = new Vector3(hoverLight.transform.position.x,hoverLight.transform.position.y,-8);
					offlight2.transform.position = new Vector3(offlight2.transform.position.x,offlight2.transform.position.y,16);
			}else
			{
					hoverLight.transform.position = new Vector3(hoverLight.transform.position.x,hoverLight.transform.position.y,16);
					offlight2.transform.position = new Vector3(offlight2.transform.position.x,offlight2.transform.position.y,-8);
			}

			if(IsOn3)
			{
					magnoLight.transform.position = new Vector3(magnoLight.transform.position.x,magnoLight.transform.position.y,-8);
					offlight3.transform.position = new Vector3(offlight3.transform.position.x,offlight3.transform.position.y,16);
			}else
			{
					magnoLight.transform.position = new Vector3(magnoLight.transform.position.x,magnoLight.transform.position.y,16);
					offlight3.transform.position = new Vector3(offlight3.transform.position.x,offlight3.transform.position.y,-8);
			}
			
						
		}
		// When inactive, every indicator is placed as if no character were standing in the
		// trigger.
		if(!IsActive)
		{

			wheelieLight.transform.position = new Vector3(wheelieLight.transform.position.x,wheelieLight.transform.position.y,16);
			offlight1.transform.position = new Vector3(offlight1.transform.position.x,offlight1.transform.position.y,-8);

			hoverLight.transform.position = new Vector3(hoverLight.transform.position.x,hoverLight.transform.position.y,16);
			offlight2.transform.position = new Vector3(offlight2.transform.position.x,offlight2.transform.position.y,-8);

			magnoLight.transform.position = new Vector3(magnoLight.transform.position.x,magnoLight.transform.position.y,16);
			offlight3.transform.position = new Vector3(offlight3.transform.position.x,offlight3.transform.position.y,-8);

		}
		// The lever works only for switch number 1 while SwitchOn holds. Return animates it, hides
		// the prompt, swaps to the event camera and raises IsDoor; Lock clears SwitchOn three
		// seconds later.
		if(Switch_Magno.SwitchNubmer == 1 && SwitchOn)
		{
			if(Input.GetKeyDown("return"))
			{

				aniSwitch1.animation.Play("dswitch");
				audio.PlayOneShot(leverSound);
				Switch_Magno.EnterShow = false;
				playerActive = false;
				eventCamera.enabled = false;
				eCamera.enabled = true;

				Camera_event_magno.IsDoor = true;
			}

		}

		// Because the test needs exactly 1, the counter can step from 1 to 2 once and no further.
		if(Input.GetKeyDown("return") && MagnoIntroShowed == 1)
		{
			MagnoIntroShowed++;
		}

		if(IsDead)
		{
			
		}

		// Until cling sets alreadyActive, this runs every frame, keeping the follow camera off and
		// the event camera on.
		if(magnoActive && !alreadyActive)
		{

			playerActive = false;
			eventCamera.enabled = false;
			eCamera.enabled = true;

			Camera_event_magno.IsMagno = true;

		}else 
		{


		}
	}

	void OnTriggerEnter(Collider otherObject)
	{
		// Tags are compared as strings; each tag sets only its own flag.
		if(otherObject.tag == "Player1")
		{ 
			IsOn1 = true;


		}
		if(otherObject.tag == "Player2")
		{ 
			IsOn2 = true;

		}
		if(otherObject.tag == "Player3")
		{ 
			IsOn3 = true;
		}				
	}
	
	void OnTriggerExit(Collider otherObject)
	{
		if(otherObject.tag == "Player1")
		{ 
				IsOn1 = false;

			// Leaving with any character hides the prompt, since the all-three condition no longer
			// holds.
			Switch_Magno.EnterShow = false;
						
				
		}
		if(otherObject.tag == "Player2")
		{ 
			IsOn2 = false;
			Switch_Magno.EnterShow = false;

		}
		if(otherObject.tag == "Player3")
		{ 
				IsOn3 = false;
				Switch_Magno.EnterShow = false;


		}		

	}

	/// <summary>
	/// Turns every Lock-tagged collider into a trigger so it stops blocking. doorUp is set inside
	/// the loop, so it stays unset if no such object exists. After three seconds it ends the door
	/// event and returns control.
	/// </summary>
	IEnumerator Lock() {
		GameObject[] tags = GameObject.FindGameObjectsWithTag("Lock");

		
		for(var i=0; i<tags.Length; i++)
		{
			RollerDoor.doorUp = true;
			tags[i].collider.isTrigger = true;	
		}		

		yield return new WaitForSeconds(3.0f); 

		Camera_event_magno.IsDoor = false;
		Camera_event_magno.IsTarget = false;
		SwitchOn = false;
		playerActive = true;
	}

	/// <summary>
	/// Enables Player3 control and physics on every Player3-tagged object, pushing each with a
	/// relative force of 50 on x. After one second it switches on gravity and a downward force of
	/// 25, ends the magnet event and selects character 3.
	/// </summary>
	IEnumerator cling() {
		GameObject[] tags = GameObject.FindGameObjectsWithTag("Player3");

		for(var i=0; i<tags.Length; i++)
		{
			tags[i].GetComponent<Player3>().enabled = true;
			tags[i].rigidbody.isKinematic = false;
			tags[i].constantForce.relativeForce = new Vector3(50,0,0);	
		}



		Magnet_trial.IsActive = true;

		yield return new WaitForSeconds(1.0f); 
		// Overlapping runs started on earlier frames stop here once the first run to finish has
		// set alreadyActive.
		if(alreadyActive) yield break;

		GameObject[] tagcs = GameObject.FindGameObjectsWithTag("Player3");

		for(var i=0; i<tags.Length; i++)
		{
			tags[i].rigidbody.useGravity = true;
			tagcs[i].constantForce.relativeForce = new Vector3(0,-25,0);	
		}

		
		Camera_event_magno.IsMagno = false;
		Camera_event_magno.IsTarget = false;
		alreadyActive = true;
		IsCurrent = 3;
		playerActive = true;
	}

	IEnumerator exit() {

		// The reset waits three and a half seconds after Return.
		yield return new WaitForSeconds(3.5f); 

		IsCurrent = 0;
		playerActive = false;
		Pressure_button.IsOn = false;
		Pressure_button.BoxOn = false;
		Switch_Magno.EnterShow = false;
		Magnet_trial.IsActive = false;
		magnoActive = false;
		alreadyActive = false;

		// Saves level4 unless the saved level is already level5 or level6, so a save that is
		// further on stays as it is.
		if(Main_Menus.savedLevel != "level5" && Main_Menus.savedLevel != "level6") {
			Main_Menus.levelSave("level4");
		}
		Lumos.Event("Have beat level 3");
		// Loads the scene at build index 7.
		Application.LoadLevel(7);

	}
	
}
