/*
 * Each frame, follows one of four transforms picked by ShrinkTuteWin.IsCurrent, keeping the goal
 * inside the rectangle set by left, right, bottom and top. Each axis moves toward the goal by at
 * most speed times the frame time, with z at -15. Once the object is exactly on the clamped point,
 * ShrinkTuteWin.transCamera is disabled and ShrinkTuteWin.eventCamera enabled, but only while
 * ShrinkTuteWin.eCamera is off and ShrinkTuteWin.IsDead is false.
 */
using UnityEngine;

public class Trans_Camera_shrink : MonoBehaviour {
	
	public Transform target1;
	public Transform target2;
	public Transform target3;
	public Transform target4;
	private float targetx;
	private float targety;
	private int tempCurrent;
	public float targetz = -15;
    public float speed = 25.0f;

    private float targetxx;
    private float targetyy;

    /// <summary>
    /// The x range (about 120 units) is far wider than the y range (about 16.4), so horizontal
    /// following has much more room before clamping.
    /// </summary>
    private float top = 13.91492f;
    private float bottom = -2.48635f;
    private float left = -91.77554f;
    private float right = 28.56059f;
	
	void Update() {
		
		// Only indices 1 to 4 move the object, and the matching target must be assigned; other
		// values leave it where it is.
		if (ShrinkTuteWin.IsCurrent == 1) {
			
			targetx = target1.transform.position.x;
			targety = target1.transform.position.y;
			
			CameraTargeted();
			
		}
		
		else if (ShrinkTuteWin.IsCurrent == 2) {
			
			targetx = target2.transform.position.x;
			targety = target2.transform.position.y;
			
			CameraTargeted();
			
		}
		
		else if (ShrinkTuteWin.IsCurrent == 3) {
			
			targetx = target3.transform.position.x;
			targety = target3.transform.position.y;
			
			CameraTargeted();
			
		}
		
		else if (ShrinkTuteWin.IsCurrent == 4) {
			
			targetx = target4.transform.position.x;
			targety = target4.transform.position.y;
			
			CameraTargeted();
			
		}
		
	}
	
	void CameraTargeted() {
		
		if(targetx > right)
		{
			if(targety < bottom)
			{
				
				// z is always the literal -15 in this method.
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
			// Example: a target at (-100, 20) fails the right test, passes left, then exceeds top,
			// so the goal is (left, top), roughly (-91.78, 13.91).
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
			
			// Inside the rectangle the object chases the target itself. If the target moves faster
			// than speed, the gap stays open and the arrival check below does not fire.
			transform.position = new Vector3( Mathf.MoveTowards(transform.position.x, targetx, speed * Time.deltaTime) , Mathf.MoveTowards(transform.position.y, targety, speed * Time.deltaTime) , -15);
            targetxx = targetx;
            targetyy = targety;
		}

        // Equality holds because MoveTowards returns the goal exactly when the distance is at most
        // one step. At speed 25 and 0.02 s the step is 0.5, so from x = 28.2 the next frame
        // reaches right.
        if ((transform.position.x == targetxx))
        {

            if ((transform.position.y == targetyy))
            {

                // Both eCamera off and IsDead false are required; otherwise the handover is
                // retried each frame the object stays on the goal.
                if (ShrinkTuteWin.eCamera.enabled == false && ShrinkTuteWin.IsDead == false)
                {
                    ShrinkTuteWin.transCamera.enabled = false;
                    ShrinkTuteWin.eventCamera.enabled = true;
                }

            }

        }
		
	}
	
}
