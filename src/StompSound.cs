/*
 * Plays the Stomped clip and logs a message when an object tagged Stomp enters this trigger.
 */
using UnityEngine;

public class StompSound : MonoBehaviour
{
	public AudioClip Stomped;
	void Start ()
	{
	}
	void Update ()
	{
	}
	void OnTriggerEnter (Collider otherObject)
	{
		if (otherObject.tag == "Stomp")
		{
			Debug.Log ("hit");
			audio.PlayOneShot (Stomped);
		}
	}
	void OnTriggerExit (Collider otherObject)
	{
	}
}
