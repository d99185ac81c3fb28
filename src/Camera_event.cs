/*
 * Moves an event camera toward one of several scene targets chosen by static flags, keeping it
 * inside a fixed rectangle (x from -34 to 34, y from -11.6 to 10.4) at z -15. Each frame Update
 * picks exactly one target by flag priority, and CameraTargeted steps the camera toward it. Update
 * then sets the shared IsTarget flag when the camera sits exactly on a special target. If instead
 * it sits on the clamped player target while Win.transCamera is disabled, it disables Win.eCamera
 * and enables Win.eventCamera. The static flags are shared by all instances, and this code only
 * ever sets IsTarget to true, never back to false.
 */
using UnityEngine;

public class Camera_event : MonoBehaviour
{
	public Transform target1;
	public Transform stompTarget;
	public Transform dropTarget;
	public Transform wieghtTarget;
	public Transform doorTarget;
	public Transform shrinkTarget;
	/// <summary>
	/// Static, so one flag value is shared by every instance and can be set from other scripts;
	/// Update reads these flags in a fixed priority order.
	/// </summary>
	public static bool IsStomp;
	public static bool IsDoor;
	public static bool IsDrop;
	public static bool IsWieght;
	public static bool IsTarget;
	public static bool IsOpen;
	/// <summary>
	/// Rewritten every frame from the chosen target's transform just before CameraTargeted reads
	/// them.
	/// </summary>
	private float targetx , targety ;
	public float targetz = -15f;
	/// <summary>
	/// World units per second per axis, scaled by Time.deltaTime, so at 60 fps a speed of 25 moves
	/// each axis at most about 0.417 units per frame.
	/// </summary>
	public float speed = 25f;
	
	
	void Update()
	{
		// The chain is ordered, so IsDoor wins over every other flag, and IsOpen, which also aims
		// at the door, only applies when no earlier flag is set.
		if (IsDoor)
		{
	        targetx = doorTarget.transform.position.x;
	        targety = doorTarget.transform.position.y;
			CameraTargeted();
		}
		
		else if(IsStomp)
		{
			targetx = stompTarget.transform.position.x;
	        targety = stompTarget.transform.position.y;
	        CameraTargeted();
		}
		else if(IsDrop && Win.IsMoved)
		{
			targetx = dropTarget.transform.position.x;
	        targety = dropTarget.transform.position.y;
	        CameraTargeted();
		}
		else if(IsDrop && Win.IsMoved == false)
		{
			targetx = shrinkTarget.transform.position.x;
	        targety = shrinkTarget.transform.position.y;
	        CameraTargeted();
		}
		else if(IsWieght)
		{
			targetx = wieghtTarget.transform.position.x;
	        targety = wieghtTarget.transform.position.y;
	        CameraTargeted();
		}
		else if(IsOpen)
		{
			targetx = doorTarget.transform.position.x;
	        targety = doorTarget.transform.position.y;
	        CameraTargeted();
		}
		else
		{
    		targetx = target1.transform.position.x;
        	targety = target1.transform.position.y;
        	CameraTargeted();
		}
		// Exact float equality works because MoveTowards returns the target exactly once within
		// one step, but a target outside the clamp bounds is never reached and IsTarget stays
		// unset; the player target is compared with its point clamped to the bounds.
		if(transform.position.x == doorTarget.transform.position.x && transform.position.y == doorTarget.transform.position.y)
		{
	      	IsTarget = true; 
		}
		else if(transform.position.x == wieghtTarget.transform.position.x && transform.position.y == wieghtTarget.transform.position.y)
		{
	      	IsTarget = true; 
		}
		else if(transform.position.x == stompTarget.transform.position.x && transform.position.y == stompTarget.transform.position.y)
		{
	      	IsTarget = true; 
		}
		else if(transform.position.x == dropTarget.transform.position.x && transform.position.y == dropTarget.transform.position.y)
		{
	      	IsTarget = true; 
		}
		else if(transform.position.x == shrinkTarget.transform.position.x && transform.position.y == shrinkTarget.transform.position.y)
		{
	      	IsTarget = true; 
		}
		else if(transform.position.x == Mathf.Clamp(target1.transform.position.x, -34f, 34f))
		{
			if(transform.position.y == Mathf.Clamp(target1.transform.position.y, -11.6f, 10.4f))
			{
				// The swap waits until the transition camera is off; while it is enabled, the
				// cameras stay as they are.
				if(Win.transCamera.enabled==false)
				{
					Win.eCamera .enabled = false;
		      		Win.eventCamera.enabled = true;
				}
			}
		}
	}
	
	
	/// <summary>
	/// Same as stepping each axis with MoveTowards toward Mathf.Clamp of the target to the bounds,
	/// written out as nine cases, with z forced to -15. The axes move independently, so a diagonal
	/// move can cover up to about 1.41 times speed per second. For example, with the camera at (30,
	/// 0), the target at (40, -20), speed 25 and deltaTime 0.02, the step is 0.5, giving (30.5,
	/// -0.5) as the camera heads for the corner (34, -11.6).
	/// </summary>
	void CameraTargeted()
	{
		if(targetx > 34f)
		{
			if(targety < -11.6f )
			{
				transform.position = new Vector3(Mathf.MoveTowards(transform.position.x,34f, speed * Time.deltaTime),
			                                      Mathf.MoveTowards(transform.position.y,-11.6f, speed * Time.deltaTime),
				                                  -15f);
			}
			else if(targety > 10.4f)
			{
				transform.position = new Vector3(Mathf.MoveTowards(transform.position.x,34f, speed * Time.deltaTime),
			                                      Mathf.MoveTowards(transform.position.y,10.4f, speed * Time.deltaTime),
				                                  -15f);
			}
			else
			{
				transform.position = new Vector3(Mathf.MoveTowards(transform.position.x,34f, speed * Time.deltaTime),
			                                      Mathf.MoveTowards(transform.position.y,targety, speed * Time.deltaTime),
				                                  -15f);
			}
			
		}
		
		else if(targetx < -34f)
		{
			if(targety > 10.4f)
			{
				transform.position = new Vector3(Mathf.MoveTowards(transform.position.x,-34f, speed * Time.deltaTime),
			                                      Mathf.MoveTowards(transform.position.y,10.4f, speed * Time.deltaTime),
				                                  -15f);
			}
			else if(targety < -11.6f)
			{
				transform.position = new Vector3(Mathf.MoveTowards(transform.position.x,-34f, speed * Time.deltaTime),
			                                      Mathf.MoveTowards(transform.position.y,-11.6f, speed * Time.deltaTime),
				                                  -15f);
			}
			else
			{
				transform.position = new Vector3(Mathf.MoveTowards(transform.position.x,-34f, speed * Time.deltaTime),
			                                      Mathf.MoveTowards(transform.position.y,targety, speed * Time.deltaTime),
				                                  -15f);
			}
		}
		else if(targety < -11.6f)
		{
			transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, targetx, speed * Time.deltaTime),
		                                      Mathf.MoveTowards(transform.position.y,-11.6f, speed * Time.deltaTime),
			                                  -15f);
		}
		else if(targety > 10.4f)
		{
			transform.position = new Vector3(Mathf.MoveTowards(transform.position.x,targetx, speed * Time.deltaTime),
		                                      Mathf.MoveTowards(transform.position.y,10.4f, speed * Time.deltaTime),
			                                  -15f);
		}
		else
		{
			transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, targetx, speed * Time.deltaTime),
		                                      Mathf.MoveTowards(transform.position.y,targety, speed * Time.deltaTime),
			                                  -15f);
		}
	}
}
