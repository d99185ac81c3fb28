using UnityEngine;

public class Spring_animation : MonoBehaviour
{
	public static bool bounce;
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Plays one time per set of bounce; clearing the flag stops it replaying every frame.
		if (bounce)
		{
			animation.Play ();
			bounce = false;
		}
	}
}
