using UnityEngine;
using System.Collections;

/// <summary>
/// Drives the first character. Which character moves is decided every frame from the static stage
/// counters of the stage scripts, so this must run alongside them.
/// </summary>
public class Player : MonoBehaviour 
{
    public bool IsActive;
    public bool IsDead;
    /// <summary>
    /// Static, so one value is shared by every Player instance and is read elsewhere while a boost
    /// runs.
    /// </summary>
    public static bool IsSpeed;
    /// <summary>
    /// Kill1 and Kill2 are set by trigger enter and cleared by trigger exit or by the death they
    /// cause; death needs both the stomp and its shadow overlapping at once.
    /// </summary>
    public bool Kill1;
    public bool Kill2;
    public bool Kill3;
    public float speed = 25.0f; //movement speed
    public float jumpForce = 10.0f;
    public float airModifier = 0.2f;
    public float speedModifier; //how fast the spped boost goes
    /// <summary>
    /// Derived in Start as speed * speedModifier; with speed 25 and a modifier of 2 the boost speed
    /// is 50. A modifier of 1 or less means the boost can never fire.
    /// </summary>
    private float maxSpeed; //goal speed
    private float newSpeed; //orignal speed
    private float speedTime = 1.5f; //duration of the speed boost
    private float endSpeed = 7.0f; //speed at which the gameobject travels when the game ends
    public GameObject ExlosionPrefab; //what to do to simulate the "death"
    public GameObject signal; //object that is involved in the ending of the chase
    public AudioClip JumpSound;
    public AudioClip explostionSound;
    public AudioClip speedSound;
    
    void Start() 
    { 
        IsActive = true;
        IsDead = false;
        // Computed once, so changing speed or speedModifier at runtime does not move the boost
        // target.
        maxSpeed = speed * speedModifier; //how fast the player is modified
    }
    
    //this function constantly runs throughout the whole game
    void Update()
    {

        //This if statement is ran when it reaches the end of the chase
        if (signalScript.finsihWarp) //if finishwarp bool from time trigger script is true
        {
            //then sets all velocity variables to false so that object doesn't follow 
            WheelieTuteWin.playerActive = false;
            Hover_tute_win.playerActive = false;
            MagnoTuteWin.playerActive = false;
            ShrinkTuteWin.playerActive = false;
            Win.playerActive = false;
            // This moves and shrinks every Player1-tagged object, but it reads the position and
            // scale of this object, so all of them are placed relative to this one.
            GameObject[] players = GameObject.FindGameObjectsWithTag("Player1"); //find an object with specified tag
                for (var i = 0; i < players.Length; i++)
                {
                    players[i].rigidbody.useGravity = false;
                    players[i].rigidbody.isKinematic = true;
                    players[i].constantForce.relativeForce = new Vector3(00, 0, 0);
                    // MoveTowards caps each step at endSpeed * deltaTime, so with endSpeed 7 at 60
                    // fps the object moves at most about 0.117 units per frame and never passes
                    // the signal.
                    players[i].transform.position = new Vector3 (Mathf.MoveTowards (transform.position.x, signal.transform.position.x, endSpeed*Time.deltaTime), Mathf.MoveTowards (transform.position.y, signal.transform.position.y, endSpeed*Time.deltaTime), transform.position.z); //gooes towards an object
                    // The Lerp factor is endSpeed * deltaTime, about 0.117 at 60 fps, so the scale
                    // closes roughly 12% of the remaining gap each frame and approaches the tiny
                    // target without quite reaching it.
                    players[i].transform.localScale = new Vector3 (Mathf.Lerp (transform.localScale.x, 0.00001654282f, endSpeed*Time.deltaTime), Mathf.Lerp (transform.localScale.y, 0.00001868137f, endSpeed*Time.deltaTime), Mathf.Lerp (transform.localScale.z, 0.00001814846f, endSpeed*Time.deltaTime)); //shrinks the player object
                }
        }

        if (Win.IsCurrent == 1 || Win.IsCurrent == 2 || Win.IsCurrent == 3 || Win.IsCurrent == 4) //check if true btwn 1-4
        { 
                // The flags are cleared as the death is counted, so one contact counts once even
                // before the trigger exits arrive.
                if (Kill1 && Kill2) //player dies if both true
                {
                    Kill1 = Kill2 = Kill3 = false; //counted once, until the next trigger enter
                    Win.playerActive = false;
                    Win.IsDead = true;
                    Win.killCount++;

                    StartCoroutine(deathTime()); //runs case for dying and resetting the platform
                }
        }
        if (WheelieTuteWin.IsCurrent == 1) //check on first stage of the tutorial
        {
            if (Kill1 && Kill2) //player dies if both are true
            {
                Kill1 = Kill2 = Kill3 = false; //counted once, until the next trigger enter
                WheelieTuteWin.playerActive = false;
                WheelieTuteWin.IsDead = true;
                WheelieTuteWin.killCount++;

                StartCoroutine(deathTime2());
            }
            // Crushing is checked after the stomp pair, which clears Kill3 too, so a crush and a
            // stomp in the same frame count one death.
            if (Kill3) //player dies if crushed
            {
                Kill1 = Kill2 = Kill3 = false;
                WheelieTuteWin.playerActive = false;
                WheelieTuteWin.IsDead = true;
                WheelieTuteWin.killCount++;

                StartCoroutine(deathTime2());
            }
        }
        if (Hover_tute_win.IsCurrent == 1 || Hover_tute_win.IsCurrent == 2) //Check if stages 1 or 2
        { 
                if (Kill1 && Kill2) //if both are true
                {
                    Kill1 = Kill2 = Kill3 = false; //counted once, until the next trigger enter
                    Hover_tute_win.playerActive = false; //stops the player moving
                    Hover_tute_win.IsDead = true; //the player is dead
                    Hover_tute_win.killCount++; //adds kill count

                    StartCoroutine(deathTime1());
                }
        }
        if (ShrinkTuteWin.IsCurrent == 1 || ShrinkTuteWin.IsCurrent == 2 || ShrinkTuteWin.IsCurrent == 3 || ShrinkTuteWin.IsCurrent == 4) //if stages 1-4 are chosen
        { 
                if (Kill1 && Kill2)
                {
                    Kill1 = Kill2 = Kill3 = false; //counted once, until the next trigger enter
                    ShrinkTuteWin.playerActive = false;
                    ShrinkTuteWin.IsDead = true;
                    ShrinkTuteWin.killCount++;

                    StartCoroutine(deathTime3());
                }
                if (Kill3)
                {
                    Kill1 = Kill2 = Kill3 = false;
                    ShrinkTuteWin.playerActive = false;
                    ShrinkTuteWin.IsDead = true;
                    ShrinkTuteWin.killCount++;

                    StartCoroutine(deathTime3());
                }
        }
        
        // Any non-zero counter on these four stage scripts reassigns IsActive every frame, so the
        // player is active only on stage 1.
        if (Win.IsCurrent != 0 || Hover_tute_win.IsCurrent != 0 || MagnoTuteWin.IsCurrent != 0 || ShrinkTuteWin.IsCurrent != 0) //only stages that have no tutrials needed
        {
            if (Win.IsCurrent == 1 || Hover_tute_win.IsCurrent == 1 || MagnoTuteWin.IsCurrent == 1 || ShrinkTuteWin.IsCurrent == 1) //stage 1 of any non tutrial stages, only first player can move
            { 
                        IsActive = true;
            }
            else
            {
                IsActive = false;
            }
        }
        // This runs after the block above and overrides it. When the Wheelie counter is non-zero
        // but not 1 and controlActive is false, IsActive keeps whatever value was set earlier in
        // the frame.
        if (WheelieTuteWin.IsCurrent != 0) //if the first stage of the tutrials stage is set
        {
            if (WheelieTuteWin.IsCurrent == 1 && WheelieTuteWin.controlActive) //shows the players during the instructions
            {
                IsActive = true;
            }
            else if (WheelieTuteWin.IsCurrent == 1 && !WheelieTuteWin.controlActive) //hides the players after the instructions
            {
                IsActive = false;
            }
            else if (WheelieTuteWin.IsCurrent != 1 && WheelieTuteWin.controlActive)
            {
                IsActive = false;
            }
        }

        if (IsActive) //if the player is considered active
        {
            // The active player is placed at z = -4 and the inactive one at z = 4, so only one
            // character occupies the play plane.
            transform.position = new Vector3 (transform.position.x, transform.position.y, -4);

            Vector3 movementAmount = (-Input.GetAxis("Horizontal") * transform.right * Time.deltaTime) * speed;
            // Only with horizontal input: a zero forward would turn the model to face +z, so with
            // none it keeps the last direction it moved.
            if (Input.GetAxis("Horizontal") != 0) transform.forward = Vector3.Normalize(new Vector3(-Input.GetAxis("Horizontal"), 0.0f, 0.0f)); //changes the direction that the player model is facing
            bool grounded;

            // The ray is 1 unit long and points down from the player's pivot. If the pivot sits
            // more than 1 unit above the collider's bottom, the player never counts as grounded
            // and cannot jump.
            if (Physics.Raycast(transform.position, transform.up * -1, 1)) //if the model is on the ground
            {
                grounded = true;
            }
            else
            {
                movementAmount *= airModifier;
                grounded = false;
            }

            if (Input.GetKeyDown(KeyCode.W) && grounded) //if you press w to jump
            {
                audio.PlayOneShot(JumpSound);
                rigidbody.AddRelativeForce(transform.up * jumpForce, ForceMode.Impulse); 
            }
            else if (Input.GetKeyDown(KeyCode.UpArrow) && grounded) //if you press the up arrow to jump
            {
                audio.PlayOneShot(JumpSound);
                rigidbody.AddRelativeForce(transform.up * jumpForce, ForceMode.Impulse);
            }

            // Because speed equals maxSpeed while a boost runs, a second press does nothing until
            // the coroutine restores the original speed.
            if (speed < maxSpeed && Input.GetKeyDown(KeyCode.Space)) //space to trigger the speed boost if the speed is below the boosted speed
            {
                StartCoroutine(SpeedBoost());
            }

            if (signalScript.hasHit) //if the time trigger bool is true
            {
                // This shows the model again after a respawn; deathTime hides it, and it reappears
                // once the signal sets hasHit.
                Renderer[] allChildren = GetComponentsInChildren<Renderer>(); //get all the components
                foreach (Renderer child in allChildren) 
                {
                    child.renderer.enabled = true; //show the player component thats currently operating
                }
                //sets the bools to false so that the player model doesn't die anymore and can moven forward again (the function is technically on a delay)
                Win.IsDead = false;
                WheelieTuteWin.IsDead = false;
                Hover_tute_win.IsDead = false;
                ShrinkTuteWin.IsDead = false; 
            }

            // Input is applied only while some stage reports its player as moving; death clears
            // that flag to freeze movement.
            if (Win.playerActive || WheelieTuteWin.playerActive || Hover_tute_win.playerActive || MagnoTuteWin.playerActive || ShrinkTuteWin.playerActive) //if the player is active and moving
            {
                transform.Translate(movementAmount); //the player translates
            }


            // This runs after the reshow above, so when an intro is showing, hiding wins within
            // the same frame.
            if (Hover_tute_win.introShown || MagnoTuteWin.introShown || ShrinkTuteWin.introShown || Win.introShown) //if the intro for the list of tutorials is translating or shown
            {
                Renderer[] allChildren = GetComponentsInChildren<Renderer>(); //gets all the components
                foreach (Renderer child in allChildren) 
                {
                    child.renderer.enabled = false; //turns off the components so that they don't show during the instructions
                }
            }
            
        }
        else //if player is not active because of the instruction menu 
        {
            transform.position = new Vector3 (transform.position.x, transform.position.y, 4); //go to 4 in the z if it is not active
        }

    }

    //checks if something is in contact with the player
    void OnTriggerEnter(Collider otherObject )
    {

        // Tags are compared as exact strings, including the space in "Stomp Shadow"; the trigger
        // objects must use these names.
        if (otherObject.tag == "Stomp") //if it is a stomp object
        {
            Kill1 = true; //the player is currently being stomped on
        }
        if (otherObject.tag == "Stomp Shadow") //if the shadow is sent towards the player
        {
            Kill2 = true; //the player is currently being stomped on
        }
        if (otherObject.tag == "crush") //shrinking crusher
        {
            Kill3 = true; //the player is currently being crushed
        }
        if (otherObject.tag == "shrinkDrop") //another shrinking crusher
        {
            // This only sets the flag; nothing here clears it.
            ShrinkTuteWin.shrinkDrop = true; //another shrinking crusher
        }

        if (otherObject.tag == "magnoStart") //magno platform to start the chase
        {
            MagnoTuteWin.magnoActive = true; //start the chase
        }
    }

    //if something that it's colliding with exits. this is to reset the kill bools
    void OnTriggerExit(Collider otherObject)
    {
        if (otherObject.tag == "Stomp")
        {
            Kill1 = false;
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
    /// Saves speed into newSpeed before raising it, so the restore after speedTime (1.5 s) returns
    /// to the pre-boost value.
    /// </summary>
    IEnumerator SpeedBoost() //when the user preses space
    {
        audio.PlayOneShot(speedSound); //play the speed sound
        newSpeed = speed; //set the orignal speed to speed
        speed = maxSpeed; //increase the speed
        IsSpeed = true; //sets drag to 0 to minimize the slide effect

        yield return new WaitForSeconds(speedTime); //wait a few seconds

        speed = newSpeed; //set the speed back to the orignal
        IsSpeed = false; //resets the drag
    }

    /// <summary>
    /// Each death coroutine switches to the transition camera, hides the model and teleports to a
    /// fixed respawn point. The final wait does nothing, because nothing follows it.
    /// </summary>
    IEnumerator deathTime() //the end of a stage for the arcade mode (looped if you die)
    {

        // Clearing hasHit stops the reshow in Update until the signal fires again.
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
        // The respawn point is hard-coded per stage; only z is kept, so the play-plane depth is
        // preserved.
        gameObject.transform.position = new Vector3(27f, -16.89146f, transform.position.z); //give the player model a staring position to prepare them for the reset

        yield return new WaitForSeconds(1);
    }

    IEnumerator deathTime1()
    {
        signalScript.hasHit = false; //stops the signal pod movement
        Hover_tute_win.eventCamera.enabled = false; //disable the hover part of the game camera
        Hover_tute_win.transCamera.enabled = true; //enable transition camera for the hover part of the game
        audio.PlayOneShot(explostionSound);//plays the explostion sound
        Instantiate(ExlosionPrefab, transform.position, transform.rotation); //instantiate explostions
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
        signalScript.hasHit = false; //stops the signal pod movement
        WheelieTuteWin.eventCamera.enabled = false; //disables the wheelie stage camera
        WheelieTuteWin.transCamera.enabled = true; //enables the wheelie transition camera
        audio.PlayOneShot(explostionSound); //play the explostion sound
        Instantiate(ExlosionPrefab, transform.position, transform.rotation); //instantiate the explostion object

        Renderer[] allChildren = GetComponentsInChildren<Renderer>(); //gets all the components
        foreach (Renderer child in allChildren)
        {
            child.renderer.enabled = false; //disables the components so that the player model is not shown
        }
        transform.position = new Vector3(-35, 5, transform.position.z); //changes the location of the player model to prepare for the repeat

        yield return new WaitForSeconds(1);
    }

    IEnumerator deathTime3()
    {
        signalScript.hasHit = false;
        ShrinkTuteWin.eventCamera.enabled = false;//disables the shrink stage camera
        ShrinkTuteWin.transCamera.enabled = true;//enables the shrink stage transition camera
        audio.PlayOneShot(explostionSound);//plays the explostion sound
        Instantiate(ExlosionPrefab, transform.position, transform.rotation);//instantiate the explostions object

        Renderer[] allChildren = GetComponentsInChildren<Renderer>();//gets all the components
        foreach (Renderer child in allChildren)
        {
            child.renderer.enabled = false;//disables the components so that the player model is not shown
        }
        transform.position = new Vector3(-96.53548f, -7.343962f, transform.position.z);//changes the location of the player model to prepare for the repeat

        yield return new WaitForSeconds(1);
    }
}
