/*
 * Pans the camera to a single point, target3, for the magno tutorial. signalScript.atStart sets
 * IsStart, the camera then moves toward target3 each frame, and when its x and y equal target3's
 * it clears IsStart and MagnoTuteWin.introShown. While introShown holds, each frame keeps
 * eventCamera off and introCamera on.
 */
using UnityEngine;

public class Camera_intro_magno : MonoBehaviour
{
    public Transform target3;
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
        if (MagnoTuteWin.introShown)
        {
            MagnoTuteWin.eventCamera.enabled = false;
            MagnoTuteWin.introCamera.enabled = true;
        }
        if (IsStart)
        {
            Debug.Log("follow camera " + MagnoTuteWin.eventCamera.enabled);
            targetx = target3.transform.position.x;

            targety = target3.transform.position.y;
            CameraTargeted();
        }
        // IsStart is set after the movement block, so the first step happens on the next frame.
        if (signalScript.atStart)
        {
            IsTarget = false;
            IsStart = true;
            signalScript.atStart = false;
        }
        // This check runs every frame, regardless of IsStart.
        if (transform.position.x == target3.transform.position.x)
        {
            if (transform.position.y == target3.transform.position.y)
            {
                IsStart = false;
                MagnoTuteWin.introShown = false;
            }
        }
    }

    private void CameraTargeted()
    {
        transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, targetx, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, targety, speed * Time.deltaTime), -15);
    }

}
