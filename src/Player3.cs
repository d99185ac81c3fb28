/*
 * Drives one playable character in a side-on level. Each frame it checks the level controllers'
 * static IsCurrent values to decide whether this character is the current one, and only then reads
 * horizontal input, checks the ground, jumps and moves it. OnTriggerEnter sets kill flags on
 * contact and OnTriggerExit clears them. Update turns a matching flag combination into a death on
 * Win or ShrinkTuteWin and starts deathTime or deathTime1, which hide the character and teleport
 * it. When signalScript.finsihWarp is set, every object tagged Player3 is frozen and drawn toward
 * the signal object while it shrinks.
 */
using UnityEngine; 
using System.Collections;

public class Player3 : MonoBehaviour {

	public bool IsActive;
	public bool IsDead;
	public bool Kill1;
	public bool Kill2;
	public bool Kill3;
	public GameObject ExlosionPrefab;
	public GameObject signal;
	public AudioClip explostionSound;
	/// <summary>
	/// Static, so it is shared by every Player3 instance and other classes can read it; Update
	/// overwrites it on each frame the character is active.
	/// </summary>
	public static bool grounded;

	public float speed = 10.0f;
	public float jumpForce = 10.0f;
	/// <summary>
	/// Scales horizontal movement while airborne: with speed 10 and 0.2, air movement is 2 units
	/// per second instead of 10.
	/// </summary>
	public float airModifier = 0.2f;

	/// <summary>
	/// Step rate for the end-of-level pull: MoveTowards covers up to 7 units per second, and Lerp
	/// closes 7 × deltaTime of the remaining scale gap each frame.
	/// </summary>
	private float endSpeed = 7f;


	void Start () {
		IsActive = false;
		IsDead = false;
	}
	
	void Update () {

		// Once the warp flag is up, every controller's playerActive is cleared so no movement
		// branch translates the character. Each Player3-tagged object is made kinematic with its
		// constant force zeroed, so physics no longer acts against the scripted pull.
		if(signalScript.finsihWarp){
			WheelieTuteWin.playerActive=false;
			Hover_tute_win.playerActive=false;
			MagnoTuteWin.playerActive=false;
			ShrinkTuteWin.playerActive=false;
			Win.playerActive=false;

			GameObject[] players = GameObject.FindGameObjectsWithTag("Player3");
			for(int i =0; i< players.Length; i++){
				players[i].rigidbody.useGravity=false;
				players[i].rigidbody.isKinematic=true;
				players[i].constantForce.relativeForce = new Vector3(0f, 0f, 0f);
				// x and y step toward the signal by at most endSpeed × deltaTime, about 0.12 units
				// at 60 frames per second, and never overshoot; z is kept. The start point is read
				// from this component's own transform.
				players[i].transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, signal.transform.position.x, endSpeed * Time.deltaTime),
				                                        Mathf.MoveTowards(transform.position.y, signal.transform.position.y, endSpeed * Time.deltaTime),
				                                        transform.position.z);
				// Lerp with t = 7 × deltaTime, about 0.12 at 60 frames per second, removes that
				// share of the gap to the fixed target scale each frame, so the shrink slows as it
				// nears the target.
				players[i].transform.localScale = new Vector3(Mathf.Lerp(transform.localScale.x, 0.00001654282f, endSpeed * Time.deltaTime),
				                                          Mathf.Lerp(transform.localScale.y, 0.00001868137f, endSpeed * Time.deltaTime),
				                                          Mathf.Lerp(transform.localScale.z, 0.00001814846f, endSpeed * Time.deltaTime));
			}


		}



		// In Win levels 1 to 4 only the Stomp pair kills; a crush contact alone does nothing here.
		if(Win.IsCurrent == 1 || Win.IsCurrent==2 || Win.IsCurrent==3 || Win.IsCurrent==4){
			// Death needs both the Stomp and the Stomp Shadow trigger at once. The flags are
			// cleared as the death is counted, so one contact counts once.
			if(Kill1 && Kill2){
				Kill1 = Kill2 = Kill3 = false;
				Win.playerActive=false;
				Win.IsDead=true;
				Win.killCount++;
				StartCoroutine(deathTime());
			}
		}

		// In ShrinkTuteWin levels a crush contact (Kill3) alone also kills. Each path clears all
		// three flags before counting, so the two cannot both fire in one frame.
		if(ShrinkTuteWin.IsCurrent==1 || ShrinkTuteWin.IsCurrent==2|| ShrinkTuteWin.IsCurrent==3|| ShrinkTuteWin.IsCurrent==4){
			if(Kill1 && Kill2){
					Kill1 = Kill2 = Kill3 = false;
					ShrinkTuteWin.playerActive=false;
					ShrinkTuteWin.IsDead=true;
					ShrinkTuteWin.killCount++;
					StartCoroutine(deathTime1());
			}

			if(Kill3){
				Kill1 = Kill2 = Kill3 = false;
				ShrinkTuteWin.playerActive=false;
				ShrinkTuteWin.IsDead=true;
				ShrinkTuteWin.killCount++;
				StartCoroutine(deathTime1());
			}
		}

		// Player3 is playable when any of the three controllers reports 3 as current. This is
		// recomputed every frame, so a change to IsCurrent hands over control on the next Update.
		if(Win.IsCurrent==3 || MagnoTuteWin.IsCurrent==3||ShrinkTuteWin.IsCurrent==3){
			IsActive=true;
		}else
		{
			IsActive=false;
		}

		if(IsActive){
			// The active character is held at z = -4; the inactive branch parks it at z = 8.
			transform.position = new Vector3(transform.position.x, transform.position.y, -4);
			Vector3 movement = -Input.GetAxis("Horizontal") * transform.right * Time.deltaTime * speed;
			// Set only with input: a zero vector would turn the character to face +z, so with no
			// input it keeps its facing.
			if(Input.GetAxis("Horizontal") != 0) transform.forward = Vector3.Normalize(new Vector3(-Input.GetAxis("Horizontal"), 0, 0));
			
			// A 0.5-unit ray straight down from the pivot decides grounded; while airborne, the
			// frame's movement is cut to airModifier of its size.
			if(Physics.Raycast(transform.position, -transform.up, 0.5f)) {
				grounded = true;			
			}else{
				movement *= airModifier;
				grounded = false;
			}
			
			// W or the up arrow gives one impulse of jumpForce, only on the frame the key goes
			// down and only while grounded, so holding the key does not repeat the jump.
			if (Input.GetKeyDown ("w") && grounded) {
				rigidbody.AddRelativeForce(transform.up * jumpForce, ForceMode.Impulse);
			}else if (Input.GetKeyDown ("up") && grounded) {
				rigidbody.AddRelativeForce(transform.up * jumpForce, ForceMode.Impulse);
			}


			// While signalScript.hasHit is true, the character is drawn again and both
			// controllers' IsDead are cleared; deathTime and deathTime1 set hasHit false when they
			// hide it.
			if(signalScript.hasHit){
				Renderer[] allChildren = GetComponentsInChildren<Renderer>();
				foreach(Renderer child in allChildren){
					child.renderer.enabled = true;
				}
				Win.IsDead=false;
				ShrinkTuteWin.IsDead=false;
			}
			
			
			// The two playerActive checks are separate ifs, so when Win and another controller are
			// both active, movement is applied twice in that frame. With Magnet_trial.IsActive,
			// the move ignores this component's IsDead.
			if(Win.playerActive==true){
				if(!Magnet_trial.IsActive){
					if(!IsDead)
						transform.Translate(movement);
				}else
				{
					transform.Translate(movement);
				}
			}
			
			if (MagnoTuteWin.playerActive==true || ShrinkTuteWin.playerActive==true) {
				if(!Magnet_trial.IsActive){
					if(!IsDead)
						transform.Translate(movement);
				}else
				{
					transform.Translate(movement);
				}
			}
		} else {
			
			transform.position = new Vector3(transform.position.x, transform.position.y, 8);

			// While inactive, the renderers follow the controllers' introShown: hidden when it is
			// true, shown when it is false. The Win block runs second, so when both controllers
			// have a nonzero IsCurrent, Win decides.
			if(ShrinkTuteWin.IsCurrent!=0){
				if(ShrinkTuteWin.introShown){
					Renderer[] allChildren = GetComponentsInChildren<Renderer>();
					foreach(Renderer child in allChildren){
						child.renderer.enabled = false;
					}
				}
				if(!ShrinkTuteWin.introShown){
					Renderer[] allChildren = GetComponentsInChildren<Renderer>();
					foreach(Renderer child in allChildren){
						child.renderer.enabled = true;
					}
				}
			}

			if(Win.IsCurrent!=0){
				if(Win.introShown){
					Renderer[] allChildren = GetComponentsInChildren<Renderer>();
					foreach(Renderer child in allChildren){
						child.renderer.enabled = false;
					}
				}
				if(!Win.introShown){
					Renderer[] allChildren = GetComponentsInChildren<Renderer>();
					foreach(Renderer child in allChildren){
						child.renderer.enabled = true;
					}
				}
			}
		}



	}

	/// <summary>
	/// Each tag sets its own flag, which stays up until the matching OnTriggerExit or until Update
	/// counts a death. shrinkDrop is only set here; this class never clears it.
	/// </summary>
	void OnTriggerEnter (Collider otherObject){
		if(otherObject.tag =="Stomp"){
			Kill1=true;
		}
		if(otherObject.tag =="Stomp Shadow"){
			Kill2=true;
		}

		
		if(otherObject.tag =="crush"){
			Kill3=true;
		}

		if(otherObject.tag=="shrinkDrop"){
			ShrinkTuteWin.shrinkDrop=true;
		}
	}

	void OnTriggerExit (Collider otherObject){
		
		if(otherObject.tag =="Stomp"){
			Kill1=false;
		}
		if(otherObject.tag =="Stomp Shadow"){
			Kill2=false;
		}

		
		if(otherObject.tag =="crush"){
			Kill3=false;
		}
	}
	/// <summary>
	/// The whole body runs in the frame StartCoroutine is called, before the one-second wait. The
	/// explosion is spawned before the teleport so it appears where the character died. The
	/// character is then hidden and moved to a fixed point, keeping its z.
	/// </summary>
	IEnumerator deathTime(){		
		
		signalScript.hasHit=false;
		Win.eventCamera.enabled=false;
		Win.transCamera.enabled=true;
		audio.PlayOneShot(explostionSound);
		Instantiate(ExlosionPrefab, transform.position,transform.rotation);
		Renderer[] allChildren = GetComponentsInChildren<Renderer>();
		foreach(Renderer child in allChildren){
			child.renderer.enabled = false;
		}		
		gameObject.transform.position = new Vector3(33, -17.46797f, transform.position.z);

		
		yield return new WaitForSeconds(1.0f);		

	}

	/// <summary>
	/// Same steps as deathTime, but it switches ShrinkTuteWin's cameras and uses another fixed
	/// point. Moving before hiding makes no visible difference, since both happen in the same
	/// frame.
	/// </summary>
	IEnumerator deathTime1(){		

		
		signalScript.hasHit=false;
		ShrinkTuteWin.eventCamera.enabled=false;
		ShrinkTuteWin.transCamera.enabled=true;
		audio.PlayOneShot(explostionSound);
		Instantiate(ExlosionPrefab, transform.position,transform.rotation);
		gameObject.transform.position = new Vector3(-90.80621f, -7.977873f, transform.position.z);

		
		Renderer[] allChildren = GetComponentsInChildren<Renderer>();
		foreach(Renderer child in allChildren){
			child.renderer.enabled = false;
		}		

		
		yield return new WaitForSeconds(1.0f);		
		
	}
	
}
