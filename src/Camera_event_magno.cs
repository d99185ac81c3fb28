/*
 * Each frame, Update picks one target point from static flags set elsewhere: IsDoor first, then
 * IsOpen (which maps to the portal), then IsMagno, and otherwise the player. CameraTargeted then
 * steps the camera toward that point, clamping each axis to the level rectangle. Afterwards exact
 * position checks run: landing on an event target raises the shared IsTarget flag, while resting
 * on the player's clamped point switches MagnoTuteWin from eCamera to eventCamera, provided the
 * transition camera is off. This class only sets IsTarget to true and never clears it.
 */
using UnityEngine;

/// <summary>
/// Pans toward the door, portal, magno or player target, clamped to the rectangle [left, right] by
/// [bottom, top].
/// </summary>
public class Camera_event_magno : MonoBehaviour
{
	/// <summary>
	/// Player transform followed when no event flag is set; its clamped position is also the
	/// resting point that triggers the camera hand-back.
	/// </summary>
	public Transform target1;
	public Transform doorTarget;
	public Transform portalTarget;
	public Transform magnoTarget;
	/// <summary>
	/// Static flags are shared by all instances and read on every frame.
	/// </summary>
	public static bool IsDoor;
	/// <summary>
	/// Set true when the camera lands exactly on the door, portal or magno target.
	/// </summary>
	public static bool IsTarget;
	/// <summary>
	/// IsOpen selects portalTarget, not doorTarget.
	/// </summary>
	public static bool IsOpen;
	public static bool IsMagno;
	private float targetx , targety;
	/// <summary>
	/// Bounds of the camera centre, read both by CameraTargeted and by the clamped hand-back test
	/// in Update, so those two steps agree on where the camera stops.
	/// </summary>
	private float top = 22.10841f;
	private float bottom = 5.388552f;
	private float right = 69.98549f;
	private float left = 18.39944f;
	public float targetz = -15f;
	/// <summary>
	/// Units per second on each axis; MoveTowards takes speed times deltaTime as its largest step,
	/// so at 60 fps one frame moves up to about 0.42 units.
	/// </summary>
	public float speed = 25f;
	
	
	void Update()
	{
		// Exactly one branch runs per frame, so the camera takes one step per frame.
		if (IsDoor)
		{
	        targetx = doorTarget.transform.position.x;
	        targety = doorTarget.transform.position.y;
			CameraTargeted();
		}
		else if(IsOpen)
		{
			targetx = portalTarget.transform.position.x;
	        targety = portalTarget.transform.position.y;
	        CameraTargeted();
		}
		else if (IsMagno)
		{
	        targetx = magnoTarget.transform.position.x;
	        targety = magnoTarget.transform.position.y;
	        CameraTargeted();
		}
		else
		{
    		targetx = target1.transform.position.x;
        	targety = target1.transform.position.y;
        	CameraTargeted();
		}
		// Only the first matching target in this chain sets IsTarget. Positions are compared
		// exactly, which works because MoveTowards lands exactly on its goal; the player target is
		// compared with its point clamped to the bounds, where the camera stops.
		if(transform.position.x == doorTarget.transform.position.x && transform.position.y == doorTarget.transform.position.y)
		{
	      	IsTarget = true; 
		}
		else if(transform.position.x == portalTarget.transform.position.x && transform.position.y == portalTarget.transform.position.y)
		{
	      	IsTarget = true; 
		}
		else if(transform.position.x == magnoTarget.transform.position.x && transform.position.y == magnoTarget.transform.position.y)
		{
	      	IsTarget = true; 
		}
		else if(transform.position.x == Mathf.Clamp(target1.transform.position.x, left, right))
		{
			if(transform.position.y == Mathf.Clamp(target1.transform.position.y, bottom, top))
			{
				// While the transition camera is enabled, the hand-back waits; the check repeats
				// on every frame the camera stays on the clamped player point.
				if(MagnoTuteWin.transCamera.enabled==false)
				{
					MagnoTuteWin.eCamera .enabled = false;
		      		MagnoTuteWin.eventCamera.enabled = true;
				}
			}
		}
	}
	
	
	/// <summary>
	/// X and y are clamped separately. For a target at (10, 30), the camera heads for (18.39944,
	/// 22.10841).
	/// </summary>
	void CameraTargeted()
	{
		// Target right of the bounds: x aims at right, and the inner branches clamp y; the left
		// case mirrors this.
		if(targetx > right)
		{
			if(targety < bottom )
			{
				// The axes move independently, so on a diagonal pan one axis can finish before the
				// other; z is written as -15 on every move.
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
			// Here x lies inside the bounds, so x follows the target directly and only y is
			// clamped.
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
			// Inside the rectangle the camera heads for the target itself, and once it is within
			// one step MoveTowards returns the target exactly.
			transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, targetx, speed * Time.deltaTime),
		                                      Mathf.MoveTowards(transform.position.y,targety, speed * Time.deltaTime),
			                                  -15f);
		}
	}
	
}
