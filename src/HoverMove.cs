/*
 * Picks this object's animation every frame. When any of four level controllers has IsCurrent at
 * 2, left and right keys drive "move" and "stop"; otherwise "idle" plays.
 */
using UnityEngine;

public class HoverMove :MonoBehaviour { //various animations frome idle stationary and while mobile

	public bool IsActive;
	
	void Start () {
		
		IsActive = false;
	}
	
	void Update () {

		if (Win.IsCurrent == 2 || Hover_tute_win.IsCurrent == 2 || MagnoTuteWin.IsCurrent == 2 || ShrinkTuteWin.IsCurrent == 2)   	
		{
			IsActive = true; 
		}
		else
		{
			IsActive = false;
		}

		if (IsActive)   	
		{
			if(Input.GetKey (KeyCode.A) || Input.GetKey (KeyCode.D)|| Input.GetKey (KeyCode.LeftArrow) || Input.GetKey (KeyCode.RightArrow))
			{
				animation.Play("move");
			}
			
			// This is tested after the held-key check, so if one key is released while another is
			// still held, "stop" replaces "move" that frame.
			if(Input.GetKeyUp (KeyCode.A) || Input.GetKeyUp (KeyCode.D)|| Input.GetKeyUp (KeyCode.LeftArrow) || Input.GetKeyUp (KeyCode.RightArrow))
			{
				animation.Play("stop");
			}
		}	
		
		if (!IsActive)   	
		{
	
			animation.Play("idle");
			
		}	
	}
}
