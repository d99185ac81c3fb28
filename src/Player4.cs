/*
 * Drives the fourth character, which can walk, jump, and halve or double its size with Space.
 * While it is shrunk, standing in a Door trigger raises an enter prompt, and Return teleports it
 * to a fixed destination and switches cameras. It is active when Win or ShrinkTuteWin reports 4 as
 * current, recomputed each frame. The trigger methods keep door, box and kill flags matched to
 * current contacts, and Update turns flag combinations into deaths that start deathTime or
 * deathTime2. As with Player3, signalScript.finsihWarp freezes all Player4-tagged objects and
 * draws them toward the signal while they shrink.
 */
using UnityEngine; 
using System.Collections;

public class Player4 : MonoBehaviour {

	public bool IsActive;
	public bool IsDead;
	/// <summary>
	/// Static, so the shrunk state is shared across instances and is not reset by a death; in this
	/// class only Start and the Space toggle change it.
	/// </summary>
	public static bool IsShrink;
	
	/// <summary>
	/// Set true whenever Return is used at a door; this class never clears it.
	/// </summary>
	public static bool pipeMove; 

	/// <summary>
	/// One flag per door tag, true while the character is inside that door's trigger.
	/// </summary>
	private bool IsOn01;
	
	private bool IsOn2;

	private bool IsOn3;
	
	private bool IsOn4;
	
	private bool IsOn5;
	
	private bool IsOn6;
	
	private bool IsOn7;
	
	/// <summary>
	/// Contact flags for Box and boxShadow; both must be up at once for the box death.
	/// </summary>
	private bool Death1;
	
	private bool Death2;

	private bool Kill1;
	
	private bool Kill2;
	
	private bool Kill3;
	
	public GameObject ExlosionPrefab;

	public GameObject signal;
	
	public AudioClip explostionSound; 
	
	public AudioClip shrinkUp; 
	
	public AudioClip shrinkDown; 
	
	public static bool grounded;

	/// <summary>
	/// Chooses between the two Door6 destinations; Start sets it true.
	/// </summary>
	public static bool goUp;
	
	public float speed = 10.0f;
	public float jumpForce = 10.0f; 
	public float airModifier = 0.2f;

	private float endSpeed = 7f;
	
	void Start () {
		goUp=true;
		IsShrink=false;
		IsActive=false;
		IsDead=false;
		IsOn01=false;
		IsOn2=false;
		IsOn3=false;
		IsOn4=false;
		IsOn5=false;
		IsOn6=false;
		IsOn7=false;
		Death1=false;
		Death2=false;
	}

	
	
	void Update () {
		
		// Same warp handling as Player3: the controllers lose playerActive, and every
		// Player4-tagged object is made kinematic, drawn toward signal at up to 7 units per
		// second, and lerped toward fixed target scales.
		if(signalScript.finsihWarp){
			WheelieTuteWin.playerActive=false;
			Hover_tute_win.playerActive=false;
			MagnoTuteWin.playerActive=false;
			ShrinkTuteWin.playerActive=false;
			Win.playerActive=false;

			GameObject[] players = GameObject.FindGameObjectsWithTag("Player4");
			for(int i =0; i< players.Length; i++){
				players[i].rigidbody.useGravity=false;
				players[i].rigidbody.isKinematic=true;
				players[i].constantForce.relativeForce = new Vector3(0f, 0f, 0f);
				players[i].transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, signal.transform.position.x, endSpeed * Time.deltaTime),
				                                            Mathf.MoveTowards(transform.position.y, signal.transform.position.y, endSpeed * Time.deltaTime),
				                                            transform.position.z);
				players[i].transform.localScale = new Vector3(Mathf.Lerp(transform.localScale.x, 0.00001654282f, endSpeed * Time.deltaTime),
				                                              Mathf.Lerp(transform.localScale.y, 0.00001868137f, endSpeed * Time.deltaTime),
				                                              Mathf.Lerp(transform.localScale.z, 0.00001814846f, endSpeed * Time.deltaTime));
			}
			
			
		}

		// Kill1 is set by either a Stomp or a platformKill trigger. Each kill check clears its
		// flags as it counts the death, so one contact counts once.
		if(Win.IsCurrent == 1 || Win.IsCurrent==2 || Win.IsCurrent==3 || Win.IsCurrent==4){
			if(Kill1 && Kill2){	
				Kill1 = Kill2 = Kill3 = false;
				Win.playerActive=false;
				Win.IsDead=true;
				Win.killCount++;
				StartCoroutine(deathTime());
			}

			// Touching both a Box and a boxShadow kills the character. The flags are cleared first
			// so this branch fires once per contact, like the stomp branch above.
			if(Death1 && Death2){
				Death1=false;
				Death2=false;
				Win.killCount++;
				
				Win.playerActive=false;
				
				Win.IsDead=true;
				
				// Resets the claw drop state and turns on the event camera. deathTime, started
				// next, runs up to its first yield at once and turns eventCamera off and
				// transCamera on, so those are the cameras left enabled.
				Camera_event.IsDrop=false;
				Camera_event.IsTarget=false;
				clawAnimation.dropCount=0;
				clawAnimation.dropClaw=false;
				Win.eCamera.enabled=false;
				Win.eventCamera.enabled=true;
				StartCoroutine(deathTime());
				
				// Every Box in the scene is frozen and moved to one fixed point at this
				// character's z, so several boxes all end up at that same point.
				GameObject[] clons = GameObject.FindGameObjectsWithTag("Box");
				for(int i =0; i< clons.Length; i++){
					clons[i].rigidbody.useGravity=false;
					clons[i].rigidbody.isKinematic=true;
					
					
					clons[i].rigidbody.transform.position = new Vector3(-23.62638f, 13.91698f,transform.position.z);
				}
			}
		}
		
		// In ShrinkTuteWin levels either the Stomp pair or a crush alone kills, and each path
		// clears all three kill flags first so only one fires per frame; box contacts are not
		// checked here.
		if(ShrinkTuteWin.IsCurrent==1 || ShrinkTuteWin.IsCurrent==2|| ShrinkTuteWin.IsCurrent==3|| ShrinkTuteWin.IsCurrent==4){
			if(Kill1 && Kill2){
				Kill1 = Kill2 = Kill3 = false;
				ShrinkTuteWin.playerActive=false;
				
				ShrinkTuteWin.IsDead=true;
				ShrinkTuteWin.killCount++;
				
				StartCoroutine(deathTime2());
				
			}
			if(Kill3){
				Kill1 = Kill2 = Kill3 = false;
				ShrinkTuteWin.playerActive=false;				
				ShrinkTuteWin.IsDead=true;
				ShrinkTuteWin.killCount++;
				StartCoroutine(deathTime2());
			}
		}
		
		// Player4 is playable only when Win or ShrinkTuteWin reports 4; MagnoTuteWin is not
		// consulted.
		if(Win.IsCurrent==4||ShrinkTuteWin.IsCurrent==4){
			IsActive=true;
		}else
		{
			IsActive=false;
		}
		
		
		
		if(IsActive){
		transform.position = new Vector3(transform.position.x, transform.position.y, -4);
		
		if(signalScript.hasHit){
			Renderer[] allChildren = GetComponentsInChildren<Renderer>();
			foreach(Renderer child in allChildren){
				child.renderer.enabled = true;
			}
			Win.IsDead=false;
			ShrinkTuteWin.IsDead=false;
		}

		Vector3 movement = -Input.GetAxis("Horizontal") * transform.right * Time.deltaTime * speed;
		if(Input.GetAxis("Horizontal") != 0) transform.forward = Vector3.Normalize(new Vector3(-Input.GetAxis("Horizontal"), 0, 0)); //keeps the facing when there is no input
		
		// The ground ray is 1 unit long and does not scale with the shrink, so a shrunk character
		// counts as grounded from further above the floor relative to its size.
		if(Physics.Raycast(transform.position, -transform.up, 1f)) {
			grounded = true;			
		}else{
			movement *= airModifier;
			grounded = false;
		}
		
		if (Input.GetKeyDown ("w") && grounded) {
			rigidbody.AddRelativeForce(transform.up * jumpForce, ForceMode.Impulse);
		}else if (Input.GetKeyDown ("up") && grounded) {
			rigidbody.AddRelativeForce(transform.up * jumpForce, ForceMode.Impulse);
		}
		
		// Space toggles between half and full size: for example, 1 becomes 0.5 and then 1 again.
		if(Input.GetKeyDown ("space")){
			
			// Each branch plays its own clip and flips IsShrink, so the door checks below see the
			// new size in the same frame.
			if(IsShrink==false){
				audio.PlayOneShot(shrinkDown);
				transform.localScale = new Vector3(transform.localScale.x/2, transform.localScale.y/2, transform.localScale.z/2);
				IsShrink=true;
			}else{
				audio.PlayOneShot(shrinkUp);
				transform.localScale = new Vector3(transform.localScale.x*2, transform.localScale.y*2, transform.localScale.z*2);
				IsShrink=false;
			}
		}
		
		// Movement is applied once if either controller's playerActive is true; there is no IsDead
		// or Magnet_trial check here.
		if(Win.playerActive==true||ShrinkTuteWin.playerActive==true){
			transform.Translate(movement);
		}

		
		// Each door block follows one pattern. Inside the trigger and shrunk, the prompt is
		// raised, and Return on that frame sets pipeMove, stops the controller's player movement,
		// swaps the event camera for the transition camera and teleports with z kept. Inside but
		// at full size, the prompt is lowered. Door and Door2 use Win and Switch; Door3 to Door7
		// use ShrinkTuteWin and Switch_Shrink.
		if(IsOn01&&IsShrink){			
			Switch.EnterShow=true;
			
			if(Input.GetKeyDown ("return")){
				pipeMove=true;
				Win.playerActive=false;
				Win.transCamera.enabled=true;
				Win.eventCamera.enabled=false;
				gameObject.transform.position = new Vector3(-39.5f, -14.0f, transform.position.z);

			}
			
		}else if(IsOn01&&!IsShrink){
			Switch.EnterShow=false;
			
		}
		
		if(IsOn2&&IsShrink){			
			Switch.EnterShow=true;
			
			if(Input.GetKeyDown ("return")){
				pipeMove=true;
				Win.playerActive=false;
				Win.transCamera.enabled=true;
				Win.eventCamera.enabled=false;
				gameObject.transform.position = new Vector3(-39.5f, 7.40f, transform.position.z);

			}
			
		}else if(IsOn2&&!IsShrink){
			Switch.EnterShow=false;
		}
		
		if(IsOn3&&IsShrink){			
			Switch_Shrink.EnterShow=true;
			
			if(Input.GetKeyDown ("return")){
				pipeMove=true;
				ShrinkTuteWin.playerActive=false;
				ShrinkTuteWin.transCamera.enabled=true;
				ShrinkTuteWin.eventCamera.enabled=false;
				gameObject.transform.position = new Vector3(-49.59086f, 6.79893f, transform.position.z);

			}
			
		}else if(IsOn3&&!IsShrink){
			Switch_Shrink.EnterShow=false;
		}
		
		if(IsOn4&&IsShrink){			
			Switch_Shrink.EnterShow=true;
			
			if(Input.GetKeyDown ("return")){
				pipeMove=true;
				ShrinkTuteWin.playerActive=false;
				ShrinkTuteWin.transCamera.enabled=true;
				ShrinkTuteWin.eventCamera.enabled=false;
				gameObject.transform.position = new Vector3(-56.59344f, -8.285153f, transform.position.z);
			}
			
		}else if(IsOn4&&!IsShrink){
			Switch_Shrink.EnterShow=false;
		}
		
		if(IsOn5&&IsShrink){			
			Switch_Shrink.EnterShow=true;
			
			if(Input.GetKeyDown ("return")){
				pipeMove = true;
				ShrinkTuteWin.playerActive=false;
				ShrinkTuteWin.transCamera.enabled=true;
				ShrinkTuteWin.eventCamera.enabled=false;
				gameObject.transform.position = new Vector3(-10.57122f, -8.174212f, transform.position.z);
			}
			
		}else if(IsOn5&&!IsShrink){
			Switch_Shrink.EnterShow=false;
			
		}
		
		
		if(IsOn6&&IsShrink){			
			Switch_Shrink.EnterShow=true;
			
			if(Input.GetKeyDown ("return")){
				pipeMove=true;
				ShrinkTuteWin.playerActive=false;
				ShrinkTuteWin.transCamera.enabled=true;
				ShrinkTuteWin.eventCamera.enabled=false;
				// goUp picks the destination: true, as Start sets it, goes to the point with the
				// higher y; false goes to the lower one.
				if(goUp){
					gameObject.transform.position = new Vector3(-4.430562f, 6.725764f, transform.position.z);
				}else{
					gameObject.transform.position = new Vector3(5.747307f, -8.285153f, transform.position.z);
				}
			}
			
		}else if(IsOn6&&!IsShrink){
			Switch_Shrink.EnterShow=false;
		}

		if(IsOn7&&IsShrink){			
			Switch_Shrink.EnterShow=true;
			
			if(Input.GetKeyDown ("return")){
				pipeMove=true;
				ShrinkTuteWin.playerActive=false;
				ShrinkTuteWin.transCamera.enabled=true;
				ShrinkTuteWin.eventCamera.enabled=false;
				gameObject.transform.position = new Vector3(-10.77555f, -8.174212f, transform.position.z);

			}
			
		}else if(IsOn7&&!IsShrink){
			Switch_Shrink.EnterShow=false;
		}
		}else {
			// While inactive, the character is parked at z = 10, and only Win's introShown drives
			// its visibility; there is no ShrinkTuteWin check in this branch.
			transform.position = new Vector3(transform.position.x, transform.position.y, 10);
			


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
	/// Enter and exit handling is paired per tag, so each flag mirrors current contact until Update
	/// consumes a kill combination.
	/// </summary>
	void OnTriggerEnter (Collider otherObject){
		if(otherObject.tag =="Door"){
			IsOn01 = true;
		}
		
		if(otherObject.tag =="Door2"){
			IsOn2 = true;
		}

		if(otherObject.tag =="Door3"){
			IsOn3 = true;
		}
		
		if(otherObject.tag =="Door4"){
			IsOn4 = true;			
		}
		
		if(otherObject.tag =="Door5"){
			IsOn5 = true;			
		}
		
		if(otherObject.tag =="Door6"){
			IsOn6 = true;			
		}
		
		if(otherObject.tag =="Door7"){
			IsOn7 = true;			
		}	
		if(otherObject.tag =="Box"){
			Death1 = true;
		}

		if(otherObject.tag =="boxShadow"){
			Death2 = true;
		}

		if(otherObject.tag =="Stomp"){
			Kill1=true;
		}
		if(otherObject.tag =="Stomp Shadow"){
			Kill2=true;
		}
		
		if(otherObject.tag =="crush"){
			Kill3=true;
		}

		if(otherObject.tag =="platformKill"){
			Kill1=true;
		}
	}
	
	/// <summary>
	/// Leaving a door also lowers its prompt. Leaving either Stomp or platformKill clears Kill1,
	/// since both share that flag.
	/// </summary>
	void OnTriggerExit (Collider otherObject){
		if(otherObject.tag =="Door"){
			IsOn01 = false;			
			Switch.EnterShow=false;			
		}
		
		if(otherObject.tag =="Door2"){
			IsOn2 = false;
			Switch.EnterShow=false;
		}

		if(otherObject.tag =="Door3"){
			IsOn3 = false;
			Switch_Shrink.EnterShow=false;
		}
		
		if(otherObject.tag =="Door4"){
			IsOn4 = false;			
			Switch_Shrink.EnterShow=false;
		}
		
		if(otherObject.tag =="Door5"){
			IsOn5 = false;
			Switch_Shrink.EnterShow=false;
			
		}
		
		if(otherObject.tag =="Door6"){
			IsOn6 = false;
			Switch_Shrink.EnterShow=false;
			
		}
		
		if(otherObject.tag =="Door7"){
			IsOn7 = false;
			Switch_Shrink.EnterShow=false;
			
		}
		if(otherObject.tag =="Stomp"){
			Kill1=false;
		}
		if(otherObject.tag =="Stomp Shadow"){
			Kill2=false;
		}
		
		if(otherObject.tag =="crush"){
			Kill3=false;
		}
		
		if(otherObject.tag =="platformKill"){
			Kill1=false;
		}
		
		if(otherObject.tag =="Box"){
			Death1 = false;
		}
		
		if(otherObject.tag =="boxShadow"){
			Death2 = false;
		}

	}
	
	/// <summary>
	/// Same order as Player3's deathTime: explosion at the death point, renderers hidden, then a
	/// fixed respawn point with z kept, all before the one-second wait.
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
		gameObject.transform.position = new Vector3(36, -17.2046f, transform.position.z);
		
		
		
		yield return new WaitForSeconds(1.0f);		
		
	}
	
	/// <summary>
	/// ShrinkTuteWin version of the same steps, with that controller's cameras and its own fixed
	/// respawn point.
	/// </summary>
	IEnumerator deathTime2(){		
		
		
		signalScript.hasHit=false;
		ShrinkTuteWin.eventCamera.enabled=false;
		ShrinkTuteWin.transCamera.enabled=true;
		audio.PlayOneShot(explostionSound);
		Instantiate(ExlosionPrefab, transform.position,transform.rotation);
		gameObject.transform.position = new Vector3(-90.80621f, -8f, transform.position.z);
		
		
		Renderer[] allChildren = GetComponentsInChildren<Renderer>();
		foreach(Renderer child in allChildren){
			child.renderer.enabled = false;
		}		
		
		
		yield return new WaitForSeconds(1.0f);		
		
	}
	
}
