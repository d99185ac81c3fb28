/*
 * Ends a four-character level and handles its four levers. Keys 1 to 4 pick the active character
 * by swapping the follow camera for the transition camera. Pulling a lever switches to the events
 * camera and raises a Camera_event flag. Once Camera_event also reports IsTarget, Update starts
 * the matching coroutine every frame until that coroutine clears the flags after its wait. When
 * all four characters stand in this trigger, Return starts exit, which saves level6 and loads
 * scene 10.
 */
using UnityEngine;
using System.Collections;

public class Win : MonoBehaviour {
	
	/// <summary>
	/// Static state shared with other scripts. Statics persist across scene loads, so Start resets
	/// most of these on each load.
	/// </summary>
	public static bool IsActive, SwitchOn, IsDead, player1, player2, player3, player4, introShown, finished, switchAni, playerActive, IsMoved;
	/// <summary>
	/// Records which characters are currently inside this trigger; all four are needed to finish.
	/// </summary>
	public bool IsOn1, IsOn2, IsOn3, IsOn4;
	public AudioClip leverSound, craneMove, droppedBox, selectWheelie, selectHover, selectMagno, selectShrink;
	
	public Camera Main_Camera;
	public Camera Camera_follows;
	public Camera Camera_trans;
	public Camera Camera_events;
	public Camera Camera_intros;
	public static Camera eventCamera;
	public static Camera transCamera;
	public static Camera eCamera;
	public static Camera introCamera;
	
	/// <summary>
	/// Each character has a lit light and an off light. Update shows one or the other by moving
	/// them between z -8 and z 16.
	/// </summary>
	public GameObject aniSwitch1, aniSwitch2, aniSwitch3, aniSwitch4, aniClaw, offlight1, offlight2, offlight3, offlight4, wheelieLight, hoverLight, magnoLight, shrinkLight;
	
	public static int IsCurrent = 0, killCount;
	public enum objectivePlayers { player1 = 1, player2, player3, player4 }; // signalScript compares these with IsCurrent
	
	public float speed = 10.0f;
	
	void Start () 
	{
		killCount = 0;
		introShown = true;
		Camera_intro.IsTarget = true;
		eventCamera = Camera_follows;
		introCamera = Camera_intros;
		transCamera = Camera_trans;
		eCamera = Camera_events;
		IsDead = false;	
		// The claw starts closed; dropBox opens it and closes it again.
		aniClaw.animation.Play ("closed");
		
		player1 = false;
		player2 = false;
		player3 = false;
		player4 = false;	
		IsOn1 = false;
		IsOn2 = false;
		IsOn3 = false;
		IsOn4 = false;
		finished = false;
		IsCurrent = 1;
		// IsActive starts false, so the lights stay in the off arrangement and the finish check is
		// skipped until IsActive becomes true.
		IsActive = false;
		SwitchOn = false;
	}
	
	void Update () 
	{
		// Character switching is ignored while the events camera is on, as it is during a lever
		// event or exit. The else-if chain handles at most one key per frame, and a key does
		// nothing while that character's static playerN flag is set.
		if(!eCamera.enabled == true)
		{
			if (Input.GetKeyDown("1"))
			{
				if(!player1)
				{
					audio.PlayOneShot (selectWheelie);
				  // Pauses control and swaps the follow camera for the transition camera.
				  IsCurrent = 1;
				  playerActive = false;
				  eventCamera.enabled = false;
				  transCamera.enabled = true;
				}
			}
		
			else if (Input.GetKeyDown("2"))
			{
				if(!player2)
				{
					audio.PlayOneShot (selectHover);
				IsCurrent = 2;
				playerActive = false;
				eventCamera.enabled = false;
				transCamera.enabled = true;
				}
			}
		
			else if (Input.GetKeyDown("3"))
			{
				if(!player3)
				{
					audio.PlayOneShot (selectMagno);
				IsCurrent = 3;
				playerActive = false;
				eventCamera.enabled = false;
				transCamera.enabled = true;
				}
			}
		
			else if (Input.GetKeyDown("4"))
			{
				if(!player4)
				{
					audio.PlayOneShot (selectShrink);
				IsCurrent = 4;
				playerActive = false;
				eventCamera.enabled = false;
				transCamera.enabled = true;
				}
			}
		}
		
		// Each event flag pairs with IsTarget, and both stay set until the coroutine's wait ends.
		// A new coroutine therefore starts every frame for that span, and its one-shot body runs
		// once per frame; for example, moveBox's translation is applied on each frame of its 2 s
		// window.
		if(Camera_event.IsDoor == true && Camera_event.IsTarget == true)
		{
			StartCoroutine(Lock());
		}
		if(Camera_event.IsWieght == true && Camera_event.IsTarget == true)
		{
			StartCoroutine(moveBox());
		}
		if(Camera_event.IsDrop == true && Camera_event.IsTarget == true)
		{
			StartCoroutine(dropBox());
		}
		if(Camera_event.IsStomp == true && Camera_event.IsTarget == true)
		{
			StartCoroutine(StompStop());
		}
		
		if(IsActive == true)
		{
			// Finishing needs all four characters in the trigger at once: the prompt then appears,
			// and Return starts exit.
			if(IsOn1 == true && IsOn2 == true && IsOn3 == true && IsOn4 == true)
			{
				Switch.EnterShow = true;
				if(Input.GetKeyDown("return"))
				{
					finished = true;
					StartCoroutine(exit());
				}
			}

			// When the character is present, the lit light goes to z -8 and the off light to z 16;
			// when it is absent, this is reversed.
			if(IsOn1)
			{
				wheelieLight.transform.position = new Vector3(wheelieLight.transform.position.x, wheelieLight.transform.position.y, -8f);
				offlight1.transform.position = new Vector3(offlight1.transform.position.x, offlight1.transform.position.y, 16f);
			}
			else
			{
				wheelieLight.transform.position = new Vector3(wheelieLight.transform.position.x, wheelieLight.transform.position.y, 16f);
				offlight1.transform.position = new Vector3(offlight1.transform.position.x, offlight1.transform.position.y, -8f);
			}
			if(IsOn2)
			{
				hoverLight.transform.position = new Vector3(hoverLight.transform.position.x, hoverLight.transform.position.y, -8f);
				offlight2.transform.position = new Vector3(offlight2.transform.position.x, offlight2.transform.position.y, 16f);			
			}
			else
			{
				hoverLight.transform.position = new Vector3(hoverLight.transform.position.x, hoverLight.transform.position.y, 16f);
				offlight2.transform.position = new Vector3(offlight2.transform.position.x, offlight2.transform.position.y, -8f);
			}
			if(IsOn3)
			{
				magnoLight.transform.position = new Vector3(magnoLight.transform.position.x, magnoLight.transform.position.y, -8f);
				offlight3.transform.position = new Vector3(offlight3.transform.position.x, offlight3.transform.position.y, 16f);
			}
			else
			{
				magnoLight.transform.position = new Vector3(magnoLight.transform.position.x, magnoLight.transform.position.y, 16f);
				offlight3.transform.position = new Vector3(offlight3.transform.position.x, offlight3.transform.position.y, -8f);
			}
			if(IsOn4)
			{
				
				shrinkLight.transform.position = new Vector3(shrinkLight.transform.position.x, shrinkLight.transform.position.y, -8f);
				offlight4.transform.position = new Vector3(offlight4.transform.position.x, offlight4.transform.position.y, 16f);
			}
			else
			{
				shrinkLight.transform.position = new Vector3(shrinkLight.transform.position.x, shrinkLight.transform.position.y, 16f);
				offlight4.transform.position = new Vector3(offlight4.transform.position.x, offlight4.transform.position.y, -8f);
			}
			
		}
		// While inactive, every light pair is forced to the off arrangement whoever is present.
		if(IsActive  == false)
		{
			wheelieLight.transform.position = new Vector3(wheelieLight.transform.position.x, wheelieLight.transform.position.y, 16f);
			offlight1.transform.position = new Vector3(offlight1.transform.position.x, offlight1.transform.position.y, -8f);
			hoverLight.transform.position = new Vector3(hoverLight.transform.position.x, hoverLight.transform.position.y, 16f);
			offlight2.transform.position = new Vector3(offlight2.transform.position.x, offlight2.transform.position.y, -8f);
			magnoLight.transform.position = new Vector3(magnoLight.transform.position.x, magnoLight.transform.position.y, 16f);
			offlight3.transform.position = new Vector3(offlight3.transform.position.x, offlight3.transform.position.y, -8f);
			shrinkLight.transform.position = new Vector3(shrinkLight.transform.position.x, shrinkLight.transform.position.y, 16f);
			offlight4.transform.position = new Vector3(offlight4.transform.position.x, offlight4.transform.position.y, -8f);
		}
		
		
		// Switch.SwitchNubmer picks the lever, SwitchOn must be set, and only one branch runs per
		// frame. Each press plays the lever animation and sound, hides the prompt, pauses control,
		// moves to the events camera and raises one flag: lever 1 the weight, 2 the door, 3 the
		// drop, 4 the stomp.
		if(Switch.SwitchNubmer == 1 && SwitchOn == true)
		{		
			if(Input.GetKeyDown("return") && SwitchOn == true)
			{
				aniSwitch1.animation.Play("dswitch");
				audio.PlayOneShot(leverSound);
				Switch.EnterShow = false;
				playerActive = false;
				eventCamera.enabled = false;
				eCamera.enabled = true;
				
				Camera_event.IsWieght = true;
			
			}
		}
		else if(Switch.SwitchNubmer == 2 && SwitchOn == true)
		{
				
			if(Input.GetKeyDown("return") && SwitchOn == true)
			{
				aniSwitch2.animation.Play("dswitch");
				audio.PlayOneShot(leverSound);
				playerActive = false;
				Switch.EnterShow = false;
				eventCamera.enabled = false;
				eCamera.enabled = true;
				
				Camera_event.IsDoor = true;
				
			}
		}
		else if(Switch.SwitchNubmer == 3 && SwitchOn == true)
		{
			if(Input.GetKeyDown("return") && SwitchOn == true)
			{
				aniSwitch3.animation.Play("dswitch");
				audio.PlayOneShot(leverSound);
				playerActive = false;
				Switch.EnterShow = false;
				
				// The drop is raised whether IsMoved, which moveBox sets, is true or false.
				if(IsMoved == true)
				{
					eventCamera.enabled = false;
					eCamera.enabled = true;
				
					Camera_event.IsDrop = true;
				}
				
				if(IsMoved == false)
				{
					eventCamera.enabled = false;
					eCamera.enabled = true;
				
					Camera_event.IsDrop = true;
				}
			}
		}
		else if(Switch.SwitchNubmer == 4 && SwitchOn == true)
		{		
			if(Input.GetKeyDown("return") && SwitchOn == true)
			{
				aniSwitch4.animation.Play("dswitch");
				audio.PlayOneShot(leverSound);
				playerActive = false;
				Switch.EnterShow = false;
				eventCamera.enabled = false;
				eCamera.enabled = true;
				
				Camera_event.IsStomp = true;

			}
		}
	}
	
	void OnTriggerEnter(Collider otherObject){
	
		// Marks each character present by its tag; a collider with none of these tags is ignored.
		if (otherObject.tag == "Player1") {
			IsOn1 = true;
		}
		if (otherObject.tag == "Player2") {
			IsOn2 = true;
		}
		if (otherObject.tag == "Player3") {
			IsOn3 = true;
		}
		if (otherObject.tag == "Player4") {
			IsOn4 = true;
		}		
	}
	
	void OnTriggerExit(Collider otherObject){
	
		// Leaving the trigger clears that character's presence and hides the prompt.
		if (otherObject.tag == "Player1") {
			IsOn1 = false;
			Switch.EnterShow = false;
		}
		if (otherObject.tag == "Player2") {
			IsOn2 = false;
			Switch.EnterShow = false;
		}
		if (otherObject.tag == "Player3") {
			IsOn3 = false;
			Switch.EnterShow = false;
		}
		if (otherObject.tag == "Player4") {
			IsOn4 = false;
			Switch.EnterShow = false;
		}
		
	}
	
	IEnumerator dropBox(){
		// Opening the claw and setting dropClaw lets clawAnimation play its drop sound once.
		// Turning gravity on and kinematic off for every Box-tagged rigidbody then lets physics
		// make the boxes fall.
		aniClaw.animation.Play("open");
		clawAnimation.dropClaw = true;
		
		GameObject[] tags = GameObject.FindGameObjectsWithTag ("Box");
		for (int i = 0; i < tags.Length; i++) 
		{	
			tags[i].rigidbody.useGravity = true;
			tags[i].rigidbody.isKinematic = false;
		}
		
		// After 2 s the drop event ends: the flags clear, the lever is marked off and the claw
		// closes again.
		yield return new WaitForSeconds(2);
		Camera_event.IsDrop = false;
		Camera_event.IsTarget = false;
		SwitchOn = false;
		
		clawAnimation.dropClaw = false;
		aniClaw.animation.Play("closed");
		
	}
	
	IEnumerator StompStop() {
		// Stops each Stomp Main platform by disabling its move_platform, and pins it at y
		// -13.39469 while keeping its x.
		GameObject[] tags = GameObject.FindGameObjectsWithTag("Stomp Main");
		for (int i = 0; i < tags.Length; i++) 
		{
			tags[i].GetComponent<move_platform>().enabled = false;
			tags[i].gameObject.transform.position = new Vector3(tags[i].transform.position.x, -13.39469f, transform.position.z);
		}
		
		yield return new WaitForSeconds(2);
		Camera_event.IsStomp = false;
		Camera_event.IsTarget = false;
		SwitchOn = false;
		playerActive = true;
	}
	
	IEnumerator Lock() {
		
		// RollerDoor.doorUp is set only if at least one Lock object exists. Making each lock
		// collider a trigger stops it from blocking movement.
		GameObject[] tags = GameObject.FindGameObjectsWithTag ("Lock");
		for (int i = 0; i < tags.Length; i++) 
		{	
			RollerDoor.doorUp = true;
			tags[i].collider.isTrigger = true;
		}
				
		yield return new WaitForSeconds(3);
		Camera_event.IsDoor = false;
		Camera_event.IsTarget = false;
		SwitchOn = false;
		playerActive = true;
	}
	
	IEnumerator moveBox(){
		// IsMoved records that the weight lever was used, and moveClaw lets clawAnimation play its
		// move sound once.
		IsMoved = true;
		clawAnimation.moveClaw = true;
		GameObject[] tags = GameObject.FindGameObjectsWithTag ("Box");
		{
			for (int i = 0; i < tags.Length; i++) 
			{
				
				// Only boxes with x below -10.99447 are moved. Each move translates by this
				// object's -forward vector times speed*deltaTime, e.g. 10*0.02 = 0.2 units per
				// frame at 50 fps, and makes the box collider solid.
				if(tags[i].transform.position.x < -10.99447f)
					{			
						tags[i].transform.Translate(-transform.forward* Time.deltaTime*speed);	
						tags[i].collider.isTrigger = false;
					}
			}
		}
		
		GameObject[] tagsc = GameObject.FindGameObjectsWithTag ("claw");
		{
			for (int i = 0; i < tagsc.Length; i++) 
			{
				
				// Claw objects use the same x limit and are translated by this object's right
				// vector at the same rate.
				if(tagsc[i].transform.position.x < -10.99447f)
					{			
						tagsc[i].transform.Translate(transform.right* Time.deltaTime*speed);	
					}
			}
		}		
		
		yield return new WaitForSeconds(2);
		Camera_event.IsWieght = false;
		Camera_event.IsTarget = false;
		SwitchOn = false;
		playerActive = true;
	}
	
	IEnumerator exit() {
		// Switches to the events camera at once. After 3.5 s it resets the shared pad and magnet
		// flags, saves level6 unconditionally, reports Lumos events and loads scene 10.
		eventCamera.enabled = false;
		eCamera.enabled = true;
		
		yield return new WaitForSeconds(3.5f);
		IsCurrent = 0;
		Pressure_button.IsOn = false;
		Pressure_button.BoxOn = false;
		playerActive = false;
		Switch.EnterShow = false;
		Magnet_trial.IsActive = false;
		Main_Menus.levelSave("level6");
		
		Lumos.Event("Have beat level 5");
		Lumos.Event("Deaths on level 5", killCount);
		
		Application.LoadLevel(10);
	}
	
}
