/*
 * Each frame, follows one of two transforms chosen by Hover_tute_win.IsCurrent. The goal is
 * clamped into a rectangle written as literals: x from 3.8372 to 72.54039, y from -1.144838 to
 * 13.20685. This object moves toward the goal by at most speed times the frame time per axis, with
 * z at -15. When it sits exactly on the goal and Hover_tute_win.eCamera is off, transCamera is
 * disabled and eventCamera enabled.
 */
using UnityEngine;

public class Trans_camera_hover : MonoBehaviour {
	
	public Transform target1;
	public Transform target2;
	private float targetx;
	private float targety;
	private int tempCurrent;
	public float targetz = -15;
    public float speed = 25.0f;
    private float targetxx;
    private float targetyy;

    /// <summary>
    /// With IsCurrent 1 or 2, exactly one block runs; any other value leaves the object still.
    /// </summary>
    void Update() {

        if (Hover_tute_win.IsCurrent == 1)
        {

            targetx = target1.transform.position.x;
            targety = target1.transform.position.y;

            CameraTargeted();

        }

        if (Hover_tute_win.IsCurrent == 2)
        {

            targetx = target2.transform.position.x;
            targety = target2.transform.position.y;

            CameraTargeted();

        }

	}
	
	void CameraTargeted(){

		// Each edge is repeated as a literal in every branch and in targetxx/targetyy. Changing an
		// edge means editing each occurrence the same way, or the arrival test never matches.
		if(targetx > 72.54039f)
		{
			if(targety < -1.144838f)
			{

				transform.position = new Vector3( Mathf.MoveTowards(transform.position.x, 72.54039f, speed * Time.deltaTime) , Mathf.MoveTowards(transform.position.y, -1.144838f, speed * Time.deltaTime) , -15);
                targetxx = 72.54039f;
                targetyy = -1.144838f;

			}

			else if(targety > 13.20685f)
			{

				transform.position = new Vector3( Mathf.MoveTowards(transform.position.x, 72.54039f, speed * Time.deltaTime) , Mathf.MoveTowards(transform.position.y, 13.20685f, speed * Time.deltaTime) , -15);
                targetxx = 72.54039f;
                targetyy = 13.20685f;

			}

			else 
			{

				transform.position = new Vector3( Mathf.MoveTowards(transform.position.x, 72.54039f, speed * Time.deltaTime) , Mathf.MoveTowards(transform.position.y, targety, speed * Time.deltaTime) , -15);
                targetxx = 72.54039f;
                targetyy = targety;

			}
		}

		else if(targetx < 3.8372f)
		{
			if(targety > 13.20685f)
			{

				// Example: a target at (0, 20) is left of 3.8372 and above 13.20685, so the goal
				// is the corner (3.8372, 13.20685).
				transform.position = new Vector3( Mathf.MoveTowards(transform.position.x, 3.8372f, speed * Time.deltaTime) , Mathf.MoveTowards(transform.position.y, 13.20685f, speed * Time.deltaTime) , -15);
                targetxx = 3.8372f;
                targetyy = 13.20685f;

			}

			else if(targety < -1.144838f)
			{

				transform.position = new Vector3( Mathf.MoveTowards(transform.position.x, 3.8372f, speed * Time.deltaTime) , Mathf.MoveTowards(transform.position.y, -1.144838f, speed * Time.deltaTime) , -15);
                targetxx = 3.8372f;
                targetyy = -1.144838f;

			}

			else
			{

				transform.position = new Vector3( Mathf.MoveTowards(transform.position.x, 3.8372f, speed * Time.deltaTime) , Mathf.MoveTowards(transform.position.y, targety, speed * Time.deltaTime) , -15);
                targetxx = 3.8372f;
                targetyy = targety;

			}
		}

		else if(targety < -1.144838f)
		{

			// x is inside the range here, so it follows the target while y is held at the lower
			// edge.
			transform.position = new Vector3( Mathf.MoveTowards(transform.position.x, targetx, speed * Time.deltaTime) , Mathf.MoveTowards(transform.position.y, -1.144838f, speed * Time.deltaTime), -15);
            targetxx = targetx;
            targetyy = -1.144838f;

		}

		else if(targety > 13.20685f)
		{

			transform.position = new Vector3( Mathf.MoveTowards(transform.position.x, targetx, speed * Time.deltaTime) , Mathf.MoveTowards(transform.position.y, 13.20685f, speed * Time.deltaTime), -15);
            targetxx = targetx;
            targetyy = 13.20685f;

		}

		else 
		{

			transform.position = new Vector3( Mathf.MoveTowards(transform.position.x, targetx, speed * Time.deltaTime) , Mathf.MoveTowards(transform.position.y, targety, speed * Time.deltaTime) , -15);
            targetxx = targetx;
            targetyy = targety;

		}

        // Exact equality is reached because MoveTowards returns the goal itself once the remaining
        // distance is at most speed * Time.deltaTime.
        if ((transform.position.x == targetxx))
        {

            if ((transform.position.y == targetyy))
            {

                // While eCamera is on, this check repeats on every frame the object rests on the
                // goal.
                if (Hover_tute_win.eCamera.enabled == false)
                {
                    Hover_tute_win.transCamera.enabled = false;
                    Hover_tute_win.eventCamera.enabled = true;
                }

            }

        }

	}

}
