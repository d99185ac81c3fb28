/*
 * Plays the claw move and drop sounds once each when another script raises moveClaw or dropClaw.
 * The counters stop repeats and are reset only in Start, so each sound plays once per scene load.
 */
using UnityEngine;

public class clawAnimation : MonoBehaviour {

	private int moveCount;
	public static int dropCount;

	public static bool moveClaw;
	public static bool dropClaw;

	public AudioClip clawMove;
	public AudioClip clawDrop;

	// Use this for initialization
	void Start () {
		moveClaw = false;
		dropClaw = false;

		moveCount = 0;
		dropCount = 0;
	}
	
	// Update is called once per frame
	void Update () {
		if(moveClaw == true && moveCount == 0)
		{
			moveCount = moveCount + 1;
			audio.PlayOneShot(clawMove);
		}
		
		if(dropClaw == true && dropCount == 0)
		{
			dropCount = dropCount + 1;
			audio.PlayOneShot(clawDrop);
		}	
	}
}
