/*
 * Runs a camera pan for the wheelie tutorial. After signalScript.atStart, the camera moves to
 * target3, target4, target5 and finally target1, then clears WheelieTuteWin.introShown. While
 * introShown is true, each frame forces eventCamera off and introCamera on. The movement and
 * transition blocks are else-if chains, so at most one target and one transition are handled per
 * frame. Steps toward target1 are made through the wait coroutine rather than directly.
 */
using UnityEngine;
using System.Collections;

public class Camera_intro_wheelie : MonoBehaviour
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
            // A new coroutine starts on every frame that IsTarget1 leads. At 60 frames per second,
            // about 90 are pending at once, and motion toward target1 begins 1.5 s late.
            StartCoroutine(wait());
        }               
        if (WheelieTuteWin.introShown)
        {
            WheelieTuteWin.eventCamera.enabled = false;
            WheelieTuteWin.introCamera.enabled = true;            
        }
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
            WheelieTuteWin.introShown = false;
        }
    }

    private void CameraTargeted()
    {
        transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, targetx, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, targety, speed * Time.deltaTime),-15);
    }
    /// <summary>
    /// Each run makes one step toward target1's position as it stands 1.5 s after the run started,
    /// using that frame's deltaTime. Runs still pending after IsTarget1 clears keep aiming at
    /// target1.
    /// </summary>
    IEnumerator wait()
    {
        yield return new WaitForSeconds(1.5f);
        targetx = target1.transform.position.x;

        targety = target1.transform.position.y;
        CameraTargeted();
    }

}
