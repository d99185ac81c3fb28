/*
 * Plays a timed camera pan for a comic scene and then loads scene 6, using the same flag chain as
 * hoverComicCamera. Every frame, Update starts the coroutine for each flag that is set. Each
 * coroutine moves the camera one step toward its target (or, for show1, moves a speech bubble),
 * waits two seconds, then clears its flag and sets the next one. The chain runs start, targets 1
 * and 2, the bubble, targets 3 to 8, then atFinished. Return or Escape loads scene 6 at any point.
 */
using UnityEngine;
using System.Collections;

public class magnoComicCamera : MonoBehaviour
{
    /// <summary>
    /// Pan targets. Each stage reads only the position of its own Transform, so a target must be
    /// assigned before its stage runs.
    /// </summary>
    public Transform target1;
    public Transform target2;
    public Transform target3;
    public Transform target4;
    public Transform target5;
    public Transform target6;
    public Transform target7;
    public Transform target8;
    public Transform target9;
    public Transform target10;
    public Transform target11;

    /// <summary>
    /// Stage flags. Start sets atStart, and each coroutine below hands off by clearing its own flag
    /// and setting the next.
    /// </summary>
    bool atStart;
    bool atTarget1;
    bool atTarget2;
    bool atTarget3;
    bool atTarget4;
    bool atTarget5;
    bool atTarget6;
    bool atTarget7;
    bool atTarget8;
    bool atTarget9;
    bool atTarget10;
    bool atTarget11;
    bool atFinished;
    bool show1;

    public GameObject speachBubble1;
    public GameObject speachBubble2;
    public GameObject speachBubble3;

    /// <summary>
    /// Step factor. Lerp covers speed * deltaTime of the remaining distance per call, and
    /// MoveTowards moves at most that many units per axis.
    /// </summary>
    public float speed = 0.1f;

    void Start()
    {
        atStart = true;
       // Opens zoomed out at this size, and goTarget1 then sets it to 9.5.
       camera.orthographicSize = 49.85439f;

    }


    void Update()
    {
        // While a flag stays set, another coroutine for that stage starts every frame. During a
        // two-second stage at 60 fps that is about 120 coroutines, each making one step before it
        // waits.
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
        if (atTarget8 == true)
        {
            StartCoroutine(goTarget8());
        }
        if (atTarget9 == true)
        {
            StartCoroutine(goTarget9());
        }
        if (atTarget10 == true)
        {
            StartCoroutine(goTarget10());
        }
        if (atTarget11 == true)
        {
            StartCoroutine(goTarget11());
        }
        if (atFinished == true)
        {
            // Cleared first so that this branch does not load again on a later frame.
            atFinished = false;
         Application.LoadLevel(6);
        }
        // Return or Escape skips to scene 6 without waiting for the chain.
        if(Input.GetKeyDown("return") || Input.GetKeyDown("escape") )
        {
            Application.LoadLevel(6);
        }
    }

    /// <summary>
    /// Opening hold: waits two seconds with no movement, then hands off to target 1. Unlike
    /// hoverComicCamera, the stages here do not recheck their flag after the wait, so every copy
    /// started during a stage also performs the handoff when its own wait ends.
    /// </summary>
    IEnumerator start()
    {
     
        yield return new WaitForSeconds(2);

        atStart = false;
        atTarget1 = true;


    }

    IEnumerator goTarget1()
    {
        // At speed 0.1 and 60 fps, t is about 0.00167, so each call closes about 0.17% of the
        // remaining distance to target 1.
        transform.position = Vector3.Lerp(transform.position, target1.transform.position, speed * Time.deltaTime);
        // Both SmoothStep ends are 9.5, so this sets the size to 9.5 whatever Time.time is.
        camera.orthographicSize = Mathf.SmoothStep(9.5f, 9.5f, speed * Time.time);

        yield return new WaitForSeconds(2);

       
        atTarget1 = false;
        atTarget2 = true;

    }

    IEnumerator goTarget2()
    {
        transform.position = Vector3.Lerp(transform.position, target2.transform.position, speed * Time.deltaTime);

        yield return new WaitForSeconds(2);


        atTarget2 = false;
        // Hands off to the speech-bubble stage rather than straight to target 3.
        show1 = true;

    }

 
    IEnumerator popUp1()
    {
        // Brings the first bubble to a fixed z, keeping its x and y.
        speachBubble1.transform.position = new Vector3(speachBubble1.transform.position.x, speachBubble1.transform.position.y, -79.66484f);
        
        yield return new WaitForSeconds(2);

        show1 = false;
        // Camera movement resumes toward target 3 after the bubble's two seconds.
        atTarget3 = true;

    }

    IEnumerator goTarget3()
    {
        transform.position = Vector3.Lerp(transform.position, target3.transform.position, speed * Time.deltaTime);
        

        yield return new WaitForSeconds(2);


        atTarget3 = false;
        atTarget4 = true;
    }

    IEnumerator goTarget4()
    {
        transform.position = Vector3.Lerp(transform.position, target4.transform.position, speed * Time.deltaTime);
          


        yield return new WaitForSeconds(2);


        atTarget4 = false;
        atTarget5 = true;
    }

    IEnumerator goTarget5()
    {
        transform.position = Vector3.Lerp(transform.position, target5.transform.position, speed * Time.deltaTime);
           


        yield return new WaitForSeconds(2);


        atTarget5 = false;
        atTarget6 = true;

    }

    IEnumerator goTarget6()
    {
        transform.position = Vector3.Lerp(transform.position, target6.transform.position, speed * Time.deltaTime);
         


        yield return new WaitForSeconds(2);


        atTarget6 = false;
        atTarget7 = true;
    }

    IEnumerator goTarget7()
    {
        transform.position = Vector3.Lerp(transform.position, target7.transform.position, speed * Time.deltaTime);


        yield return new WaitForSeconds(2);

        atTarget7 = false;
        atTarget8 = true;

    }

    IEnumerator goTarget8()
    {
        transform.position = Vector3.Lerp(transform.position, target8.transform.position, speed * Time.deltaTime);

        
        yield return new WaitForSeconds(2);

        atTarget8 = false;
        // Target 8 ends the chain, and atFinished makes Update load scene 6.
        atFinished = true;

    }


    IEnumerator goTarget9()
    {
        transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, target9.transform.position.x, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, target9.transform.position.y, speed * Time.deltaTime), transform.position.z);


        yield return new WaitForSeconds(2);


        atTarget9 = false;
        atTarget10 = true;

    }

    IEnumerator goTarget10()
    {
        transform.position = Vector3.Lerp(transform.position, target10.transform.position, speed * Time.deltaTime);


        yield return new WaitForSeconds(2);


        atTarget10 = false;
        atTarget11 = true;
    }

    IEnumerator goTarget11()
    {
        transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, target11.transform.position.x, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, target11.transform.position.y, speed * Time.deltaTime), transform.position.z);


        yield return new WaitForSeconds(2);


        atTarget11 = false;
        atFinished = true;
    }




}
