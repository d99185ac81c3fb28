/*
 * Plays a timed camera pan over eleven targets for a comic scene and then loads scene 8, with no
 * speech-bubble stage. Every frame, Update starts the coroutine for each flag that is set. Each
 * coroutine moves the camera one step toward its target, waits, then clears its flag and sets the
 * next one, so the chain goes start, targets 1 through 11, then atFinished. The opening and first
 * stages wait two seconds and the rest wait three. Return or Escape loads scene 8 straight away.
 */
using UnityEngine;
using System.Collections;

public class shrinkComicCamera : MonoBehaviour
{
    /// <summary>
    /// Pan targets, visited in order 1 to 11. Each stage reads only its own target's position, so
    /// that target must be assigned before the stage runs.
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
    /// Stage flags. Start sets atStart, and each coroutine passes control by clearing its flag and
    /// setting the next.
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
       // Initial wide size, which the first target stage replaces with 9.5.
       camera.orthographicSize = 51.90356f;

    }


    /// <summary>
    /// Polls every flag each frame. While a stage's flag is set, a fresh coroutine starts every
    /// frame, and their single steps add up to the pan.
    /// </summary>
    void Update()
    {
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
            // Reset before the load so that later frames do not request it again.
            atFinished = false;
         Application.LoadLevel(8);
            
        }
        // Return or Escape skips ahead to scene 8.
        if(Input.GetKeyDown("return") || Input.GetKeyDown("escape") )
        {
            Application.LoadLevel(8);
        }
    }

    /// <summary>
    /// Holds the wide shot for two seconds, then starts the move to target 1. No stage here
    /// rechecks its flag after the wait, so each copy started during a stage sets the handoff flags
    /// when it finishes.
    /// </summary>
    IEnumerator start()
    {
     
        yield return new WaitForSeconds(2);

        atStart = false;
        atTarget1 = true;


    }

    IEnumerator goTarget1()
    {
        transform.position = Vector3.Lerp(transform.position, target1.transform.position, speed * Time.deltaTime);
        // SmoothStep between equal ends always gives 9.5, so the size jumps from 51.90356 to 9.5
        // at once.
        camera.orthographicSize = Mathf.SmoothStep(9.5f, 9.5f, speed * Time.time);

        yield return new WaitForSeconds(2);

       
        atTarget1 = false;
        atTarget2 = true;

    }

    IEnumerator goTarget2()
    {
        transform.position = Vector3.Lerp(transform.position, target2.transform.position, speed * Time.deltaTime);

        yield return new WaitForSeconds(3);


        atTarget2 = false;
        atTarget3 = true;

    }

   
    IEnumerator goTarget3()
    {
        // Target 3 uses MoveTowards per axis. x and y each advance at most speed * deltaTime
        // units, about 0.0017 at 60 fps, and z is unchanged.
        transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, target3.transform.position.x, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, target3.transform.position.y, speed * Time.deltaTime), transform.position.z);
        

        yield return new WaitForSeconds(3);


        atTarget3 = false;
        atTarget4 = true;
    }

    IEnumerator goTarget4()
    {
        // Targets 4 to 11 go back to Lerp, where each step is a fraction speed * deltaTime of the
        // distance that remains.
        transform.position = Vector3.Lerp(transform.position, target4.transform.position, speed * Time.deltaTime);


        yield return new WaitForSeconds(3);


        atTarget4 = false;
        atTarget5 = true;
    }

    IEnumerator goTarget5()
    {
        transform.position = Vector3.Lerp(transform.position, target5.transform.position, speed * Time.deltaTime);


        yield return new WaitForSeconds(3);


        atTarget5 = false;
        atTarget6 = true;

    }

    IEnumerator goTarget6()
    {
        transform.position = Vector3.Lerp(transform.position, target6.transform.position, speed * Time.deltaTime);
        


        yield return new WaitForSeconds(3);


        atTarget6 = false;
        atTarget7 = true;
    }

    IEnumerator goTarget7()
    {
        transform.position = Vector3.Lerp(transform.position, target7.transform.position, speed * Time.deltaTime);


        yield return new WaitForSeconds(3);

        atTarget7 = false;
        atTarget8 = true;

    }

    IEnumerator goTarget8()
    {
        transform.position = Vector3.Lerp(transform.position, target8.transform.position, speed * Time.deltaTime);



        yield return new WaitForSeconds(3);


        atTarget8 = false;
        atTarget9 = true;

    }


    IEnumerator goTarget9()
    {
        transform.position = Vector3.Lerp(transform.position, target9.transform.position, speed * Time.deltaTime);


        yield return new WaitForSeconds(3);


        atTarget9 = false;
        atTarget10 = true;

    }

    IEnumerator goTarget10()
    {
        transform.position = Vector3.Lerp(transform.position, target10.transform.position, speed * Time.deltaTime);


        yield return new WaitForSeconds(3);


        atTarget10 = false;
        atTarget11 = true;
    }

    IEnumerator goTarget11()
    {
        transform.position = Vector3.Lerp(transform.position, target11.transform.position, speed * Time.deltaTime);


        yield return new WaitForSeconds(3);


        atTarget11 = false;
        // Final stage: Update sees atFinished and loads scene 8.
        atFinished = true;
    }




}
