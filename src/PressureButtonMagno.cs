/*
 * Runs a pressure button that counts as pressed while a Box, Player1, Player2 or Player3 touches
 * it, keeping one flag per tag. On entry it turns green only when no other tag's flag is set, and
 * on exit it turns red only when no other flag is set. So the first arrival switches it on and the
 * last departure switches it off. Each switch publishes the state through IsOn and
 * MagnoTuteWin.IsActive, plays the button animation and sound, spawns the new colour's emitter,
 * light and projector, and destroys everything tagged with the old colour.
 */
using UnityEngine;

public class PressureButtonMagno : MonoBehaviour {

	/// <summary>
	/// Static, so every instance and other classes share it.
	/// </summary>
	public static bool IsOn;
	public static bool BoxOn;
	public AudioClip buttonSound;
	/// <summary>
	/// Occupancy flags for Player1, Player2 and Player3, one flag per tag rather than a count.
	/// </summary>
	private bool on1;
	private bool on2;
	private bool on3;
	
	//Portal Emitters
	public GameObject portal_emitter_red;
	public GameObject portal_emitter_green;
	
	//Portal Light
	public GameObject portal_light_green;
	public GameObject portal_light_red;
	
	//Target to create at
	public Transform target;	
	public Transform light_target;
	
	//Projectors
	public Projector green_projector;
	public Projector red_projector;

	/// <summary>
	/// Starts red: spawns the red set at the targets, plays "up" and clears every flag without
	/// calling changePortalRed, so no sound plays and nothing is destroyed.
	/// </summary>
	void Start () {

		Instantiate(portal_emitter_red, target.transform.position, target.transform.rotation);
		Instantiate(portal_light_red, target.transform.position, target.transform.rotation);	
		Instantiate(red_projector, light_target.transform.position, light_target.transform.rotation);
		animation.Play("up");
		BoxOn = false;
		IsOn = false;
		on1 = false;
		on2 = false;
		on3 = false;
	}

	void Update () {
	
	}	
	
	/// <summary>
	/// Example: Player1 steps on (nothing else set, turns green), a Box lands (flag only), Player1
	/// leaves (BoxOn still set, flag only), the Box leaves (nothing else set, turns red). The
	/// entering tag's own flag is not part of its check, so a second object with that tag arriving
	/// alone runs changePortalGreen again.
	/// </summary>
	void OnTriggerEnter (Collider otherObject){
		if(otherObject.tag =="Box"){
			if(!on1&&!on2&&!on3){
				BoxOn = true;
				changePortalGreen();
			}
			if(on1||on2||on3){
				BoxOn = true;

			}
		}
		if(otherObject.tag=="Player1"){
			if(!BoxOn&&!on2&&!on3){
				on1 = true;
				changePortalGreen();
			}
			if(BoxOn||on2||on3){
				on1 = true;

			}
		}

		if(otherObject.tag=="Player2"){
			if(!BoxOn&&!on1&&!on3){
				on2 = true;
				changePortalGreen();
			}
			if(BoxOn||on1||on3){
				on2 = true;
				
			}
		}

		if(otherObject.tag=="Player3"){
			if(!BoxOn&&!on1&&!on2){
				on3 = true;
				changePortalGreen();
			}
			if(BoxOn||on1||on2){
				on3 = true;
				
			}
		}
	}
	
	/// <summary>
	/// Mirrors entry: the tag's flag is always cleared, and red is restored only when no other
	/// tag's flag remains.
	/// </summary>
	void OnTriggerExit (Collider otherObject){
		if(otherObject.tag =="Box"){
			if(!on1&&!on2&&!on3){
				BoxOn = false;
				changePortalRed();
			}
			if(on1||on2||on3){
				BoxOn = false;
				
			}
		}
		if(otherObject.tag =="Player1"){
			if(!BoxOn&&!on2&&!on3){
				on1 = false;
				changePortalRed();
			}
			if(BoxOn||on2||on3){
				on1 = false;
				
			}
		}
		
		if(otherObject.tag =="Player2"){
			if(!BoxOn&&!on1&&!on3){
				on2 = false;
				changePortalRed();
			}
			if(BoxOn||on1||on3){
				on2 = false;
				
			}
		}
		
		if(otherObject.tag =="Player3"){
			if(!BoxOn&&!on1&&!on2){
				on3 = false;
				changePortalRed();
			}
			if(BoxOn||on1||on2){
				on3 = false;
				
			}
		}
	}
	
	/// <summary>
	/// Spawns the red set first, then destroys every object in the scene tagged green.
	/// </summary>
	void changePortalRed(){
		IsOn=false;
		MagnoTuteWin.IsActive=false;
		animation.Play("up");
		audio.PlayOneShot(buttonSound);
		Instantiate(portal_emitter_red, target.transform.position, target.transform.rotation);
		Instantiate(portal_light_red, target.transform.position, target.transform.rotation);	
		Instantiate(red_projector, light_target.transform.position, light_target.transform.rotation);
		GameObject[] allPort = GameObject.FindGameObjectsWithTag("green");
		for(var i =0; i< allPort.Length; i++){
			Destroy(allPort[i]);
		}
	}
	


	/// <summary>
	/// Spawns the green set first, then destroys every object in the scene tagged red.
	/// </summary>
	void changePortalGreen(){
		IsOn=true;
		MagnoTuteWin.IsActive=true;
		animation.Play("down");
		audio.PlayOneShot(buttonSound);
		Instantiate(portal_emitter_green, target.transform.position, target.transform.rotation);
		Instantiate(portal_light_green, target.transform.position, target.transform.rotation);
		Instantiate(green_projector, light_target.transform.position, light_target.transform.rotation);
		GameObject[] allPort = GameObject.FindGameObjectsWithTag("red");
		for(var i =0; i< allPort.Length; i++){
			Destroy(allPort[i]);
		}
	}
}
