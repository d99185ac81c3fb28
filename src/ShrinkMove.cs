/*
 * Drives the shrink robot's animations from its ground state and movement keys, but only while
 * robot 4 is current in Win or ShrinkTuteWin; otherwise it holds the idle animation.
 */
using UnityEngine;

public class ShrinkMove : MonoBehaviour
{
	public bool IsActive;

	// Use this for initialization
	void Start ()
	{
		IsActive = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
		
		if (Win.IsCurrent == 4||ShrinkTuteWin.IsCurrent == 4)
		{
			IsActive = true;
		}
		else
		{
			IsActive = false;
			animation.Play("idle");
		}
		if (IsActive)
		{
			if (Player4.grounded)
				{
					animation.CrossFade("stop");
					if (Input.GetKey ("a")|| Input.GetKey ("d")|| Input.GetKey ("left")|| Input.GetKey ("right"))
				    {
						animation.CrossFade("move");
					}
				}
			
			else if (SpringC.springOn && !Player4.grounded)
				{
					animation.Play ("spring");
				}
			else if(!Player4.grounded)
				{
					animation.Play("jump");
				}
			
			// Releasing a movement key fades to stop whether or not the robot is grounded.
			if (Input.GetKeyUp("a") || Input.GetKeyUp("d") || Input.GetKeyUp("left") || Input.GetKeyUp("right"))
				{
					animation.CrossFade("stop");
				}
			
			if (Input.GetKeyDown("space")&&Player4.grounded)
				{
					// Clearing springOn makes the air state play jump rather than spring after a
					// normal jump.
					SpringC.springOn = false;
					animation.Play("jump");
				}
		}
	}
}
