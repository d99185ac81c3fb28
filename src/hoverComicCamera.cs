/*
 * Plays a timed camera pan for a comic scene and then loads scene 4. Boolean flags form a chain of
 * stages. Every frame, Update starts the coroutine for each flag that is set. Each coroutine
 * nudges the camera toward one target, waits a fixed time, then clears its own flag and sets the
 * next one. The show1 stage moves a speech bubble instead of the camera. The last stage sets
 * atFinished, which Update turns into the level load, and Return or Escape skips there at any
 * time.
 */
using UnityEngine;
using System.Collections;

public class hoverComicCamera : MonoBehaviour
{
    /// <summary>
    /// Pan targets, visited in order 1 to 7. Only their positions are read, with no null check, so
    /// each must be assigned before its stage runs.
    /// </summary>
    public Transform target1;
    public Transform target2;
    public Transform target3;
    public Transform target4;
    public Transform target5;
    public Transform target6;
    public Transform target7;

    /// <summary>
    /// Stage flags, passed from one coroutine to the next. Start sets atStart, and show1 is the
    /// speech-bubble stage between target 2 and target 3.
    /// </summary>
    bool atStart;
    bool atTarget1;
    bool atTarget2;
    bool atTarget3;
    bool atTarget4;
    bool atTarget5;
    bool atTarget6;
    bool atTarget7;
    bool atFinished;
    bool show1;

    public GameObject speachBubble1;
    
    /// <summary>
    /// Scales the per-frame step. Lerp moves speed * deltaTime of the remaining distance, and
    /// MoveTowards moves at most that many units per axis. At 0.1 and 60 frames per second that is
    /// about 0.0017, so how far the camera gets depends mostly on how many frames each stage lasts.
    /// </summary>
    public float speed = 0.1f;

    void Start()
    {
        atStart = true;
       // Starts zoomed out, and goTarget1 then drops the size to 9.5.
       camera.orthographicSize = 52.28474f;

    }


    void Update()
    {
        // Each block starts a new coroutine every frame while its flag is set. Many overlap, and
        // each moves the camera one step before waiting. The stage ends when the first of them
        // finishes its wait; the others then find their flag cleared and end without a handoff.
        if (atStart == true)
        {
            StartCoroutine(start());
        }
        if (atTarget1 == true)
        {
            StartCoroutine(goTarget1());
        }
        if (atTarget2 == true)
        {
            StartCoroutine(goTarget2());
        }
        if (show1 == true)
        {
            StartCoroutine(popUp1());
        }
        if (atTarget3 == true)
        {
            StartCoroutine(goTarget3());
        }
        if (atTarget4 == true)
        {
            StartCoroutine(goTarget4());
        }
        if (atTarget5 == true)
        {
            StartCoroutine(goTarget5());
        }
        if (atTarget6 == true)
        {
            StartCoroutine(goTarget6());
        }
        if (atTarget7 == true)
        {
            StartCoroutine(goTarget7());
        }
        if (atFinished == true)
        {
            // Cleared before loading so that later Update calls do not request the load again.
            atFinished = false;
         Application.LoadLevel(4);
        }
        // Return or Escape skips the rest of the sequence and loads the same scene at once,
        // without stopping the running coroutines first.
        if(Input.GetKeyDown("return") || Input.GetKeyDown("escape") )
        {
            Application.LoadLevel(4);
        }
    }

    /// <summary>
    /// Holds the opening wide shot with no movement. The stage waits add up to about 20 seconds: 3
    /// here, then 3, 1, 2 for the bubble, then 2, 2, 2, 3, 2.
    /// </summary>
    IEnumerator start()
    {
     
        yield return new WaitForSeconds(3);
        if(atStart == false) yield break;

        atStart = false;
        atTarget1 = true;


    }

    IEnumerator goTarget1()
    {
        // Lerp with t = speed * deltaTime moves a small fraction of the remaining gap, about
        // 0.00167 at 60 fps. Because a new call runs each frame, the camera eases in, and its
        // steps shrink as it nears the target.
        transform.position = Vector3.Lerp(transform.position, target1.transform.position, speed * Time.deltaTime);
        // SmoothStep from 9.5 to 9.5 returns 9.5 for any t, so the size snaps from 52.28474 to 9.5
        // on the first frame of this stage.
        camera.orthographicSize = Mathf.SmoothStep(9.5f, 9.5f, speed * Time.time);

        yield return new WaitForSeconds(3);
        if(atTarget1 == false) yield break;

       
        atTarget1 = false;
        atTarget2 = true;

    }

    IEnumerator goTarget2()
    {
        transform.position = Vector3.Lerp(transform.position, target2.transform.position, speed * Time.deltaTime);

        // The shortest stage: one second at target 2 before the bubble appears.
        yield return new WaitForSeconds(1);
        if(atTarget2 == false) yield break;


        atTarget2 = false;
        show1 = true;

    }

    IEnumerator popUp1()
    {
        // Only z changes, to a fixed depth, while x and y are kept. Each frame of this stage
        // writes the same value, so the repeats have no further effect.
        speachBubble1.transform.position = new Vector3(speachBubble1.transform.position.x, speachBubble1.transform.position.y, -79.66484f);
        
        yield return new WaitForSeconds(2);
        if(show1 == false) yield break;

        show1 = false;
        atTarget3 = true;

    }

    IEnumerator goTarget3()
    {
        transform.position = Vector3.Lerp(transform.position, target3.transform.position, speed * Time.deltaTime);
        

        yield return new WaitForSeconds(2);
        if(atTarget3 == false) yield break;


        atTarget3 = false;
        atTarget4 = true;
    }

    IEnumerator goTarget4()
    {
        // Unlike the Lerp stages, MoveTowards moves x and y each by at most speed * deltaTime
        // units, giving a constant speed, and leaves z as it is.
        transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, target4.transform.position.x, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, target4.transform.position.y, speed * Time.deltaTime), transform.position.z);


        yield return new WaitForSeconds(2);
        if(atTarget4 == false) yield break;


        atTarget4 = false;
        atTarget5 = true;
    }

    IEnumerator goTarget5()
    {
        transform.position = Vector3.Lerp(transform.position, target5.transform.position, speed * Time.deltaTime);


        yield return new WaitForSeconds(2);
        if(atTarget5 == false) yield break;


        atTarget5 = false;
        atTarget6 = true;

    }

    IEnumerator goTarget6()
    {
        transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, target6.transform.position.x, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, target6.transform.position.y, speed * Time.deltaTime), transform.position.z);


        yield return new WaitForSeconds(3);
        if(atTarget6 == false) yield break;


        atTarget6 = false;
        atTarget7 = true;
    }

    IEnumerator goTarget7()
    {
        transform.position = Vector3.Lerp(transform.position, target7.transform.position, speed * Time.deltaTime);


        yield return new WaitForSeconds(2);
        if(atTarget7 == false) yield break;

        atTarget7 = false;
        // Update picks this up on its next run, clears it and loads scene 4.
        atFinished = true;

    }



}
