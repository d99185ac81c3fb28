/*
 * Moves an event camera toward door, claw or platform targets chosen by static flags, inside a
 * fixed rectangle (x from 3.8372 to 72.54039, y from -1.144838 to 13.20685) at z -15. Update runs
 * CameraTargeted once for each flag that is set, or for target1 when none of the four are set. It
 * then sets IsTarget for every special target the camera sits on exactly. When the camera rests on
 * the clamped target1 point and Hover_tute_win.transCamera is disabled, it swaps
 * Hover_tute_win.eCamera off and Hover_tute_win.eventCamera on.
 */
using UnityEngine;

public class Camera_event_Hover : MonoBehaviour
{
	public Transform target1;
	public Transform clawTarget;
	public Transform platform1Target;
	public Transform platform2Target;
	public Transform doorTarget;
	public static bool IsPlatform1;
	public static bool IsDoor;
	public static bool IsClaw;
	public static bool IsPlatform2;
	public static bool IsTarget;
	public static bool IsOpen;
	/// <summary>
	/// Overwritten by each active flag branch right before its own CameraTargeted call.
	/// </summary>
	private float targetx , targety ;
	public float targetz = -15f;
	public float speed = 25f;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// These are separate ifs, not an else chain, so with two flags set CameraTargeted runs
		// twice in one frame. For example, with IsDoor and IsClaw both set, the camera takes a
		// step toward the door, then a second step toward the claw.
		if (IsDoor)
		{
	        targetx = doorTarget.transform.position.x;
	        targety = doorTarget.transform.position.y;
	        CameraTargeted();
		}
		
		if (IsPlatform1)
		{
	        targetx = platform1Target.transform.position.x;
	        targety = platform1Target.transform.position.y;
	        CameraTargeted();
		}
		
		if(IsClaw)
		{
			targetx = clawTarget.transform.position.x;
	        targety = clawTarget.transform.position.y;
	        CameraTargeted();
		}
		if(IsPlatform2)
		{
			targetx = platform2Target.transform.position.x;
	        targety = platform2Target.transform.position.y;
	        CameraTargeted();
		}
		// Only when all four flags are false does the camera fall back to target1.
		if(IsDoor == false && IsPlatform1 == false && IsClaw == false && IsPlatform2 == false)
		{
    		targetx = target1.transform.position.x;
        	targety = target1.transform.position.y;
        	CameraTargeted();
		}
		// Each target check stands alone, so every match sets IsTarget, and the hand-back check
		// below runs even when the camera is on a special target.
		if(transform.position.x == doorTarget.transform.position.x)
		{
			if(transform.position.y == doorTarget.transform.position.y)
			{
		      	IsTarget = true; 
			}
		}
		if(transform.position.x == clawTarget.transform.position.x)
		{
			if(transform.position.y == clawTarget.transform.position.y)
			{
		      	IsTarget = true; 
			}
		}
		if(transform.position.x == platform1Target.transform.position.x)
		{
			if(transform.position.y == platform1Target.transform.position.y)
			{
		      	IsTarget = true; 
			}
		}
		if(transform.position.x == platform2Target.transform.position.x)
		{
			if(transform.position.y == platform2Target.transform.position.y)
			{
		      	IsTarget = true; 
			}
		}
		// Uses the same bounds as CameraTargeted, so when the player is outside the rectangle, the
		// camera parked at the nearest edge point still counts as arrived.
		if(transform.position.x == Mathf.Clamp(target1.transform.position.x, 3.8372f, 72.54039f))
		{
			if(transform.position.y == Mathf.Clamp(target1.transform.position.y, -1.144838f, 13.20685f))
			{
				// Control returns to the player camera only once the camera is exactly on target1,
				// clamped to the bounds, and the transition camera is disabled.
				if(Hover_tute_win.transCamera.enabled==false)
				{
					Hover_tute_win.eCamera.enabled = false;
		      		Hover_tute_win.eventCamera.enabled = true;
				}
			}
		}
	}
	
	/// <summary>
	/// Equivalent to moving each axis with MoveTowards toward the target clamped to the bounds,
	/// with z fixed at -15. For example, with the camera at (70, 5), the target at (80, 5), speed
	/// 25 and deltaTime 0.1, the step of 2.5 takes x to 72.5. The next frame stops exactly at
	/// 72.54039, because MoveTowards does not overshoot.
	/// </summary>
	void CameraTargeted()
	{
		if(targetx > 72.54039f)
		{
			if(targety < -1.144838f )
			{
				transform.position = new Vector3(Mathf.MoveTowards(transform.position.x,72.54039f, speed * Time.deltaTime),
			                                      Mathf.MoveTowards(transform.position.y,-1.144838f, speed * Time.deltaTime),
				                                  -15f);
			}
			else if(targety > 13.20685f)
			{
				transform.position = new Vector3(Mathf.MoveTowards(transform.position.x,72.54039f, speed * Time.deltaTime),
			                                      Mathf.MoveTowards(transform.position.y,13.20685f, speed * Time.deltaTime),
				                                  -15f);
			}
			else
			{
				transform.position = new Vector3(Mathf.MoveTowards(transform.position.x,72.54039f, speed * Time.deltaTime),
			                                      Mathf.MoveTowards(transform.position.y,targety, speed * Time.deltaTime),
				                                  -15f);
			}
			
		}
		
		else if(targetx < 3.8372f)
		{
			if(targety > 13.20685f)
			{
				transform.position = new Vector3(Mathf.MoveTowards(transform.position.x,3.8372f, speed * Time.deltaTime),
			                                      Mathf.MoveTowards(transform.position.y,13.20685f, speed * Time.deltaTime),
				                                  -15f);
			}
			else if(targety < -1.144838f)
			{
				transform.position = new Vector3(Mathf.MoveTowards(transform.position.x,3.8372f, speed * Time.deltaTime),
			                                      Mathf.MoveTowards(transform.position.y,-1.144838f, speed * Time.deltaTime),
				                                  -15f);
			}
			else
			{
				transform.position = new Vector3(Mathf.MoveTowards(transform.position.x,3.8372f, speed * Time.deltaTime),
			                                      Mathf.MoveTowards(transform.position.y,targety, speed * Time.deltaTime),
				                                  -15f);
			}
		}
		else if(targety < -1.144838f)
		{
			transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, targetx, speed * Time.deltaTime),
		                                      Mathf.MoveTowards(transform.position.y,-1.144838f, speed * Time.deltaTime),
			                                  -15f);
		}
		else if(targety > 13.20685f)
		{
			transform.position = new Vector3(Mathf.MoveTowards(transform.position.x,targetx, speed * Time.deltaTime),
		                                      Mathf.MoveTowards(transform.position.y,13.20685f, speed * Time.deltaTime),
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
