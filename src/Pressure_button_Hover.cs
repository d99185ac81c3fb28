/*
 * Holds a pressure plate down while robot Player1 or Player2 stands on it. Each frame it enables
 * or disables the Platforms component on every object tagged platform1 to match the plate. The
 * plate's state is the static IsOn, so other scripts can read it.
 */
using UnityEngine;

public class Pressure_button_Hover : MonoBehaviour
{
	public static bool IsOn; 
	public AudioClip buttonSound;
	
	/// <summary>
	/// Each flag records whether its robot is inside the trigger, and the other robot's flag
	/// decides whether an enter or exit moves the plate.
	/// </summary>
	private bool on1;
	private bool on2;
	
	// Use this for initialization
	void Start ()
	{
		on1 = false;
		on2 = false;
		IsOn = false;
		animation.Play("up");
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (IsOn) 
		{
			GameObject[] platform = GameObject.FindGameObjectsWithTag ("platform1");
			foreach (GameObject switchs in platform)
			{
				switchs.GetComponent<Platforms>().enabled = true;
			}
		}
		if (!IsOn) 
		{
			GameObject[] platform = GameObject.FindGameObjectsWithTag ("platform1");
			foreach (GameObject switchs in platform)
			{
				switchs.GetComponent<Platforms>().enabled = false;
			}
		}
	}
	void OnTriggerEnter (Collider otherObject)
	{
		if (otherObject.tag=="Player1") 
		{
			// If Player2 already holds the plate down, only this flag changes, so the down
			// animation and sound do not replay.
			if (on2)
			{
				on1 = true;
			}
			else if (!on2)
			{
				on1 = true;
				animation.Play("down");
				audio.PlayOneShot(buttonSound);
				IsOn = true;
			}
		}
		if (otherObject.tag=="Player2") 
		{
			if (on1)
			{
				on2 = true;
			}
			else if (!on1)
			{
				on2 = true;
				animation.Play("down");
				audio.PlayOneShot(buttonSound);
				IsOn = true;
			}
		}
	}
	void OnTriggerExit (Collider otherObject)
	{
		if (otherObject.tag=="Player1") 
		{
			// Player1 leaving while Player2 is still on keeps the plate down; it rises only when
			// the last robot leaves.
			if (on2)
			{
				on1 = false;
			}
			else if (!on2)
			{
				on1 = false;
				animation.Play("up");
				audio.PlayOneShot(buttonSound);
				IsOn = false;
			}
		}
		if (otherObject.tag=="Player2") 
		{
			if (on1)
			{
				on2 = false;
			}
			else if (!on1)
			{
				on2 = false;
				animation.Play("up");
				audio.PlayOneShot(buttonSound);
				IsOn = false;
			}
		}
	}
}
