/*
 * Makes a lever usable while robot 1 or 2 stands in its trigger. Entry sets
 * Hover_tute_win.SwitchOn, sets the static SwitchNubmer to this lever's SwitchNu and shows the
 * prompt; exit clears all three.
 */
using UnityEngine;

public class Switch_Hover : MonoBehaviour
{
	public static int SwitchNubmer;
	public int SwitchNu;
	public static bool EnterShow;
	// Use this for initialization
	void Start ()
	{
		EnterShow = false;
		SwitchNubmer = 0;
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	void OnTriggerEnter (Collider otherObject)
	{

		if (otherObject.tag == "Player1"||otherObject.tag == "Player2")
		{
			EnterShow = true;
			Hover_tute_win.SwitchOn = true;
			SwitchNubmer = SwitchNu;
		}
	}
	void OnTriggerExit (Collider otherObject)
	{
		if (otherObject.tag == "Player1"||otherObject.tag == "Player2")
		{
			Hover_tute_win.SwitchOn = false;
			SwitchNubmer = 0;
			EnterShow = false;
		}
	}
}
