using UnityEngine;
using System.Collections;

/// <summary>
/// Drives the second character, active only when some stage counter equals 2. It has one hover per
/// airtime instead of a speed boost.
/// </summary>
public class Player2 : MonoBehaviour 
{
    public bool IsActive;
    public bool IsDead;

    //variables
    public static bool hovering;
    /// <summary>
    /// Hover charges: 1 when grounded, set to 0 by Hovering or by hovering while airborne. Any
    /// value above 0 allows a hover.
    /// </summary>
    public int boost;
    public bool grounded;
    public bool height;
    public float speed = 10f;
    public float rotateSpeed = 10f;
    public float jumpForce= 10f;
    public float hoverTime;
    public float hoverForce = 5f;
    public float boostTime;
    public float airModifier = 0.2f;
    public bool Kill1;
    public bool Kill2;
    public bool Kill3;
    private float endSpeed = 7.0f; //speed at which the gameobject travels when the game ends

    //game objects
    public GameObject hover_boost;
    public GameObject signal;
    public Transform target;
    public GameObject ExlosionPrefab;

    //sound variable
    public AudioClip hoverSound;
    public AudioClip explostionSound;

    
    void Start() 
    { 
        boost = 1;
        IsActive = false;
        IsDead = false;
        hovering = false;
    }


   
    void Update()
    {
        if (signalScript.finsihWarp)
        {
            WheelieTuteWin.playerActive = false;
            Hover_tute_win.playerActive = false;
            MagnoTuteWin.playerActive = false;
            ShrinkTuteWin.playerActive = false;
            Win.playerActive = false;
            // Same end-of-chase sequence as Player, applied to Player2-tagged objects and measured
            // from this object's transform.
            GameObject[] players = GameObject.FindGameObjectsWithTag("Player2");
                for (var i = 0; i < players.Length; i++)
                {
                    players[i].rigidbody.useGravity = false;
                    players[i].rigidbody.isKinematic = true;
                    players[i].constantForce.relativeForce = new Vector3(00, 0, 0);
                    players[i].transform.position = new Vector3 (Mathf.MoveTowards (transform.position.x, signal.transform.position.x, endSpeed*Time.deltaTime), Mathf.MoveTowards (transform.position.y, signal.transform.position.y, endSpeed*Time.deltaTime), transform.position.z);
                    players[i].transform.localScale = new Vector3 (Mathf.Lerp (transform.localScale.x, 0.00001654282f, endSpeed*Time.deltaTime), Mathf.Lerp (transform.localScale.y, 0.00001868137f, endSpeed*Time.deltaTime), Mathf.Lerp (transform.localScale.z, 0.00001814846f, endSpeed*Time.deltaTime));
                }
        }

        if (Win.IsCurrent == 1 || Win.IsCurrent == 2 || Win.IsCurrent == 3 || Win.IsCurrent == 4) //if in level 1-4
        { 
                // The flags are cleared as the death is counted, so one contact counts once.
                if (Kill1 && Kill2) //player dies if both bools are true
                {
                    Kill1 = Kill2 = Kill3 = false; //counted once, until the next trigger enter
                    Win.playerActive = false;
                    Win.IsDead = true;
                    Win.killCount++;

                    StartCoroutine(deathTime());
                }
        }

        if (Hover_tute_win.IsCurrent == 1 || Hover_tute_win.IsCurrent == 2)
        { 
                if (Kill1 && Kill2) //player dies if both bools are true
                {
                    Kill1 = Kill2 = Kill3 = false; //counted once, until the next trigger enter
                    Hover_tute_win.playerActive = false;
                    Hover_tute_win.IsDead = true;
                    Hover_tute_win.killCount++;

                    StartCoroutine(deathTime1());
                }
        }
        // The Shrink stage uses deathTime2 here, while Player uses deathTime3; the two respawn
        // points differ by character.
        if (ShrinkTuteWin.IsCurrent == 1 || ShrinkTuteWin.IsCurrent == 2 || ShrinkTuteWin.IsCurrent == 3 || ShrinkTuteWin.IsCurrent == 4)
        {
            if (Kill1 && Kill2) //player dies if both true
            {
                Kill1 = Kill2 = Kill3 = false; //counted once, until the next trigger enter
                ShrinkTuteWin.playerActive = false;
                ShrinkTuteWin.IsDead = true;
                ShrinkTuteWin.killCount++;

                StartCoroutine(deathTime2());
            }
            // After the stomp check, which clears Kill3 too, so a crush and a stomp in one frame
            // count one death.
            if (Kill3) //player dies if crushed
            {
                Kill1 = Kill2 = Kill3 = false;
                ShrinkTuteWin.playerActive = false;
                ShrinkTuteWin.IsDead = true;
                ShrinkTuteWin.killCount++;

                StartCoroutine(deathTime2());
            }
        }

        //checks if any of the stages are set
        if (Win.IsCurrent == 2 || Hover_tute_win.IsCurrent == 2 || MagnoTuteWin.IsCurrent == 2 || ShrinkTuteWin.IsCurrent == 2) //is the second part of any non-tutorial stage
        { 
            //set player2 to being active
            IsActive = true;
        }

        else
        {
            //otherwise set player2 to not being active
            IsActive = false;
        }

        if (IsActive) //checks if player2 is active
        {
            //locks the player onto the play plane
            transform.position = new Vector3 (transform.position.x, transform.position.y, -4);

            //these are the input controls for the player
            Vector3 movementAmount = (-Input.GetAxis("Horizontal") * transform.right * Time.deltaTime) * speed;
            if (Input.GetAxis("Horizontal") != 0) transform.forward = Vector3.Normalize(new Vector3(-Input.GetAxis("Horizontal"), 0.0f, 0.0f)); //keeps the facing when there is no input

            //this changes the movementAmount if the player isn't on the ground
            if (Physics.Raycast(transform.position, transform.up * -1, 1)) //if player is on the ground
            {
                grounded = true;
            }
            else
            {
                movementAmount *= airModifier;
                grounded = false; //isn't on the ground
            }


            // The charge refills on the ground once no hover is running, so a hover started on
            // the ground is not restored until it ends.
            if (grounded && !hovering) //if player is on the ground and not hovering
            {
                boost = 1;
            }

            if (Input.GetKeyDown(KeyCode.W) && grounded) //W is the same as the up arrow key
            {
                rigidbody.AddRelativeForce(transform.up * jumpForce, ForceMode.Impulse); 
            }
            else if (Input.GetKeyDown(KeyCode.UpArrow) && grounded)
            {
                rigidbody.AddRelativeForce(transform.up * jumpForce, ForceMode.Impulse);
            }

            // The hover can also start on the ground, because boost is 1 there.
            if (boost > 0 && Input.GetKeyDown(KeyCode.Space)) //space bar to use the hover boost
            {
                StartCoroutine(Hovering());
            }

            // This spawns a new hover_boost instance every frame while hovering, so the number of
            // objects created grows with the frame rate.
            if (hovering) //if user has used the hover boost 
            {
                //create the hover boost object (which is a textureobject fliped upside down ontop of the game object)
                Instantiate(hover_boost, target.transform.position, target.transform.rotation);
            }

            // Hovering() already zeroes boost; this keeps it at 0 in case a landing refilled it
            // mid-hover.
            if (hovering && !grounded) //if user is hovering and isn't on the ground
            {
                boost = 0;
            }

            if (signalScript.hasHit)
            {
                Renderer[] allChildren = GetComponentsInChildren<Renderer>();
                foreach (Renderer child in allChildren) //gets all the child components
                {
                    child.renderer.enabled = true; //shows all the child components
                }
                Win.IsDead = false;
                Hover_tute_win.IsDead = false;
                ShrinkTuteWin.IsDead = false; 
            }

            // Unlike Player, WheelieTuteWin is not checked, so Player2 cannot move on the Wheelie
            // stage.
            if (Win.playerActive || Hover_tute_win.playerActive || MagnoTuteWin.playerActive || ShrinkTuteWin.playerActive) //if player is active
            {
                transform.Translate(movementAmount); //translate the player in the direction specified by the variable
            }
        }

        else//if most of these if statements don't run, the player is not active
            {
                // The inactive Player2 sits at z = 6, while the inactive Player uses 4.
                transform.position = new Vector3 (transform.position.x, transform.position.y, 6);

                // While inactive, visibility follows each stage's intro flag. The blocks are
                // evaluated in order, so with several counters non-zero, the last matching stage
                // decides.
                if (MagnoTuteWin.IsCurrent != 0)
                {
                    if (MagnoTuteWin.introShown)
                    {
                        Renderer[] allChildren = GetComponentsInChildren<Renderer>();
                        foreach (Renderer child in allChildren)
                        {
                            child.renderer.enabled = false; 
                        }
                    }
                    if (!MagnoTuteWin.introShown)
                    {
                        Renderer[] allChildren = GetComponentsInChildren<Renderer>();
                        foreach (Renderer child in allChildren)
                        {
                            child.renderer.enabled = true;
                        }
                    }
                }

                if (ShrinkTuteWin.IsCurrent != 0)
                {
                    if (ShrinkTuteWin.introShown)
                    {
                        Renderer[] allChildren = GetComponentsInChildren<Renderer>();
                        foreach (Renderer child in allChildren) 
                        {
                            child.renderer.enabled = false;
                        }

                    }
                    if (!ShrinkTuteWin.introShown) //stops the player from showing when you're on the instructions for the previous level
                    {
                        Renderer[] allChildren = GetComponentsInChildren<Renderer>();
                        foreach (Renderer child in allChildren)
                        {
                            child.renderer.enabled = true;
                        }
                    }
                }

                if (Win.IsCurrent != 0)
                {
                    if (Win.introShown)
                    {
                        Renderer[] allChildren = GetComponentsInChildren<Renderer>();
                        foreach (Renderer child in allChildren)
                        {
                            child.renderer.enabled = false;
                        }
                    }
                    if (!Win.introShown)
                    {
                        Renderer[] allChildren = GetComponentsInChildren<Renderer>();
                        foreach (Renderer child in allChildren)
                        {
                            child.renderer.enabled = true;
                        }
                    }
                }
            }
    }

    //checks if there is an object in contact with player
    void OnTriggerEnter(Collider otherObject )
    {
        if (otherObject.tag == "Stomp")
        {
            Kill1 = true; //player is being stomped
        }
        if (otherObject.tag == "Stomp Shadow")
        {
            Kill2 = true; //player is being stomped
        }
        if (otherObject.tag == "crush")
        {
            Kill3 = true; //player is being crushed
        }
        if (otherObject.tag == "shrinkDrop")
        {
            ShrinkTuteWin.shrinkDrop = true; //shrink area is triggered
        }
        if (otherObject.tag == "magnoStart")
        {
            MagnoTuteWin.magnoActive = true; //magno part of the game is triggered
        }
    }

    //checks if the collision object stops being in contact with player
    void OnTriggerExit(Collider otherObject)
    {
        if (otherObject.tag == "Stomp")
        {
            Kill1 = false; //player isn't in collision anymore
        }
        if (otherObject.tag == "Stomp Shadow")
        {
            Kill2 = false;
        }
        if (otherObject.tag == "crush")
        {
            Kill3 = false;
        }
    }


    /// <summary>
    /// Sets a 25-unit upward relative constant force for boostTime, then leaves a -25 downward
    /// force in place afterward.
    /// </summary>
    IEnumerator Hovering()
    {
        //runs a set of commands at specified time
        audio.PlayOneShot(hoverSound); //play the hover sound
        boost = 0; 
        // A constantForce component is required on this object; the force persists between hovers
        // and is only changed here.
        constantForce.relativeForce = new Vector3(0.0f, 25.0f, 0.0f); //hover for a specified amount of time
        hovering = true; //sets user as currently hovering

        yield return new WaitForSeconds(boostTime); //waits the amount of time specified in boost time

        // The downward force is not reset to zero, so it keeps pulling until the next hover
        // replaces it.
        constantForce.relativeForce = new Vector3(0.0f, -25.0f, 0.0f); //pull the player back down
        hovering = false; //set hover to false after the boost ends
    }

    IEnumerator deathTime() //the end of a stage for the arcade mode (looped if you die)
    {

        signalScript.hasHit = false; //stops the signal pod movement

        Win.eventCamera.enabled = false; //disable the arcade mode camera

        Win.transCamera.enabled = true; //enable the transition camera
        audio.PlayOneShot(explostionSound); //play explostion sound
        Instantiate(ExlosionPrefab, transform.position, transform.rotation); //create explostion
        Renderer[] allChildren = GetComponentsInChildren<Renderer>(); //get all child renderers
        foreach (Renderer child in allChildren) //for each item in the list
        {
            child.renderer.enabled = false; //disable them so the screen doesn't get occupied by the player model
        }
        // Player2's arcade respawn point is offset from Player's, 30 instead of 27 in x, so the
        // two do not overlap.
        gameObject.transform.position = new Vector3(30f, -16.93689f, transform.position.z); //give the player model a staring position to prepare them for the reset

        yield return new WaitForSeconds(1);
    }

    IEnumerator deathTime1()
    {
        signalScript.hasHit = false; //stops the signal pod movement
        Hover_tute_win.eventCamera.enabled = false; //disable the hover part of the game camera
        Hover_tute_win.transCamera.enabled = true; //enable transition camera for the hover part of the game
        audio.PlayOneShot(explostionSound);//plays the explostion sound
        Instantiate(ExlosionPrefab, transform.position, transform.rotation); //instantiate explostions
        // The Hover stage respawn point is identical to Player's; both characters reappear at the
        // same spot.
        transform.position = new Vector3(4.607156f, 3.282242f, transform.position.z); //gives the player a starting position in the next platform to prepare them for the reset

        Renderer[] allChildren = GetComponentsInChildren<Renderer>(); //gets all the components
        foreach (Renderer child in allChildren) 
        {
            child.renderer.enabled = false; //disables the components so that the player model is not shown
        }

        yield return new WaitForSeconds(1);
    }

    IEnumerator deathTime2()
    {
        signalScript.hasHit = false;
        ShrinkTuteWin.eventCamera.enabled = false;//disables the shrink stage camera
        ShrinkTuteWin.transCamera.enabled = true;//enables the shrink stage transition camera
        audio.PlayOneShot(explostionSound);//plays the explostion sound
        Instantiate(ExlosionPrefab, transform.position, transform.rotation);//instantiate the explostions object
        transform.position = new Vector3(-93.63176f, -7.343962f, transform.position.z);//changes the location of the player model to prepare for the repeat

        Renderer[] allChildren = GetComponentsInChildren<Renderer>();//gets all the components
        foreach (Renderer child in allChildren)
        {
            child.renderer.enabled = false;//disables the components so that the player model is not shown
        }

        yield return new WaitForSeconds(1);
    }
}
