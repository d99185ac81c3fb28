/*
 * Runs a scripted camera fly-through for a comic scene. The camera holds still for three seconds,
 * then pans through eleven targets and reveals three speech bubbles along the way, and finally
 * loads scene 2. Each stage is a coroutine guarded by its own bool flag. Update starts the active
 * stage's coroutine, and after its wait that coroutine clears its own flag and sets the next one,
 * so the flags form a chain. Pressing Return or Escape at any point skips straight to scene 2.
 */
using UnityEngine;
using System.Collections;

public class WheelieComicCamera : MonoBehaviour {
	/// <summary>
	/// Pan waypoints, visited in order 1 to 11. Stages 7, 9 and 11 move toward their target at a
	/// fixed rate; the other stages close a fraction of the remaining distance each frame.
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
	/// Stage flags. Each handoff clears the current flag before setting the next, so in the normal
	/// flow only one stage is active at a time.
	/// </summary>
	bool atStart = false;
	bool atTarget1 = false;
	bool atTarget2 = false;
	bool atTarget3 = false;
	bool atTarget4 = false;
	bool atTarget5 = false;
	bool atTarget6 = false;
	bool atTarget7 = false;
	bool atTarget8 = false;
	bool atTarget9 = false;
	bool atTarget10 = false;
	bool atTarget11 = false;
	
	/// <summary>
	/// Set by the last stage. Update clears it before loading scene 2, so the load is requested
	/// once.
	/// </summary>
	bool atFinished = false;
	
	/// <summary>
	/// Bubble stages that run between pan stages: show1 after target 2, show2 after target 3, show3
	/// after target 5.
	/// </summary>
	bool show1 = false;
	bool show2 = false;
	bool show3 = false;
	
	/// <summary>
	/// Each bubble is revealed by moving it to a fixed z. Nothing in this class moves it back.
	/// </summary>
	public GameObject speachBubble1;
	public GameObject speachBubble2;
	public GameObject speachBubble3;
	
	/// <summary>
	/// Lerp stages use this as a fraction scale and MoveTowards stages use it as units per second;
	/// both multiply it by Time.deltaTime.
	/// </summary>
	public float speed = 0.1f;
	
	void Start () {
		atStart = true;
		// Sets the starting size for the opening shot; goTarget1 then sets it to 9.5.
		camera.orthographicSize = 49.85439f;
	}
	
	/// <summary>
	/// While a stage flag stays true, a new coroutine starts every frame, so each stage's move runs
	/// once per frame and its flag handoff happens about its wait time after the stage began; the
	/// stage's later coroutines then find its flag cleared and end without a handoff.
	/// </summary>
	void Update () {
		if(atStart == true) {
			StartCoroutine(start());
		}
		if(atTarget1 == true) {
			StartCoroutine(goTarget1());
		}
		if(atTarget2 == true) {
			StartCoroutine(goTarget2());
		}
		if(show1 == true) {
			StartCoroutine(popUp1());
		}
		if(atTarget3 == true) {
			StartCoroutine(goTarget3());
		}
		if(show2 == true) {
			StartCoroutine(popUp2());
		}
		if(atTarget4 == true) {
			StartCoroutine(goTarget4());
		}
		if(atTarget5 == true) {
			StartCoroutine(goTarget5());
		}
		if(show3 == true) {
			StartCoroutine(popUp3());
		}
		if(atTarget6 == true) {
			StartCoroutine(goTarget6());
		}
		if(atTarget7 == true) {
			StartCoroutine(goTarget7());
		}
		if(atTarget8 == true) {
			StartCoroutine(goTarget8());
		}
		if(atTarget9 == true) {
			StartCoroutine(goTarget9());
		}
		if(atTarget10 == true) {
			StartCoroutine(goTarget10());
		}
		if(atTarget11 == true) {
			StartCoroutine(goTarget11());
		}
		if(atFinished == true) {
			atFinished = false;
			Application.LoadLevel(2);
		}
		if(Input.GetKeyDown("return") || Input.GetKeyDown("escape")) {
			Application.LoadLevel(2);
		}
	}
	
	IEnumerator start() {
		yield return new WaitForSeconds(3);
		if(atStart == false) yield break;
		atStart = false;
		atTarget1 = true;
	}
	
	IEnumerator goTarget1() {
		// Lerp by speed*deltaTime moves a small share of the remaining gap on each coroutine
		// start, e.g. 0.1*0.02 = 0.002 of it per frame at 50 fps. The camera therefore slows as it
		// nears the target and need not reach it before the wait ends.
		transform.position = Vector3.Lerp(transform.position, target1.transform.position, speed * Time.deltaTime);
		// Both SmoothStep ends are 9.5, so the size comes out as 9.5 whatever Time.time is.
		camera.orthographicSize = Mathf.SmoothStep(9.5f, 9.5f, speed * Time.time);
		// The stage waits set the pacing: 3 s before the first pan plus the waits of every stage
		// add up to about 30 s before scene 2 loads.
		yield return new WaitForSeconds(3);
		if(atTarget1 == false) yield break;
		atTarget1 = false;
		atTarget2 = true;
	}
	
	IEnumerator goTarget2() {
		transform.position = Vector3.Lerp(transform.position, target2.transform.position, speed * Time.deltaTime);
		yield return new WaitForSeconds(1);
		if(atTarget2 == false) yield break;
		atTarget2 = false;
		show1 = true;
	}
	
	IEnumerator popUp1() {
		// Only z changes; the bubble keeps its x and y and stays at this depth for the rest of the
		// scene.
		speachBubble1.transform.position = new Vector3(speachBubble1.transform.position.x, speachBubble1.transform.position.y, -79.66484f);
		yield return new WaitForSeconds(3);
		if(show1 == false) yield break;
		show1 = false;
		atTarget3 = true;
	}
	
	IEnumerator goTarget3() {
		transform.position = Vector3.Lerp(transform.position, target3.transform.position, speed * Time.deltaTime);
		yield return new WaitForSeconds(1);
		if(atTarget3 == false) yield break;
		atTarget3 = false;
		show2 = true;
	}
	
	IEnumerator popUp2() {
		speachBubble2.transform.position = new Vector3(speachBubble2.transform.position.x, speachBubble2.transform.position.y, -81.16653f);
		yield return new WaitForSeconds(2);
		if(show2 == false) yield break;
		show2 = false;
		atTarget4 = true;
	}
	
	IEnumerator goTarget4() {
		transform.position = Vector3.Lerp(transform.position, target4.transform.position, speed * Time.deltaTime);
		yield return new WaitForSeconds(2);
		if(atTarget4 == false) yield break;
		atTarget4 = false;
		atTarget5 = true;
	}
	
	IEnumerator goTarget5() {
		transform.position = Vector3.Lerp(transform.position, target5.transform.position, speed * Time.deltaTime);
		yield return new WaitForSeconds(1);
		if(atTarget5 == false) yield break;
		atTarget5 = false;
		show3 = true;
	}
	
	IEnumerator popUp3() {
		speachBubble3.transform.position = new Vector3(speachBubble3.transform.position.x, speachBubble3.transform.position.y, -79.66484f);
		yield return new WaitForSeconds(2);
		if(show3 == false) yield break;
		show3 = false;
		atTarget6 = true;
	}
	
	IEnumerator goTarget6() {
		transform.position = Vector3.Lerp(transform.position, target6.transform.position, speed * Time.deltaTime);
		yield return new WaitForSeconds(2);
		if(atTarget6 == false) yield break;
		atTarget6 = false;
		atTarget7 = true;
	}
	
	IEnumerator goTarget7() {
		// MoveTowards steps x and y separately by at most speed*deltaTime each, e.g. 0.1*0.02 =
		// 0.002 units per frame, and leaves z unchanged. The Lerp stages, by contrast, also move
		// z.
		transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, target7.transform.position.x, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, target7.transform.position.y, speed * Time.deltaTime), transform.position.z);
		yield return new WaitForSeconds(2);
		if(atTarget7 == false) yield break;
		atTarget7 = false;
		atTarget8 = true;
	}
	
	IEnumerator goTarget8() {
		transform.position = Vector3.Lerp(transform.position, target8.transform.position, speed * Time.deltaTime);
		yield return new WaitForSeconds(2);
		if(atTarget8 == false) yield break;
		atTarget8 = false;
		atTarget9 = true;
	}
	
	IEnumerator goTarget9() {
		transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, target9.transform.position.x, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, target9.transform.position.y, speed * Time.deltaTime), transform.position.z);
		yield return new WaitForSeconds(2);
		if(atTarget9 == false) yield break;
		atTarget9 = false;
		atTarget10 = true;
	}
	
	IEnumerator goTarget10() {
		transform.position = Vector3.Lerp(transform.position, target10.transform.position, speed * Time.deltaTime);
		yield return new WaitForSeconds(2);
		if(atTarget10 == false) yield break;
		atTarget10 = false;
		atTarget11 = true;
	}
	
	IEnumerator goTarget11() {
		transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, target11.transform.position.x, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, target11.transform.position.y, speed * Time.deltaTime), transform.position.z);
		yield return new WaitForSeconds(2);
		if(atTarget11 == false) yield break;
		atTarget11 = false;
		// The last handoff raises atFinished, so Update loads scene 2 on a following frame.
		atFinished = true;
	}	
}
