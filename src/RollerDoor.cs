/*
 * Opens the door once: on the first frame the static doorUp is true, Update plays the sound and
 * the default animation, and doorCount keeps it from repeating.
 */
using UnityEngine;
using System.Collections;

public class RollerDoor : MonoBehaviour
{
	public static bool doorUp;
	private int doorCount;
	public AudioClip doorSound;

	// Use this for initialization
	void Start ()
	{
		doorUp = false;
		doorCount = 0;

	}
	
	// Update is called once per frame
	void Update ()
	{
		if (doorUp&&doorCount==0)
		{
			doorCount = doorCount + 1;
			audio.PlayOneShot (doorSound);
			animation.Play();
		}
	}
	IEnumerator door()
	{
		audio.PlayOneShot (doorSound);
		animation.Play();
		yield return new WaitForSeconds(6);
	}
}
