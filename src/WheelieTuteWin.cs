/*
 * Acts as the level-end pad for a single-character stage. Start resets the shared static flags and
 * cameras. While the Player1-tagged character stands in this trigger, its lights swap and a prompt
 * shows; Return then sets player1, which starts exit to save progress and load scene 3. Update
 * also plays a pipe event: once Camera_event_wheelie reports both IsPipe and IsTarget, view moves
 * to the events camera, and drop plays the busted animation for 3 s.
 */
using UnityEngine;
using System.Collections;

public class WheelieTuteWin : MonoBehaviour 
{
	public static bool IsActive, SwitchOn, IsDead, player1, introShown, finished, wheelieIntroShowed, controlActive;
	public bool IsOn1;
	
	public Camera Main_Camera;
	public Camera Camera_follow;
	public Camera Camera_events;
	public Camera Camera_trans;
	public Camera Camera_intros;
	private Camera currentCamera;
	public static Camera eventCamera;
	public static Camera transCamera;
	public static Camera introCamera;
	public static bool playerActive;
	public static Camera eCamera;
	
	public GameObject offlight1, wheelieLight;
	public AudioClip selectWheelie;
	
	public static int IsCurrent = 0, killCount;
	public enum objectivePlayers { player1 = 1 }; // signalScript compares these with IsCurrent
	public GameObject wheelieBusted;
	
	public float speed = 10.0f;
	
	void Start () 
	{
		killCount = 0;
		controlActive = false;
		finished = false;
		introShown = true;
		// Arms the pipe event; drop clears the flag after its wait.
		Camera_event_wheelie.IsPipe = true;
		currentCamera = Camera_follow;
		introCamera = Camera_intros;
		eventCamera = currentCamera;
		transCamera = Camera_trans;
		IsDead = false;
		Camera_follow.enabled = true;
		eCamera = Camera_events;
		eCamera.enabled = false;
		player1 = false;
		IsOn1 = false;
		IsCurrent = 1;
		IsActive = true;
		playerActive = true;
			
	}

	void Update () 
	{	
		if (Input.GetKeyDown("1"))
		{
			IsCurrent = 1;
			audio.PlayOneShot (selectWheelie);
		}
		// Only key 1 has an effect in this level.
		if (Input.GetKeyDown("2"))
		{
		}
		if (Input.GetKeyDown("3"))
		{
		}
		if (Input.GetKeyDown("4"))
		{
		}
		
		// Checked every frame. While player1 is set, a new exit coroutine starts each frame, and
		// the first of them loads scene 3 after 3.5 s.
		if(player1)
		{
			controlActive = false;
			finished = true;
			StartCoroutine(exit());
		}
		
		if(Input.GetKeyDown("return") && IsOn1 == true && IsActive == true && IsCurrent == 1)
		{
			player1 = true;
			
		}
		
		// Both flags stay true until drop's 3 s wait ends, so a drop coroutine is started on each
		// frame of that window.
		if(Camera_event_wheelie.IsPipe == true && Camera_event_wheelie.IsTarget == true)
		{
			playerActive = false;
			eventCamera.enabled = false;
			eCamera.enabled = true;
			StartCoroutine(drop());
		}
		
		// Return dismisses the intro and gives control to the player. The same key press can also
		// set player1 above if the character is on the pad.
		if(Input.GetKeyDown("return") && wheelieIntroShowed == true)
		{
			wheelieIntroShowed = false;
			controlActive = true;
		}
	}
	
	void OnTriggerEnter(Collider otherObject){
	
		if (otherObject.tag == "Player1") {
			IsOn1 = true;
			// Swaps the z depths of the two lights: the lit light goes to -8 and the off light to
			// 16. OnTriggerExit reverses them.
			wheelieLight.transform.position = new Vector3(wheelieLight.transform.position.x, wheelieLight.transform.position.y, -8f);
			offlight1.transform.position = new Vector3(offlight1.transform.position.x, offlight1.transform.position.y, 16f);
			Switch.EnterShow = true;			
		}
	}
	
	void OnTriggerExit(Collider otherObject){
	
		if (otherObject.tag == "Player1") {
			IsOn1 = false;
			wheelieLight.transform.position = new Vector3(wheelieLight.transform.position.x, wheelieLight.transform.position.y, 16f);
			offlight1.transform.position = new Vector3(offlight1.transform.position.x, offlight1.transform.position.y, -8f);
			Switch.EnterShow = false;			
		}
	}
	
	IEnumerator drop() {
		Camera_intro_wheelie.IsTarget = true;
		wheelieBusted.animation.Play ("busted");
		yield return new WaitForSeconds(3);
		Camera_event_wheelie.IsPipe = false;
		Camera_event_wheelie.IsTarget = false;
		introShown = true;
	}
	
	IEnumerator exit() {
		yield return new WaitForSeconds(3.5f);
		IsCurrent = 0;
		playerActive = false;
		Switch.EnterShow = false;
		// Saves level2 only when the saved level is not already level3 to level6, so later
		// progress is not overwritten.
		if(Main_Menus.savedLevel != "level3" && Main_Menus.savedLevel != "level4" && Main_Menus.savedLevel != "level5" && Main_Menus.savedLevel != "level6"){
			Main_Menus.levelSave("level2");
		}
		// Reports completion and the death count through Lumos before loading scene 3.
		Lumos.Event("Have beat level 1");
		Lumos.Event("Deaths on level 1", killCount);
		Application.LoadLevel(3);
	}
}
