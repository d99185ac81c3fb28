/*
 * Runs a camera pan driven by static flags. signalScript.atStart starts it, the camera then glides
 * to target3, target4 and target5 in turn, and on reaching target5 it clears Win.introShown. While
 * introShown is true, each frame keeps Win.eventCamera disabled and Win.introCamera enabled. A
 * step ends when the camera's x and y exactly equal the target's. target1 is approached only if
 * IsTarget1 is set elsewhere, and reaching it just clears that flag.
 */
using UnityEngine;

public class Camera_intro : MonoBehaviour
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
    /// The flags are static, so they keep their values across scene loads, and Start resets them.
    /// IsTarget is not reset here.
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
    /// Movement runs before the arrival checks, so a step that lands on a target is detected in the
    /// same frame. Each true flag adds its own step.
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
        if (Win.introShown)
        {
            Win.eventCamera.enabled = false;
            Win.introCamera.enabled = true;
           
        }

        // Clearing atStart consumes the signal, so each signal starts the pan once.
        if (signalScript.atStart)
        {
            IsTarget = false;
            IsTarget3 = true;
            signalScript.atStart = false;
        }
        // Exact float equality is reached because MoveTowards returns the target value itself once
        // it is within one step.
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
                Win.introShown = false;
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
    /// Each axis moves independently by at most speed * deltaTime. At speed 25 and a 0.02 s frame
    /// that is 0.5 units, so x going from 0 to 1.2 steps through 0.5, 1.0 and 1.2.
    /// </summary>
    private void CameraTargeted()
    {

        transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, targetx, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, targety, speed * Time.deltaTime), -15);
    }

}
