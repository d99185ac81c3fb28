using UnityEngine;

/// <summary>
/// Counts entries of the "Player2" tagged object into this trigger into a shared static counter.
/// </summary>
public class HoverIntro : MonoBehaviour { //displays hover intro 
	
	void Start () {
		
	}
	
	void Update () {


	}

	void OnTriggerEnter(Collider otherObject) { // when intro collider reached

		if (otherObject.tag == "Player2"){
			// Each entry adds one, and Hover_tute_win only advances the counter when it is exactly
			// 1, so a second entry moves it past that step.
			Hover_tute_win.HoverIntroShowed ++; //Hover_tute show true

		}

	}
	
	void OnTriggerExit(Collider otherObject) { 
	}
}
