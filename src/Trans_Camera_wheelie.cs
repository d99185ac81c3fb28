/*
 * Keeps this object following a single transform while WheelieTuteWin.IsCurrent is 1, clamping the
 * goal to the rectangle set by left, right, bottom and top. Each axis moves by at most speed times
 * the frame time, with z at -15. Exact arrival hands over from WheelieTuteWin.transCamera to
 * WheelieTuteWin.eventCamera and sets playerActive. This happens only if eCamera is off, IsDead is
 * false and introShown is false.
 */
using UnityEngine;

public class Trans_Camera_wheelie : MonoBehaviour {
	
	public Transform target1;
	private float targetx;
	private float targety;
	private int tempCurrent;
	public float targetz = -15;
    public float speed = 25.0f;

    private float targetxx;
    private float targetyy;

    private float top = 14.22603f;
    private float bottom = -2.516307f;
    private float left = -36.85154f;
    private float right = 39.51442f;
	
	/// <summary>
	/// LateUpdate runs after every Update in the frame, so the target position read here already
	/// includes this frame's movement.
	/// </summary>
	void LateUpdate() {
		
		// Only index 1 is handled; any other IsCurrent value freezes the object.
		if (WheelieTuteWin.IsCurrent == 1) {
			
			targetx = target1.transform.position.x;
			targety = target1.transform.position.y;
			
			CameraTargeted();
			
		}
		
	}
	
	void CameraTargeted() {
		
		// Example: a target at (45, 0) is past right with y inside the range, so the goal is
		// (right, 0), about (39.51, 0).
		if(targetx > right)
		{
			if(targety < bottom)
			{
				
				transform.position = new Vector3( Mathf.MoveTowards(transform.position.x, right, speed * Time.deltaTime) , Mathf.MoveTowards(transform.position.y, bottom, speed * Time.deltaTime) , -15);
                targetxx = right;
                targetyy = bottom;
				
			}
			
			else if(targety > top)
			{
				
				transform.position = new Vector3( Mathf.MoveTowards(transform.position.x, right, speed * Time.deltaTime) , Mathf.MoveTowards(transform.position.y, top, speed * Time.deltaTime) , -15);
                targetxx = right;
                targetyy = top;
				
			}
			
			else 
			{
				
				transform.position = new Vector3( Mathf.MoveTowards(transform.position.x, right, speed * Time.deltaTime) , Mathf.MoveTowards(transform.position.y, targety, speed * Time.deltaTime) , -15);
                targetxx = right;
                targetyy = targety;
			}
		}
		
		else if(targetx < left)
		{
			if(targety > top)
			{
				
				transform.position = new Vector3( Mathf.MoveTowards(transform.position.x, left, speed * Time.deltaTime) , Mathf.MoveTowards(transform.position.y, top, speed * Time.deltaTime) , -15);
                targetxx = left;
                targetyy = top;
			}
			
			else if(targety < bottom)
			{
				
				transform.position = new Vector3( Mathf.MoveTowards(transform.position.x, left, speed * Time.deltaTime) , Mathf.MoveTowards(transform.position.y, bottom, speed * Time.deltaTime) , -15);
                targetxx = left;
                targetyy = bottom;
			}
			
			else
			{
				
				transform.position = new Vector3( Mathf.MoveTowards(transform.position.x, left, speed * Time.deltaTime) , Mathf.MoveTowards(transform.position.y, targety, speed * Time.deltaTime) , -15);
                targetxx = left;
                targetyy = targety;
			}
		}
		
		else if(targety < bottom)
		{
			
			// x is within left and right here, so it follows the target while y is pinned to
			// bottom.
			transform.position = new Vector3( Mathf.MoveTowards(transform.position.x, targetx, speed * Time.deltaTime) , Mathf.MoveTowards(transform.position.y, bottom, speed * Time.deltaTime), -15);
            targetxx = targetx;
            targetyy = bottom;
		}
		
		else if(targety > top)
		{
			
			transform.position = new Vector3( Mathf.MoveTowards(transform.position.x, targetx, speed * Time.deltaTime) , Mathf.MoveTowards(transform.position.y, top, speed * Time.deltaTime), -15);
            targetxx = targetx;
            targetyy = top;
		}
		
		else 
		{
			
			transform.position = new Vector3( Mathf.MoveTowards(transform.position.x, targetx, speed * Time.deltaTime) , Mathf.MoveTowards(transform.position.y, targety, speed * Time.deltaTime) , -15);
            targetxx = targetx;
            targetyy = targety;
		}

        // MoveTowards returns the goal value itself once within one step, which makes this
        // comparison reachable. With speed 25 and 0.02 s frames the step is 0.5, so x = 39.2
        // becomes right on the next frame.
        if ((transform.position.x == targetxx))
        {

            if ((transform.position.y == targetyy))
            {

                // Three conditions must hold. Arrival also sets WheelieTuteWin.playerActive to
                // true, so in this class that flag changes only through this handover.
                if (WheelieTuteWin.eCamera.enabled == false && WheelieTuteWin.IsDead == false && WheelieTuteWin.introShown == false)
                {
                    WheelieTuteWin.transCamera.enabled = false;
                    WheelieTuteWin.eventCamera.enabled = true;
                    WheelieTuteWin.playerActive = true;
                }

            }

        }
		
	}
	
}
