/*
 * This is the same per-frame pan as the other level cameras, here with five event targets. Update
 * chooses one target from the static flags, and CameraTargeted moves the camera one clamped step
 * toward it. Exact position checks then either raise IsTarget or swap ShrinkTuteWin's cameras. The
 * flags and IsTarget are static, so every instance and any outside code share them, and nothing in
 * this class clears IsTarget or any of the flags.
 */
using UnityEngine;

/// <summary>
/// Pans toward the pipe, platform, stomp or shrink target, clamped to x in [-91.77554, 28.56059]
/// and y in [-2.48635, 13.91492].
/// </summary>
public class Camera_event_shrink : MonoBehaviour
{
	/// <summary>
	/// Followed when no event flag is set; its position clamped to the bounds is the resting point
	/// that ends the event view.
	/// </summary>
	public Transform target1;
	public Transform pipeTarget;
	public Transform platform1Target;
	public Transform platform2Target;
	public Transform stompTarget;
	public Transform shrinkTarget;
	/// <summary>
	/// Set from outside; if several are true at once, only the highest-priority one is followed.
	/// </summary>
	public static bool IsPipe;
	public static bool IsPlatform1;
	public static bool IsPlatform2;
	public static bool IsStomp;
	public static bool IsShrink;
	/// <summary>
	/// Raised when the camera stands exactly on any of the five event targets, whether or not that
	/// target is the one currently flagged.
	/// </summary>
	public static bool IsTarget;
	private float targetx , targety  ;
	/// <summary>
	/// Camera-centre bounds: left to right spans about 120.3 units, so a pan across the whole level
	/// at speed 25 takes about 4.8 seconds.
	/// </summary>
	private float top = 13.91492f;
	private float bottom = -2.48635f;
	private float left = -91.77554f;
	private float right = 28.56059f;
	public float targetz = -15f;
	/// <summary>
	/// Largest movement per second on each axis, applied to x and y separately.
	/// </summary>
	public float speed = 25f;

	
	
	/// <summary>
	/// Update runs once per rendered frame, so the step size follows the frame time.
	/// </summary>
	void Update()
	{
		// Order gives priority: pipe, then platform1, platform2, stomp, shrink, and finally the
		// player target.
		if (IsPipe)
		{
	        targetx = pipeTarget.transform.position.x;
	        targety = pipeTarget.transform.position.y;
	        CameraTargeted();
		}
		
		else if(IsPlatform1)
		{
			targetx = platform1Target.transform.position.x;
	        targety = platform1Target.transform.position.y;
	        CameraTargeted();
		}
		else if(IsPlatform2)
		{
			targetx = platform2Target.transform.position.x;
	        targety = platform2Target.transform.position.y;
	        CameraTargeted();
		}
		else if(IsStomp)
		{
			targetx = stompTarget.transform.position.x;
	        targety = stompTarget.transform.position.y;
	        CameraTargeted();
		}
		else if(IsShrink)
		{
			targetx = shrinkTarget.transform.position.x;
	        targety = shrinkTarget.transform.position.y;
	        CameraTargeted();
		}
		else
		{
    		targetx = target1.transform.position.x;
        	targety = target1.transform.position.y;
        	CameraTargeted();
		}
		// A target lying outside the bounds can never be matched exactly, so IsTarget would not be
		// set for it; the player target is compared with its point clamped to the bounds.
		if(transform.position.x == pipeTarget.transform.position.x && transform.position.y == pipeTarget.transform.position.y)
		{
	      	// Only ever set to true here, so it stays true after the camera moves off the target.
	      	IsTarget = true; 
		}
		else if(transform.position.x == platform1Target.transform.position.x && transform.position.y == platform1Target.transform.position.y)
		{
	      	IsTarget = true; 
		}
		else if(transform.position.x == platform2Target.transform.position.x && transform.position.y == platform2Target.transform.position.y)
		{
	      	IsTarget = true; 
		}
		else if(transform.position.x == stompTarget.transform.position.x && transform.position.y == stompTarget.transform.position.y)
		{
	      	IsTarget = true; 
		}
		else if(transform.position.x == shrinkTarget.transform.position.x && transform.position.y == shrinkTarget.transform.position.y)
		{
	      	IsTarget = true; 
		}
		else if(transform.position.x == Mathf.Clamp(target1.transform.position.x, left, right))
		{
			// Both axes must equal the clamped player point, so a player beyond the bounds still
			// lets the camera settle: with the player at x = -100 the camera stops at -91.77554
			// and matches.
			if(transform.position.y == Mathf.Clamp(target1.transform.position.y, bottom, top))
			{
				// The event camera is enabled and eCamera disabled only while
				// ShrinkTuteWin.transCamera is off; this re-runs every frame the camera rests on
				// target1.
				if(ShrinkTuteWin.transCamera.enabled==false)
				{
					// Switches the view from eCamera to eventCamera; later frames on the same spot
					// assign the same values again.
					ShrinkTuteWin.eCamera .enabled = false;
		      		ShrinkTuteWin.eventCamera.enabled = true;
				}
			}
		}
	}
	
	
	/// <summary>
	/// Each axis moves at most speed times deltaTime per call. A target at (-100, 5) heads for
	/// (-91.77554, 5).
	/// </summary>
	void CameraTargeted()
	{
		// Corners are handled by the nested branches: a target at (40, -5) lies past right and
		// below bottom, so the camera heads for (28.56059, -2.48635).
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
			// The left branch tests top before bottom, the reverse of the right branch; a value
			// cannot be both above top and below bottom, so the order does not change the result.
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
			// From here on x is inside the bounds and only y may be clamped.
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
			// Unclamped case: both axes head straight for the target point.
			transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, targetx, speed * Time.deltaTime),
		                                      Mathf.MoveTowards(transform.position.y,targety, speed * Time.deltaTime),
			                                  -15f);
		}
		
	}
}
