/*
 * Each frame, follows one of three transforms chosen by MagnoTuteWin.IsCurrent. Its x and y are
 * clamped to the rectangle given by left, right, bottom and top. This object moves toward that
 * point by at most speed times the frame time per axis, with z set to -15. On reaching the point
 * exactly, MagnoTuteWin.transCamera is disabled and MagnoTuteWin.eventCamera enabled, as long as
 * MagnoTuteWin.eCamera is off.
 */
using UnityEngine;

public class Trans_Camera_magno : MonoBehaviour {
	
	public Transform target1;
	public Transform target2;
	public Transform target3;
	private float targetx;
	private float targety;
	private int tempCurrent;
	public float targetz = -15;
    public float speed = 25.0f;

    private float targetxx;
    private float targetyy;

    /// <summary>
    /// Edges in world units. A target outside them is pulled back to the nearest edge, so the view
    /// stops at these limits.
    /// </summary>
    private float top = 22.10841f;
    private float bottom = 5.388552f;
    private float right = 69.98549f;
    private float left = 18.39944f;
	
	void Update() {
		
		// The else-if chain runs at most one branch per frame; any other IsCurrent value leaves
		// the object still.
		if (MagnoTuteWin.IsCurrent == 1) {
			
			targetx = target1.transform.position.x;
			targety = target1.transform.position.y;
			
			CameraTargeted();
			
		}
		
		else if (MagnoTuteWin.IsCurrent == 2) {
			
			targetx = target2.transform.position.x;
			targety = target2.transform.position.y;
			
			CameraTargeted();
			
		}
		
		else if (MagnoTuteWin.IsCurrent == 3) {
			
			targetx = target3.transform.position.x;
			targety = target3.transform.position.y;
			
			CameraTargeted();
			
		}
		
	}
	
	void CameraTargeted() {
		
		// Example: a target at (80, 3) is beyond right and below bottom, so the goal becomes
		// (right, bottom), about (69.99, 5.39).
		if(targetx > right)
		{
			if(targety < bottom)
			{
				
				// z is the literal -15 in every branch of this method.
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
			
			// x lies between left and right here, so it tracks the target unchanged while y is
			// held at bottom.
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

        // MoveTowards lands exactly on its goal once within one step, so this equality is reached.
        // At speed 25 and 0.04 s per frame the step is 1, so from x = 69.2 the next frame sets x
        // to right.
        if ((transform.position.x == targetxx))
        {

            if ((transform.position.y == targetyy))
            {

                // Only eCamera being off gates the switch; while it is on, the check repeats every
                // frame the object rests on the goal.
                if (MagnoTuteWin.eCamera.enabled == false)
                {
                    MagnoTuteWin.transCamera.enabled = false;
                    MagnoTuteWin.eventCamera.enabled = true;
                }

            }

        }

		
	}
	
}
