using UnityEngine;

/// <summary>
/// Lever trigger that publishes its SwitchNu as the current lever number while a robot stands on
/// it.
/// </summary>
public class Switch : MonoBehaviour
{
	public static int SwitchNubmer;
	public int SwitchNu;
	public static bool EnterShow;
	
	private bool IsOn;
	// Use this for initialization
	void Start ()
	{
		SwitchNubmer = 0;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(IsOn)
		{
			// The shrink robot loses the lever as soon as it shrinks, even while it still stands
			// in the trigger, and has it again once it grows back.
			if (!Player4.IsShrink)
			{
				Win.SwitchOn = true;
				SwitchNubmer = SwitchNu;
				EnterShow = true;
			}
			else if (Player4.IsShrink)
			{
				Win.SwitchOn = false;
				SwitchNubmer = 0;
				EnterShow = false;
			}
		}
	}
	void OnTriggerEnter (Collider otherObject)
	{	
		if (otherObject.tag == "Player1"||otherObject.tag == "Player2" || otherObject.tag == "Player3")
		{
			
			Win.SwitchOn = true;
			SwitchNubmer = SwitchNu;
			EnterShow = true;
		}
		if (otherObject.tag == "Player4")
		{
			if (!Player4.IsShrink)
			{
				IsOn = true;
				Win.SwitchOn = true;
				SwitchNubmer = SwitchNu;
				EnterShow = true;
			}
		}
		
		
		// A box touching the lever snaps every box to one fixed spot and freezes it.
		if(otherObject.tag == "Box")
		{
			GameObject[] boxes = GameObject.FindGameObjectsWithTag("Box");
			foreach(GameObject box in boxes)
			{
				box.rigidbody.useGravity = false;
				box.rigidbody.isKinematic = true;
				box.rigidbody.transform.position = new Vector3(-23.62638f, 13.91698f, transform.position.z);
			}
		}
	
	}
	
	void OnTriggerExit (Collider otherObject)
	{
		if (otherObject.tag == "Player1"||otherObject.tag == "Player2" || otherObject.tag == "Player3")
		{
			Win.SwitchOn = false;
			SwitchNubmer = 0;
			EnterShow = false;
		}
		if (otherObject.tag == "Player4")
		{
			IsOn = false;
			EnterShow = false;
			Win.SwitchOn = false;
			SwitchNubmer = 0;
			EnterShow = false;
		}
	}
}
