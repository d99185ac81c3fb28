/*
 * On each physics tick, the camera pans toward the pipe target while IsPipe is set and toward the
 * player otherwise, with x and y clamped to the level bounds. After the move, FixedUpdate raises
 * IsTarget when the camera sits exactly on the pipe target. Failing that, it switches
 * WheelieTuteWin from eCamera to eventCamera when the camera rests on the clamped player point, or
 * when its x equals the left bound.
 */
using UnityEngine;

/// <summary>
/// Wheelie level camera: follows the pipe event or the player within x in [-36.85154, 39.51442] and
/// y in [-2.516307, 14.22603].
/// </summary>
public class Camera_event_wheelie : MonoBehaviour
{
	/// <summary>
	/// Player transform followed whenever IsPipe is false.
	/// </summary>
	public Transform target1;
	public Transform pipeTarget;
	/// <summary>
	/// Static, so it is set from other classes and shared by all instances; nothing here clears it.
	/// </summary>
	public static bool IsPipe;
	public static bool IsTarget;
	private float targetx , targety  ;
	/// <summary>
	/// Bounds read both by CameraTargeted and by the clamp checks in FixedUpdate.
	/// </summary>
	private float top = 14.22603f;
	private float bottom = -2.516307f;
	private float right = 39.51442f;
	private float left = -36.85154f;
	public float targetz = -15f;
	/// <summary>
	/// With Unity's default fixed timestep of 0.02 s, each tick moves up to 0.5 units per axis.
	/// </summary>
	public float speed = 25f;
	
	
	/// <summary>
	/// This runs in FixedUpdate, so Time.deltaTime there is the fixed timestep and the pan speed is
	/// per physics tick.
	/// </summary>
	void FixedUpdate()
	{
		if (IsPipe)
		{
	        targetx = pipeTarget.transform.position.x;
	        targety = pipeTarget.transform.position.y;
	        CameraTargeted();
		}
		
		else
		{
    		targetx = target1.transform.position.x;
        	targety = target1.transform.position.y;
        	CameraTargeted();
		}
		// The pipe check comes first, so while the camera is on the pipe target the player checks
		// are skipped.
		if(transform.position.x == pipeTarget.transform.position.x && transform.position.y == pipeTarget.transform.position.y)
		{
	      	IsTarget = true; 
		}
		else if(transform.position.x == Mathf.Clamp(target1.transform.position.x, left, right) && transform.position.y == Mathf.Clamp(target1.transform.position.y, bottom, top))
		{
			// There is no transition-camera check here, so the switch happens on every tick the
			// camera rests on the clamped player point.
			WheelieTuteWin.eCamera .enabled = false;
      		WheelieTuteWin.eventCamera.enabled = true;
		}
		else if (transform.position.x == left)
		{
			// Matches whenever the camera's x equals left, whatever its y: with the player at x =
			// -40, x reaches -36.85154 and the switch happens even if y is still moving.
			WheelieTuteWin.eCamera .enabled = false;
	      	WheelieTuteWin.eventCamera.enabled = true;
		}
		
	}
	
	/// <summary>
	/// The per-axis clamp here matches the other levels. A target at (50, -5) heads for (39.51442,
	/// -2.516307).
	/// </summary>
	void CameraTargeted()
	{
		// A target at (50, 20) enters this branch and its top case, so the camera heads for
		// (39.51442, 14.22603).
		if(targetx > right)
		{
			if(targety < bottom )
			{
				transform.position = new Vector3(Mathf.MoveTowards(transform.position.x,right, speed * Time.deltaTime),
			                                      Mathf.MoveTowards(transform.position.y,bottom, speed * Time.deltaTime),
				                                  -15f);
			}
			else if(targety > top)
			{
				transform.position = new Vector3(Mathf.MoveTowards(transform.position.x,right, speed * Time.deltaTime),
			                                      Mathf.MoveTowards(transform.position.y,top, speed * Time.deltaTime),
				                                  -15f);
			}
			else
			{
				transform.position = new Vector3(Mathf.MoveTowards(transform.position.x,right, speed * Time.deltaTime),
			                                      Mathf.MoveTowards(transform.position.y,targety, speed * Time.deltaTime),
				                                  -15f);
			}
			
		}
		
		else if(targetx < left)
		{
			if(targety > top)
			{
				transform.position = new Vector3(Mathf.MoveTowards(transform.position.x,left, speed * Time.deltaTime),
			                                      Mathf.MoveTowards(transform.position.y,top, speed * Time.deltaTime),
				                                  -15f);
			}
			else if(targety < bottom)
			{
				transform.position = new Vector3(Mathf.MoveTowards(transform.position.x,left, speed * Time.deltaTime),
			                                      Mathf.MoveTowards(transform.position.y,bottom, speed * Time.deltaTime),
				                                  -15f);
			}
			else
			{
				transform.position = new Vector3(Mathf.MoveTowards(transform.position.x,left, speed * Time.deltaTime),
			                                      Mathf.MoveTowards(transform.position.y,targety, speed * Time.deltaTime),
				                                  -15f);
			}
		}
		else if(targety < bottom)
		{
			// x tracks the target freely while y is held at bottom.
			transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, targetx, speed * Time.deltaTime),
		                                      Mathf.MoveTowards(transform.position.y,bottom, speed * Time.deltaTime),
			                                  -15f);
		}
		else if(targety > top)
		{
			transform.position = new Vector3(Mathf.MoveTowards(transform.position.x,targetx, speed * Time.deltaTime),
		                                      Mathf.MoveTowards(transform.position.y,top, speed * Time.deltaTime),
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
