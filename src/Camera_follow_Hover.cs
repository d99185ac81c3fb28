/*
 * Follows one of two targets, chosen by Hover_tute_win.IsCurrent being 1 or 2, by snapping the
 * camera each LateUpdate to the target's x and y. The position is clamped to x in [3.8372,
 * 72.54039] and y in [-1.144838, 13.20685], with z fixed at -15. Any other IsCurrent value leaves
 * the camera still.
 */
using UnityEngine;

public class Camera_follow_Hover : MonoBehaviour
{
    public Transform target1;
    public Transform target2;
    private float targetx;
    private float targety;
    public float targetz = -15.0f;
    public float speed = 25.0f;

    void LateUpdate()
    {
        if (Hover_tute_win.IsCurrent == 1)
        {
            targetx = target1.transform.position.x;

            targety = target1.transform.position.y;
            CameraTargeted();
        }
        // This is a plain if, not an else-if, but IsCurrent holds only one value at a time, so at
        // most one of the two blocks runs per frame.
        if (Hover_tute_win.IsCurrent == 2)
        {
            targetx = target2.transform.position.x;

            targety = target2.transform.position.y;
            CameraTargeted();
        }
        
    }
    private void CameraTargeted()
    {
        // Clamps x first, then y. For example, target (80, 20) lands on (72.54039, 13.20685, -15),
        // and target (40, 5) is followed exactly.
        if (targetx > 72.54039f)
        {
            if (targety < -1.144838f)
            {
                transform.position = new Vector3(72.54039f, -1.144838f, -15);
            }
            else if (targety > 13.20685f)
            {
                transform.position = new Vector3(72.54039f, 13.20685f, -15);
            }
            else
            {
                transform.position = new Vector3(72.54039f, targety, -15);
            }
        }
        else if (targetx < 3.8372f)
        {
            if (targety > 13.20685f)
            {
                transform.position = new Vector3(3.8372f, 13.20685f, -15);
            }
            else if (targety < -1.144838f)
            {
                transform.position = new Vector3(3.8372f, -1.144838f, -15);
            }
            else
            {
                transform.position = new Vector3(3.8372f, targety, -15);
            }

        }
        else if (targety < -1.144838f)
        {
            transform.position = new Vector3(targetx, -1.144838f, -15);
        }
        else if (targety > 13.20685f)
        {
            transform.position = new Vector3(targetx, 13.20685f, -15);
        }
        else
        {
            transform.position = new Vector3(targetx, targety, -15);
        }

    }
}
