/*
 * Snaps the camera each LateUpdate to target1's x and y, clamped to the rectangle held in top,
 * bottom, left and right, but only while WheelieTuteWin.IsCurrent is 1; otherwise the camera stays
 * where it is. z is set to -15 on every move.
 */
using UnityEngine;

public class Camera_follow_Wheelie : MonoBehaviour {

    public  Transform target1;
    public Transform target2;
    private float targetx;
    private float targety;
    /// <summary>
    /// These are the clamp bounds in world units, and the branch tests in CameraTargeted assume
    /// left &lt; right and bottom &lt; top.
    /// </summary>
    private float top = 14.22603f;
    private float bottom = -2.516307f;
    private float right = 39.51442f;
    private float left = -36.85154f;
    public float speed = 0.1f;
	// Use this for initialization
	void Start () {
	
	}
	
	void LateUpdate () {
	    if (WheelieTuteWin.IsCurrent == 1)
	    {
	        targetx = target1.transform.position.x;

	        targety = target1.transform.position.y;
	        CameraTargeted();
	    }
       
	}
     /// <summary>
     /// For example, target (50, 0) is right of 39.51442 with y in range, so the camera goes to
     /// (39.51442, 0, -15), and target (0, -5) goes to (0, -2.516307, -15).
     /// </summary>
     private void CameraTargeted()
    {
        if (targetx > right)
        {
            if (targety < bottom)
            {
                transform.position = new Vector3(right, bottom, -15);
            }
            else if (targety > top)
            {
                transform.position = new Vector3(right, top, -15);
            }
            else
            {
                transform.position = new Vector3(right, targety, -15);
            }
        }
        else if (targetx < left)
        {
            if (targety > top)
            {
                transform.position = new Vector3(left, top, -15);
            }
            else if (targety < bottom)
            {
                transform.position = new Vector3(left, bottom, -15);
            }
            else
            {
                transform.position = new Vector3(left, targety, -15);
            }

        }
        else if (targety < bottom)
        {
            transform.position = new Vector3(targetx, bottom, -15);
        }
        else if (targety > top)
        {
            transform.position = new Vector3(targetx, top, -15);
        }
        else
        {
            transform.position = new Vector3(targetx, targety, -15);
        }

    }
}
