using UnityEngine;

/// <summary>
/// Sets the shared Connected flag when "Player3" enters or leaves this surface's trigger.
/// </summary>
public class MagnetPlaySound : MonoBehaviour { //play sound fx when connected to a metallic surface only magnet level characters

	public AudioClip MagnetConnectedSound;
	
	void Start () {
		
	}
	
	void Update () {
		
	}
	
	void OnTriggerExit(Collider otherObject) {
		
		if (otherObject.tag == "Player3"){
			Magnet_trial.Connected = false; // on land colliders
		}
	}
	
	void OnTriggerEnter(Collider otherObject) {
		
		if (otherObject.tag == "Player3"){
			Magnet_trial.Connected = true; //on contact with wall
			// Plays once per trigger entry, not while contact lasts.
			audio.PlayOneShot(MagnetConnectedSound);// play sound fx only once
		}
	}
}
