/*
 * Moves a CharacterController each physics step from the Horizontal and Vertical axes in the
 * object's local directions. It adds gravity, a jump while grounded and reduced steering in the
 * air.
 */
using UnityEngine;

public class charControllerMovement : MonoBehaviour {

	public CharacterController controller;
	private Vector3 dir;
	
	public float speed = 10.0f;
	public float jumpForce = 10.0f;
	public float gravityForce = 20.0f;
	public float airDamping = 0.2f;
	
	// Use this for initialization
	void Start ()
	{
		controller = GetComponent< CharacterController >();
	}
	
	void FixedUpdate () 
	{
		
		dir = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
	    dir = transform.TransformDirection(dir) * speed;
		dir.y = controller.velocity.y - gravityForce * Time.deltaTime;
		
		if(Input.GetKey("space") && controller.isGrounded)
		{
			// Jump speed is jumpForce*gravityForce*deltaTime, e.g. 10*20*0.02 = 4 units per second
			// at a 0.02 s step.
			dir.y = jumpForce * gravityForce * Time.deltaTime;
		}
		
		if(!controller.isGrounded)
		{
			// Airborne steering is scaled by airDamping, which defaults to 0.2.
			dir.x *= airDamping;
			dir.z *= airDamping;
		}
	
		controller.Move(dir * Time.deltaTime);
	}
}
