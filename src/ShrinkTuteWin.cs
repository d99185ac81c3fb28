/*
 * Runs a four-robot tutorial level: number keys pick the controlled robot, levers start timed
 * events that move pipes, a stomp or platforms, and Return finishes once all four robots stand in
 * this trigger. Its state is public statics shared with Camera_event_shrink, Switch_Shrink,
 * Player4, PipeSound and the robot scripts, and Start resets them. A lever press sets a
 * Camera_event_shrink flag and turns on the event camera. While that flag and IsTarget both hold,
 * Update starts the matching coroutine; after its wait, the coroutine clears both flags and
 * restores control through playerActive.
 */
using UnityEngine;
using System.Collections;

public class ShrinkTuteWin : MonoBehaviour
{
	public float speed = 10F;
	public static bool IsActive;
	public static bool SwitchOn;
	public static bool IsDead;
	public static bool player1;
	public static bool player2;
	public static bool player3;
	public static bool player4;
	/// <summary>
	/// Set while the matching robot is inside this object's trigger; all four together allow
	/// finishing.
	/// </summary>
	public bool IsOn1;
	public bool IsOn2;
	public bool IsOn3;
	public bool IsOn4;
	public static bool introShown;
	public static bool finished;
	public static bool alreadyDrop;
	public static bool switchAni;
	public static bool playerActive;
	public static bool shrinkDrop;
	public AudioClip leverSound;
	
	public Camera Main_Camera;

	public Camera Camera_follows;
	public Camera Camera_trans;
	public Camera Camera_events;
	public Camera Camera_intros;

	/// <summary>
	/// Static copies of the inspector cameras, so static code and the coroutines can switch views;
	/// while eCamera is enabled, robot selection is ignored.
	/// </summary>
	public static Camera eventCamera;
	public static Camera transCamera;
	public static Camera eCamera;
	public static Camera introCamera;
	/// <summary>
	/// Number of the selected robot, 1 to 4, or 0 after exit; ShrinkMove animates robot 4 only when
	/// this is 4.
	/// </summary>
	public static int IsCurrent = 0;
	public enum objectivePlayers { player1 = 1, player2, player3, player4 }; // signalScript compares these with IsCurrent
	
	public GameObject aniSwitch1;
	public GameObject aniSwitch2;
	public GameObject aniSwitch3;
	public GameObject aniSwitch4;
	
	public GameObject offlight1;
	public GameObject offlight2;
	public GameObject offlight3;
	public GameObject offlight4;
	
	public GameObject wheelieLight;
	public GameObject hoverLight;
	public GameObject magnoLight;
	public GameObject shrinkLight;
	/// <summary>
	/// Moves from 1 to 2 when Return is pressed; at any other value this class leaves it unchanged.
	/// </summary>
	public static int ShrinkIntroShowed;
	
	public AudioClip selectWheelie;
	public AudioClip selectHover;
	public AudioClip selectMagno;
	public AudioClip selectShrink;
	/// <summary>
	/// Zeroed in Start and sent with the level's death event in exit.
	/// </summary>
	public static int killCount;
	// Use this for initialization
	void Start ()
	{
		killCount = 0;
		introShown = true;
		Camera_intro_shrink.IsTarget = true;
		eventCamera = Camera_follows;
		introCamera = Camera_intros;
		transCamera = Camera_trans;
		eCamera = Camera_events;
		IsDead = false;
		alreadyDrop = false;
		shrinkDrop = false;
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
		IsActive = true;
		SwitchOn = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Switching robots is blocked while the event camera shows a lever event.
		if (!eCamera.enabled)
		{
			if (Input.GetKeyDown("1"))
			{
				// A robot is picked only if its static player flag is false; picking it swaps the
				// follow camera for the transition camera and pauses control.
				if (!player1)
				{
					audio.PlayOneShot (selectWheelie);
					IsCurrent = 1;
					playerActive = false;
					eventCamera.enabled = false;
					transCamera.enabled = true;
				}
			}
			else if (Input.GetKeyDown("2"))
			{
				if (!player2)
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
				if (!player3)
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
				// Robot 4 can be picked only once shrinkDrop has been set.
				if (shrinkDrop)
				{
					if (!player4)
					{
						audio.PlayOneShot (selectShrink);
						IsCurrent = 4;
						playerActive = false;
						eventCamera.enabled = false;
						transCamera.enabled = true;
					}
				}
			}
		}
		
		// A new coroutine starts on every frame these flags hold, and each one acts once. With
		// speed 10 and a 0.02 s frame, each StompUp start lifts by 0.2 units, so motion continues
		// until the first coroutine's wait ends and clears the flags.
		if (Camera_event_shrink.IsPipe)
		{
			if (Camera_event_shrink.IsTarget)
			{
				StartCoroutine (pipeMove());
			}
		}
		if(Camera_event_shrink.IsPlatform1)
		{
			if (Camera_event_shrink.IsTarget)
			{
				StartCoroutine (platform1());
			}
		}
		if (Camera_event_shrink.IsPlatform2)
		{
			if (Camera_event_shrink.IsTarget)
			{
				StartCoroutine (platform2());
			}
		}
		if (Camera_event_shrink.IsStomp)
		{
			if (Camera_event_shrink.IsTarget)
			{
				StartCoroutine (StompUp());
			}
		}
		if (Camera_event_shrink.IsShrink)
		{
			if (Camera_event_shrink.IsTarget)
			{
				StartCoroutine(drop());
			}
		}
		// Until drop sets alreadyDrop after its one-second wait, this re-enters the shrink event
		// on every frame.
		if (shrinkDrop)
		{
			if (!alreadyDrop)
			{
				playerActive = false;
				eventCamera.enabled = false;
				eCamera.enabled = true;
				Camera_event_shrink.IsShrink = true;
			}
		}
		// With all four robots inside, the Return prompt shows; Return then marks finished and
		// starts exit.
		if (IsOn1&&IsOn2&&IsOn3&&IsOn4)
		{	
			Switch_Shrink.EnterShow = true;
			if (Input.GetKeyDown("return"))
			{
				finished = true;
				StartCoroutine (exit());
			}
		}
		
		// Switch_Shrink sets SwitchNubmer and SwitchOn while a robot stands at a lever; the number
		// picks which lever Return pulls.
		if (Switch_Shrink.SwitchNubmer == 1)
		{
			if (SwitchOn)
			{
				if (Input.GetKeyDown ("return"))
				{
					aniSwitch1.animation.Play("dswitch");
					audio.PlayOneShot (leverSound);
					Switch_Shrink.EnterShow = false;
					playerActive = false;
					eventCamera.enabled = false;
					eCamera.enabled = true;
					Camera_event_shrink.IsPlatform1 = true;
				}
			}
		}
		else if (Switch_Shrink.SwitchNubmer == 2)
		{
			if (SwitchOn)
			{
				if (Input.GetKeyDown ("return"))
				{
					// Each pull of lever 2 flips Player4.goUp, which sets the pipe direction in
					// pipeMove; pipeCount is zeroed before the pipe event starts.
					if (Player4.goUp)
					{
						PipeSound.pipeCount =0;
						aniSwitch2.animation.Play("uswitch");
						audio.PlayOneShot (leverSound);
						playerActive = false;
						eventCamera.enabled = false;
						eCamera.enabled = true;
						Camera_event_shrink.IsPipe = true;
						Player4.goUp = false;
					}
					else 
					{
						PipeSound.pipeCount =0;
						aniSwitch2.animation.Play("uswitch");
						audio.PlayOneShot (leverSound);
						playerActive = false;
						eventCamera.enabled = false;
						eCamera.enabled = true;
						Camera_event_shrink.IsPipe = true;
						Player4.goUp = true;
					}
				}
			}
		}
		else if (Switch_Shrink.SwitchNubmer == 3)
		{
			if (SwitchOn)
			{
				if (Input.GetKeyDown ("return"))
				{
					aniSwitch3.animation.Play("dswitch");
					audio.PlayOneShot (leverSound);
					playerActive = false;
					Switch_Shrink.EnterShow = false;
					eventCamera.enabled = false;
					eCamera.enabled = true;
					Camera_event_shrink.IsPlatform2 = true;	
				}
			}
		}
		else if (Switch_Shrink.SwitchNubmer == 4)
		{
			if (SwitchOn)
			{
				if (Input.GetKeyDown ("return"))
				{
					aniSwitch4.animation.Play("dswitch");
					audio.PlayOneShot (leverSound);
					Switch_Shrink.EnterShow = false;
					playerActive = false;
					eventCamera.enabled = false;
					eCamera.enabled = true;
					Camera_event_shrink.IsStomp = true;
				}
			}
		}
		
		if (Input.GetKeyDown ("return")&&ShrinkIntroShowed==1)
		{
			ShrinkIntroShowed++;
		}
	}
	
	/// <summary>
	/// Entry moves the robot's marker light to z -13 and its off light to z 16; exit swaps them
	/// back.
	/// </summary>
	void OnTriggerEnter (Collider otherObject)
	{
		if (otherObject.tag == "Player1")
		{
			IsOn1 = true;
			wheelieLight.transform.position = new Vector3 (wheelieLight.transform.position.x, wheelieLight.transform.position.y, -13);
			offlight1.transform.position = new Vector3 (offlight1.transform.position.x, offlight1.transform.position.y, 16);
		}
		if (otherObject.tag == "Player2")
		{
			IsOn2 = true;
			hoverLight.transform.position = new Vector3 (hoverLight.transform.position.x, hoverLight.transform.position.y, -13);
			offlight2.transform.position = new Vector3 (offlight2.transform.position.x, offlight2.transform.position.y, 16);
		}
		if (otherObject.tag == "Player3")
		{
			IsOn3 = true;
			magnoLight.transform.position = new Vector3 (magnoLight.transform.position.x, magnoLight.transform.position.y, -13);
			offlight3.transform.position = new Vector3 (offlight3.transform.position.x, offlight3.transform.position.y, 16);
		}
		if (otherObject.tag == "Player4")
		{
			IsOn4 = true;
			shrinkLight.transform.position = new Vector3 (shrinkLight.transform.position.x, shrinkLight.transform.position.y, -13);
			offlight4.transform.position = new Vector3 (offlight4.transform.position.x, offlight4.transform.position.y, 16);
		}
	}
	
	/// <summary>
	/// Any robot leaving hides the lever prompt, and Player3 also clears Switch.EnterShow.
	/// </summary>
	void OnTriggerExit (Collider otherObject)
	{
		if (otherObject.tag == "Player1")
		{
			IsOn1 = false;
			wheelieLight.transform.position = new Vector3 (wheelieLight.transform.position.x, wheelieLight.transform.position.y, 16);
			offlight1.transform.position = new Vector3 (offlight1.transform.position.x, offlight1.transform.position.y, -13);
			Switch_Shrink.EnterShow = false;
		}
		if (otherObject.tag == "Player2")
		{
			IsOn2 = false;
			hoverLight.transform.position = new Vector3 (hoverLight.transform.position.x, hoverLight.transform.position.y, 16);
			offlight2.transform.position = new Vector3 (offlight2.transform.position.x, offlight2.transform.position.y, -13);
			Switch_Shrink.EnterShow = false;
		}
		if (otherObject.tag == "Player3")
		{
			IsOn3 = false;
			magnoLight.transform.position = new Vector3 (magnoLight.transform.position.x, magnoLight.transform.position.y, 16);
			offlight3.transform.position = new Vector3 (offlight3.transform.position.x, offlight3.transform.position.y, -13);
			Switch.EnterShow = false;
			Switch_Shrink.EnterShow = false;
		}
		if (otherObject.tag == "Player4")
		{
			IsOn4 = false;
			shrinkLight.transform.position = new Vector3 (shrinkLight.transform.position.x, shrinkLight.transform.position.y, 16);
			offlight4.transform.position = new Vector3 (offlight4.transform.position.x, offlight4.transform.position.y, -13);
			Switch_Shrink.EnterShow = false;
		}
	}
	/// <summary>
	/// Nudges each Stomp Main object along this object's up axis while it is below y 15.72334, then
	/// ends the event two seconds later.
	/// </summary>
	IEnumerator StompUp()
	{
		GameObject[] tags = GameObject.FindGameObjectsWithTag ("Stomp Main");
		for (int i=0;i<tags.Length;i++)
		{
			if (tags[i].transform.position.y <15.72334f)
			{
				tags[i].transform.Translate(transform.up * Time.deltaTime * speed);
			}
		}
		yield return new WaitForSeconds (2);
		Camera_event_shrink.IsStomp = false;
		Camera_event_shrink.IsTarget = false;
		playerActive = true;
	}
	/// <summary>
	/// Enables Platforms on every platform4 object; they stay enabled after the event ends.
	/// </summary>
	IEnumerator platform2()
	{
		GameObject[] tags = GameObject.FindGameObjectsWithTag ("platform4");
		for (int i=0;i<tags.Length;i++)
		{
			tags[i].GetComponent<Platforms>().enabled = true;
		}
		yield return new WaitForSeconds (2);
		Camera_event_shrink.IsPlatform2 = false;
		Camera_event_shrink.IsTarget = false;
		playerActive = true;
	}
	/// <summary>
	/// With goUp true, each pipe moves along -up while its x is below 0.4975643; with goUp false,
	/// it moves along up while x is above -2.320888. movingPipe is set only if a pipe is found.
	/// </summary>
	IEnumerator pipeMove()
	{
		GameObject[] tags = GameObject.FindGameObjectsWithTag ("pipe");
		for (int i=0;i<tags.Length;i++)
		{
			if (Player4.goUp)
			{	
				PipeSound.movingPipe = true;
				if (tags[i].transform.position.x < 0.4975643f)
				{
					tags[i].transform.Translate(-transform.up * Time.deltaTime * speed);
				}
			}
			
			if (!Player4.goUp)
			{
				PipeSound.movingPipe = true;
				if (tags[i].transform.position.x > -2.320888f)
				{
					tags[i].transform.Translate(transform.up * Time.deltaTime * speed);
				}
			}
		}
		yield return new WaitForSeconds (3);
		PipeSound.movingPipe = false;
		Camera_event_shrink.IsPipe = false;
		Camera_event_shrink.IsTarget = false;
		playerActive = true;
	}
	/// <summary>
	/// Enables Platforms on every platform3 object; they stay enabled after the event ends.
	/// </summary>
	IEnumerator platform1()
	{
		GameObject[] tags = GameObject.FindGameObjectsWithTag ("platform3");
		for (int i=0;i<tags.Length;i++)
		{
			tags[i].GetComponent<Platforms>().enabled = true;
		}
		yield return new WaitForSeconds (2);
		Camera_event_shrink.IsPlatform1 = false;
		Camera_event_shrink.IsTarget = false;
		playerActive = true;
	}
	/// <summary>
	/// Turns each Player4-tagged object into a falling physics body with its Player4 script on;
	/// after one second, robot 4 becomes current and alreadyDrop stops the drop event from
	/// re-entering.
	/// </summary>
	IEnumerator drop()
	{
		GameObject[] tags = GameObject.FindGameObjectsWithTag ("Player4");
		for (int i=0;i<tags.Length;i++)
		{
			tags[i].GetComponent<Player4>().enabled = true;
			tags[i].rigidbody.useGravity = true;
			tags[i].rigidbody.isKinematic = false;
		}
		

		yield return new WaitForSeconds (1);
		Camera_event_shrink.IsShrink = false;
		Camera_event_shrink.IsTarget = false;
		IsCurrent = 4;
		playerActive = true;
		alreadyDrop = true;
	}
	/// <summary>
	/// After 3.5 seconds, saves level5 unless level6 is already saved, reports the win and
	/// killCount through Lumos, then loads scene index 9.
	/// </summary>
	IEnumerator exit()
	{
		yield return new WaitForSeconds (3.5f);
		IsCurrent = 0;
		Switch_Shrink.EnterShow = false;
		playerActive = false;
		if (Main_Menus.savedLevel != "level6")
		{
			Main_Menus.levelSave ("level5");
		}
		Lumos.Event("Have beat level 4");
		Lumos.Event("Deaths on level 4",killCount);
		Application.LoadLevel(9);
	}
}
