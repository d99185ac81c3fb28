/*
 * Each LateUpdate, chooses one of four targets by ShrinkTuteWin.IsCurrent (1 to 4) and copies its
 * x and y. CameraTargeted places the camera on that point, clamped to the rectangle in left,
 * right, bottom and top, with z held at -15. The camera jumps straight to the clamped point each
 * frame rather than easing toward it. It stays put when IsCurrent is outside 1 to 4.
 */
using UnityEngine;

public class Camera_follow_shrink: MonoBehaviour
{
    public Transform target1;
    public Transform target2;
    public Transform target3;
    public Transform target4;
    private float targetx;
    private float targety;
    /// <summary>
    /// These are the camera-centre bounds, with x spanning about 120 units from -91.77554 to
    /// 28.56059. The clamp assumes left &lt; right and bottom &lt; top.
    /// </summary>
    private float top = 13.91492f;
    private float bottom = -2.48635f;
    private float left = -91.77554f;
    private float right = 28.56059f;
    public float targetz = -15.0f;
    public float speed = 25.0f;

    void LateUpdate()
    {
        // Each target field used by a reachable IsCurrent value must be assigned in the Inspector,
        // or reading its transform throws.
        if (ShrinkTuteWin.IsCurrent == 1)
        {
            targetx = target1.transform.position.x;

            targety = target1.transform.position.y;
            CameraTargeted();
        }
        else if (ShrinkTuteWin.IsCurrent == 2)
        {
            targetx = target2.transform.position.x;

            targety = target2.transform.position.y;
            CameraTargeted();
        }
        else if (ShrinkTuteWin.IsCurrent == 3)
        {
            targetx = target3.transform.position.x;

            targety = target3.transform.position.y;
            CameraTargeted();
        }
        else if (ShrinkTuteWin.IsCurrent == 4)
        {
            targetx = target4.transform.position.x;

            targety = target4.transform.position.y;
            CameraTargeted();
        }
    }
    /// <summary>
    /// For example, target (-100, 5) goes to (-91.77554, 5, -15), and target (0, 20) goes to (0,
    /// 13.91492, -15).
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
