using UnityEngine;

/// <summary>
/// Moves the platform in x and y between two targets at speed units per second; z stays fixed.
/// </summary>
public class Platforms : MonoBehaviour {//contols how platfroms work.

	
	public Transform target1; //movement of the first target.
	public Transform target2; //movement of the second target.
	private bool atTarget1; //if platform is at target 1.
	private bool atTarget2; //if platform is at target 2.
	public float speed; //speed at which the platform moves.

	public AudioClip platformSound; //platform sounds.

	//initializes start occurance.
	void Start ()
	{
		
	}
	//called every frame.
	void Update ()  
	{
		
		// Both flags start false, so the platform does not move until its y is at or beyond one
		// target.
		if(atTarget2) //if platform is at target 2 then
		{
			transform.position = new Vector3 (Mathf.MoveTowards(transform.position.x, target1.transform.position.x, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, target1.transform.position.y, speed * Time.deltaTime), transform.position.z); //platform moves towards target1.
		}
		
		if(atTarget1) //if platform is at target 1 then
		{
			transform.position = new Vector3 (Mathf.MoveTowards(transform.position.x, target2.transform.position.x, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, target2.transform.position.y, speed * Time.deltaTime), transform.position.z); //platform moves towards target2.
		}
		
		// Direction flips only on y, so target1 must be the lower point and target2 the higher; a
		// purely horizontal route would not flip cleanly.
		if(transform.position.y <= target1.transform.position.y) //if platform is at position y or lower then
		{
			atTarget2 = false; //not at target 2.
			atTarget1 = true; //at target 1.
		}
		
		if(transform.position.y >= target2.transform.position.y) //if platform is at position y or higher then
		{
			atTarget1 = false; //not at target 1.
			atTarget2 = true; //at target 2.
		}



	}
}
