/*
 * Each frame after all Update calls, picks one of four targets by the shared integer Win.IsCurrent
 * (1 to 4), copies its x and y, and hands them to CameraTargeted. CameraTargeted places the camera
 * on that point at once, with no easing, clamped to x in [-34, 34] and y in [-11.6, 10.4], with z
 * fixed at -15. Any other IsCurrent value leaves the camera where it last was. Because this runs
 * in LateUpdate, any movement made in Update this frame is already applied.
 */
using UnityEngine;

public class Camera_follow : MonoBehaviour {
	public Transform target1;
	public Transform target2;
	public Transform target3;
	public Transform target4;
	/// <summary>
	/// These values are passed from LateUpdate to CameraTargeted, and each branch writes both
	/// before the call.
	/// </summary>
	private float targetx;
    private float targety;
    public float targetz = -15.0f;
	public float speed = 25.0f;
	
	void LateUpdate () {
        // The target field for whichever IsCurrent value is reached must be assigned in the
        // Inspector, or reading its transform throws.
        if (Win.IsCurrent == 1)
        {
            targetx = target1.transform.position.x;
      
            targety = target1.transform.position.y;
            CameraTargeted();
        }
        else if (Win.IsCurrent == 2) 
        {
            targetx = target2.transform.position.x;
          
            targety = target2.transform.position.y;
            CameraTargeted();
        }
        else if (Win.IsCurrent == 3)
        {
            targetx = target3.transform.position.x;
           
            targety = target3.transform.position.y;
            CameraTargeted();
        }
        else if (Win.IsCurrent == 4)
        {
            targetx = target4.transform.position.x;
            
            targety = target4.transform.position.y;
            CameraTargeted();
        }
	}
    /// <summary>
    /// The x test runs first and y is clamped inside each x branch. For example, target (40, 12)
    /// lands on (34, 10.4, -15), while target (5, -20) lands on (5, -11.6, -15).
    /// </summary>
    private void CameraTargeted()
    {
        if (targetx > 34)
        {
            if (targety < -11.6f)
            {
                transform.position = new Vector3(34,-11.6f,-15);
            }
            else if (targety > 10.4f)
            {
                transform.position = new Vector3(34, 10.4f,-15);
            }
            else
            {
                transform.position = new Vector3(34, targety, -15);     
            }
        }
       else if (targetx < -34)
        {
            if(targety > 10.4f)
            {
                transform.position = new Vector3(-34, 10.4f,-15);
            }
            else if(targety < -11.6f)
            {
                transform.position = new Vector3(-34, -11.6f,-15);
            }
            else
            {
                transform.position = new Vector3(-34, targety, -15);
            }
            
        }
        else if (targety < -11.6f)
        {
            transform.position = new Vector3(targetx, -11.6f,-15);
        }
        else if (targety > 10.4f) 
        {
            transform.position = new Vector3(targetx, 10.4f,-15);
        }
        else
        {
            transform.position = new Vector3(targetx, targety, -15);
        }

    }
}
