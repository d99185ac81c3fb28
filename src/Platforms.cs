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
		atTarget1 = true; //heads for target 2 first, from wherever it is placed.
	}
	//called every frame.
	void Update ()  
	{
		
		// Start sets atTarget1, so the platform first heads for target2.
		if(atTarget2) //if platform is at target 2 then
		{
			transform.position = new Vector3 (Mathf.MoveTowards(transform.position.x, target1.transform.position.x, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, target1.transform.position.y, speed * Time.deltaTime), transform.position.z); //platform moves towards target1.
		}
		
		if(atTarget1) //if platform is at target 1 then
		{
			transform.position = new Vector3 (Mathf.MoveTowards(transform.position.x, target2.transform.position.x, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, target2.transform.position.y, speed * Time.deltaTime), transform.position.z); //platform moves towards target2.
		}
		
		// Direction flips once the platform stands on a target in both x and y; MoveTowards lands
		// exactly on it.
		if(transform.position.x == target1.transform.position.x && transform.position.y == target1.transform.position.y) //if platform is at target 1 then
		{
			atTarget2 = false; //not at target 2.
			atTarget1 = true; //at target 1.
		}
		
		if(transform.position.x == target2.transform.position.x && transform.position.y == target2.transform.position.y) //if platform is at target 2 then
		{
			atTarget1 = false; //not at target 1.
			atTarget2 = true; //at target 2.
		}



	}
}
