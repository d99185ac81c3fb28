/*
 * Runs a camera pan for the shrink tutorial. After signalScript.atStart, the camera moves to
 * target3, then target4, then target5, and on reaching target5 it clears ShrinkTuteWin.introShown.
 * While introShown is true, each frame forces ShrinkTuteWin.eventCamera off and introCamera on.
 * Arrival means exact equality with the target's x and y. target1 is approached only if IsTarget1
 * is set elsewhere.
 */
using UnityEngine;

public class Camera_intro_shrink : MonoBehaviour
{
    public Transform target1;
    public Transform target2;
    public Transform target3;
    public Transform target4;
    public Transform target5;
    public Transform TargetCamera;
    public static bool IsTarget;
    public static bool IsTarget1;
    public static bool IsTarget2;
    public static bool IsTarget3;
    public static bool IsTarget4;
    public static bool IsStart;

    private float targetx;
    private float targety;
    public float speed = 25.0f;

    /// <summary>
    /// Static flags outlive a scene, so Start clears them on load; IsTarget is left as it is.
    /// </summary>
    void Start()
    {
        IsTarget1 = false;
        IsTarget2 = false;
        IsTarget3 = false;
        IsTarget4 = false;
        IsStart = false;
    }

    /// <summary>
    /// Each movement block is a separate if, so every true flag adds its own step this frame, in
    /// the order target2, target3, target4, target5, target1.
    /// </summary>
    void Update()
    {
        if (IsTarget2)
        {
            targetx = target2.transform.position.x;

            targety = target2.transform.position.y;
            CameraTargeted();
        }
        if (IsTarget3)
        {
            targetx = target3.transform.position.x;

            targety = target3.transform.position.y;
            CameraTargeted();
        }
        if (IsTarget4)
        {
            targetx = target4.transform.position.x;

            targety = target4.transform.position.y;
            CameraTargeted();
        }
        if (IsStart)
        {
            targetx = target5.transform.position.x;

            targety = target5.transform.position.y;
            CameraTargeted();
        }
        if (IsTarget1)
        {
            targetx = target1.transform.position.x;

            targety = target1.transform.position.y;
            CameraTargeted();
        }
        if (ShrinkTuteWin.introShown)
        {
            ShrinkTuteWin.eventCamera.enabled = false;
            ShrinkTuteWin.introCamera.enabled = true;
        }
        if (signalScript.atStart)
        {
            Debug.Log("at start" + signalScript.atStart);
            IsTarget = false;
            IsTarget3 = true;
            signalScript.atStart = false;
        }
        // The arrival tests are separate ifs on position alone, so if target3 and target4 shared a
        // point, the camera would pass from IsTarget3 to IsStart in one frame.
        if (transform.position.x == target3.transform.position.x)
        {
            if (transform.position.y == target3.transform.position.y)
            {
                IsTarget3 = false;
                IsTarget4 = true;
            }
        }
        if (transform.position.x == target4.transform.position.x)
        {
            if (transform.position.y == target4.transform.position.y)
            {
                IsTarget4 = false;
                IsStart = true;
            }
        }
        if (transform.position.x == target5.transform.position.x)
        {
            if (transform.position.y == target5.transform.position.y)
            {
                IsStart = false;
                ShrinkTuteWin.introShown = false;
            }
        }
        if (transform.position.x == target1.transform.position.x)
        {
            if (transform.position.y == target1.transform.position.y)
            {
                IsTarget1 = false;
            }
        }
    }

    /// <summary>
    /// At speed 25 and a 0.02 s frame, each axis moves at most 0.5 units. A point 3 units right and
    /// 1 unit up is therefore reached in 6 frames, with y arriving after 2.
    /// </summary>
    private void CameraTargeted()
    {
        transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, targetx, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, targety, speed * Time.deltaTime), -15);
    }

}
