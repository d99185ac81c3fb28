/*
 * Makes a lever usable while robot 1, 2 or 3 stands in its trigger. Entry sets
 * MagnoTuteWin.SwitchOn, the shared lever number and the prompt; exit clears them.
 */
using UnityEngine;

public class Switch_Magno : MonoBehaviour
{
	public static int SwitchNubmer;
	public int SwitchNu;
	public static bool EnterShow;	
	// Use this for initialization
	void Start ()
	{
		SwitchNubmer = 0;
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	void OnTriggerEnter (Collider otherObject)
	{
		if (otherObject.tag == "Player1"||otherObject.tag == "Player2" || otherObject.tag == "Player3")
		{
			MagnoTuteWin.SwitchOn = true;
			// The number is static and shared by every lever of this type, so the latest enter or
			// exit decides it.
			SwitchNubmer = SwitchNu;
			EnterShow = true;
		}
	}
	void OnTriggerExit (Collider otherObject)
	{
		if (otherObject.tag == "Player1"||otherObject.tag == "Player2" || otherObject.tag == "Player3")
		{
			MagnoTuteWin.SwitchOn = false;
			SwitchNubmer = 0;
			EnterShow = false;
		}
	}
}
