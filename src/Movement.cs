using UnityEngine;



public class Movement : MonoBehaviour {


	public float speed = 10.0F;
	public float jumpForce = 1000.0f;
	public float airModifier = 0.2f;//Air control.
	

	// Update is called once per frame
	 public void Update () //control's player's movement.
	{
		bool grounded;
		
		Vector3 right = (Input.GetAxis("Horizontal")) * transform.right * Time.deltaTime * speed; //allows the player to move horizontally.
		Vector3 forward = (Input.GetAxis("Vertical")) * transform.forward * Time.deltaTime * speed; //allows player to move up and down a platform.

		// The ray reaches 2 units below the player; nothing further down counts as ground.
		if(Physics.Raycast(transform.position, -transform.up, 2))//checks if player is on a platform.
			grounded = true;
		else
		{
			//Less jumping control mid air.  
			right *= airModifier;
			// While airborne, movement is scaled by airModifier, e.g. 0.2 leaves 20% of ground
			// control.
			forward *= airModifier;

			grounded = false;
		}
		//controls player's jump.
		if(Input.GetKeyUp("space") && grounded == true)
			rigidbody.AddForce(transform.up * jumpForce, ForceMode.Impulse);//player can jump if he/she is on a platform.
		
		// The vectors are already built from the player's own axes, so they are applied in world
		// space.
		transform.Translate(forward + right, Space.World);

		}

}
