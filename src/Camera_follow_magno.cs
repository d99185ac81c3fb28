/*
 * Each LateUpdate, picks target1, target2 or target3 by MagnoTuteWin.IsCurrent (1 to 3) and reads
 * its x and y into targetx and targety. CameraTargeted then snaps the camera there, clamped to the
 * rectangle in top, bottom, left and right, at z -15. Other IsCurrent values leave the camera
 * where it is. The clamp is applied immediately each frame, with no smoothing.
 */
using UnityEngine;

public class Camera_follow_magno: MonoBehaviour
{
    public Transform target1;
    public Transform target2;
    public Transform target3;
    private float targetx;
    private float targety;
    /// <summary>
    /// These are the world-space limits for the camera centre, and the branch order in
    /// CameraTargeted needs left &lt; right and bottom &lt; top to act as a clamp.
    /// </summary>
    private float top = 22.10841f;
    private float bottom = 5.388552f;
    private float right = 69.98549f;
    private float left = 18.39944f;
    public float targetz = -15.0f;
    public float speed = 25.0f;

    void LateUpdate()
    {
        // The target field for each IsCurrent value that occurs must be assigned, or reading its
        // transform throws.
        if (MagnoTuteWin.IsCurrent == 1)
        {
            targetx = target1.transform.position.x;

            targety = target1.transform.position.y;
            CameraTargeted();
        }
        else if (MagnoTuteWin.IsCurrent == 2)
        {
            targetx = target2.transform.position.x;

            targety = target2.transform.position.y;
            CameraTargeted();
        }
        else if (MagnoTuteWin.IsCurrent == 3)
        {
            targetx = target3.transform.position.x;

            targety = target3.transform.position.y;
            CameraTargeted();
        }
    }
    /// <summary>
    /// For example, target (10, 30) is left of 18.39944 and above 22.10841, so the camera takes the
    /// corner (18.39944, 22.10841, -15).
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
