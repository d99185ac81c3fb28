/*
 * A lever trigger for the shrink tutorial. Robots 1 to 3 make the lever usable on entry and clear
 * it on exit. For robot 4, entry only sets IsOn, and Update then grants or withdraws the lever
 * each frame from Player4.IsShrink.
 */
using UnityEngine;

public class Switch_Shrink : MonoBehaviour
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
	
		if (IsOn)
		{
			if (!Player4.IsShrink)
			{
				ShrinkTuteWin.SwitchOn = true;
				SwitchNubmer = SwitchNu;
				EnterShow = true;
			}
			else if (Player4.IsShrink)
			{
				ShrinkTuteWin.SwitchOn = false;
				SwitchNubmer = 0;
				EnterShow = false;
			}
		}
	}
	void OnTriggerEnter (Collider otherObject)
	{
		if (otherObject.tag == "Player1"||otherObject.tag == "Player2" || otherObject.tag == "Player3")
		{
			ShrinkTuteWin.SwitchOn = true;
			SwitchNubmer = SwitchNu;
			EnterShow = true;
		}
		if (otherObject.tag == "Player4")
		{
			// Robot 4 gets no prompt here; the next Update decides from its shrink state whether
			// to show it.
			IsOn = true;
		}
	}
	void OnTriggerExit (Collider otherObject)
	{
		if (otherObject.tag == "Player1"||otherObject.tag == "Player2" || otherObject.tag == "Player3")
		{
			ShrinkTuteWin.SwitchOn = false;
			SwitchNubmer = 0;
			EnterShow = false;
		}
		if (otherObject.tag == "Player4")
		{
			IsOn = false;
			ShrinkTuteWin.SwitchOn = false;
			SwitchNubmer = 0;
			EnterShow = false;
		}
	}
}
