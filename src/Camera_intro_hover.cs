/*
 * Runs a camera pan for the hover tutorial. Once signalScript.atStart is seen, the camera glides
 * to target3, target4, target5 and target1 in turn, then clears Hover_tute_win.introShown. While
 * introShown is true, each frame disables Hover_tute_win.eventCamera and enables introCamera. The
 * movement block and the state block are both else-if chains, so at most one target is chased and
 * at most one transition happens per frame.
 */
using UnityEngine;

public class Camera_intro_hover : MonoBehaviour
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

    void Start()
    {
        IsTarget1 = false;
        IsTarget2 = false;
        IsTarget3 = false;
        IsTarget4 = false;
        IsStart = false;
    }

    void Update()
    {
        // When several flags are true, the priority order is target2, target3, target4, target5,
        // then target1.
        if (IsTarget2)
        {
            targetx = target2.transform.position.x;

            targety = target2.transform.position.y;
            CameraTargeted();
        }
        else if (IsTarget3)
        {
            targetx = target3.transform.position.x;

            targety = target3.transform.position.y;
            CameraTargeted();
        }
        else if (IsTarget4)
        {
            targetx = target4.transform.position.x;

            targety = target4.transform.position.y;
            CameraTargeted();
        }
        else if (IsStart)
        {
            targetx = target5.transform.position.x;

            targety = target5.transform.position.y;
            CameraTargeted();
        }
        else if (IsTarget1)
        {
            targetx = target1.transform.position.x;

            targety = target1.transform.position.y;
            CameraTargeted();
        }
        if (Hover_tute_win.introShown)
        {

            Hover_tute_win.eventCamera.enabled = false;
            Hover_tute_win.introCamera.enabled = true;
        }
        // Consuming the signal is part of the same chain as the arrival tests, so no arrival is
        // checked in that frame.
        if (signalScript.atStart)
        {
            IsTarget = false;
            IsTarget3 = true;
            signalScript.atStart = false;
        }
        else if (transform.position.x == target3.transform.position.x && transform.position.y == target3.transform.position.y)
        {
            IsTarget3 = false;
            IsTarget4 = true;
        }
        else if (transform.position.x == target4.transform.position.x && transform.position.y == target4.transform.position.y)
        {
            IsTarget4 = false;
            IsStart = true;
        }
        else if (transform.position.x == target5.transform.position.x && transform.position.y == target5.transform.position.y)
        {
            IsStart = false;
            IsTarget1 = true;
        }
        else if (transform.position.x == target1.transform.position.x && transform.position.y == target1.transform.position.y)
        {
            IsTarget1 = false;
            Hover_tute_win.introShown = false;
        }
    }

    private void CameraTargeted()
    {

        transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, targetx, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, targety, speed * Time.deltaTime), -15);
    }

}
