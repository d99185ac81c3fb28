/*
 * Each frame, picks one of four transforms by Win.IsCurrent and copies its x and y. CameraTargeted
 * clamps that point into a fixed rectangle (x from -34 to 34, y from -11.6 to 10.4). It then
 * slides this object toward the clamped point, each axis moving at most speed times the frame
 * time, with z held at targetz. When the object sits exactly on that point, Win.transCamera is
 * disabled and Win.eventCamera enabled, provided Win.eCamera is off and Win.IsDead is false.
 */
using UnityEngine;

public class Trans_Camera : MonoBehaviour {
	
	public Transform target1;
	public Transform target2;
	public Transform target3;
	public Transform target4;
	private float targetx;
	private float targety;
	/// <summary>
	/// Depth the object is placed at on every move; it is never taken from the target.
	/// </summary>
	float targetz = -15;
    /// <summary>
    /// Units per second for each axis; the per-frame step is speed * Time.deltaTime.
    /// </summary>
    public float speed = 25.0f;
    /// <summary>
    /// Clamped goal from the latest CameraTargeted call, kept so the arrival test can compare
    /// against it.
    /// </summary>
    private float targetxx;
    private float targetyy;

    void Update() {

        // If IsCurrent is outside 1 to 4, nothing runs and the object stays put. The transform for
        // each index in use must be assigned.
        if (Win.IsCurrent == 1)
        {

            targetx = target1.transform.position.x;
            targety = target1.transform.position.y;

            CameraTargeted();

        }

        if (Win.IsCurrent == 2)
        {

            targetx = target2.transform.position.x;
            targety = target2.transform.position.y;

            CameraTargeted();

        }

        if (Win.IsCurrent == 3)
        {

            targetx = target3.transform.position.x;
            targety = target3.transform.position.y;

            CameraTargeted();

        }

        if (Win.IsCurrent == 4)
        {

            targetx = target4.transform.position.x;
            targety = target4.transform.position.y;

            CameraTargeted();

        }

    }
	
	void CameraTargeted(){

		// x is tested first, so a target past a corner clamps both axes: target (40, -20) gives
		// the goal (34, -11.6).
		if(targetx > 34)
		{
			if(targety < -11.6f)
			{

				// The edge values appear both here and in targetxx/targetyy; if they differ, the
				// arrival test below never matches.
				transform.position = new Vector3( Mathf.MoveTowards(transform.position.x, 34, speed * Time.deltaTime) , Mathf.MoveTowards(transform.position.y, -11.6f, speed * Time.deltaTime) , targetz);
				targetxx = 34f;
				targetyy = -11.6f;

			}

			else if(targety > 10.4f)
			{

				transform.position = new Vector3( Mathf.MoveTowards(transform.position.x, 34, speed * Time.deltaTime) , Mathf.MoveTowards(transform.position.y, 10.4f, speed * Time.deltaTime) , targetz);
                targetxx = 34f;
                targetyy = 10.4f;

			}

			else 
			{
                targetxx = 34f;
                targetyy = targety;
				transform.position = new Vector3( Mathf.MoveTowards(transform.position.x, 34, speed * Time.deltaTime) , Mathf.MoveTowards(transform.position.y, targety, speed * Time.deltaTime) , targetz);
			}
		}

		else if(targetx < -34f)
		{
			if(targety > 10.4f)
			{
                targetxx = -34f;
				targetyy = 10.4f;

				transform.position = new Vector3( Mathf.MoveTowards(transform.position.x, -34f, speed * Time.deltaTime) , Mathf.MoveTowards(transform.position.y, 10.4f, speed * Time.deltaTime) , targetz);
			}

			else if(targety < -11.6f)
			{
                targetxx = -34f;
                targetyy = -11.6f;
                
				transform.position = new Vector3( Mathf.MoveTowards(transform.position.x, -34f, speed * Time.deltaTime) , Mathf.MoveTowards(transform.position.y, -11.6f, speed * Time.deltaTime) , targetz);
			}

			else
			{
                targetxx = -34f;
                targetyy = targety;
				transform.position = new Vector3( Mathf.MoveTowards(transform.position.x, -34f, speed * Time.deltaTime) , Mathf.MoveTowards(transform.position.y, targety, speed * Time.deltaTime) , targetz);
			}
		}

		else if(targety < -11.6f)
		{
            // x is inside the range here, so it follows the target unchanged while y is held at
            // the bottom edge.
            targetxx = targetx;
            targetyy = -11.6f;
            
			transform.position = new Vector3( Mathf.MoveTowards(transform.position.x, targetx, speed * Time.deltaTime) , Mathf.MoveTowards(transform.position.y, -11.6f, speed * Time.deltaTime), targetz);
		}

		else if(targety > 10.4f)
		{
            targetxx = targetx;
            targetyy = 10.4f;
            
			transform.position = new Vector3( Mathf.MoveTowards(transform.position.x, targetx, speed * Time.deltaTime) , Mathf.MoveTowards(transform.position.y, 10.4f, speed * Time.deltaTime), targetz);
		}

		else 
		{
            targetxx = targetx;
            targetyy = targety;
			transform.position = new Vector3( Mathf.MoveTowards(transform.position.x, targetx, speed * Time.deltaTime) , Mathf.MoveTowards(transform.position.y, targety, speed * Time.deltaTime) , targetz);
		}

        // Exact float equality works because MoveTowards returns the goal itself once it is within
        // one step. With speed 25 and a 0.02 s frame the step is 0.5, so from x = 33.7 the next
        // call yields exactly 34.
        if ((transform.position.x == targetxx))
        {

            if ((transform.position.y == targetyy))
            {

                // If either condition fails on arrival, the check runs again on each later frame
                // while the object rests on the goal.
                if (Win.eCamera.enabled == false && Win.IsDead == false)
                {
                    Win.transCamera.enabled = false;
                    Win.eventCamera.enabled = true;
                }

            }

        }

	}

}
