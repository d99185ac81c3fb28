/*
 * Launches robots that hit the spring by adding an instant velocity change along the spring's up
 * axis: bounceForce for Player1, Player3 and Player4, or hoverBounce for Player2. It then sets the
 * static springOn, which ShrinkMove reads to play the spring animation.
 */
using UnityEngine;

public class SpringC : MonoBehaviour
{
	public static bool springOn;
	public float bounceForce = 10f;
	public float hoverBounce = 10f;
	public AudioClip SpringSound;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	void OnCollisionEnter (Collision hit)
		
	{
		if (hit.gameObject.tag=="Player1"||hit.gameObject.tag=="Player3"||hit.gameObject.tag=="Player4")
		{	
			springOn = true;
			hit.rigidbody.AddForce(bounceForce * transform.up,ForceMode.VelocityChange);
			audio.PlayOneShot (SpringSound);
			animation.Play();
		}
		else if (hit.gameObject.tag=="Player2")
		{
			springOn = true;
			hit.rigidbody.AddForce(hoverBounce * transform.up,ForceMode.VelocityChange);
			audio.PlayOneShot (SpringSound);
			animation.Play();
		}
	}

	
}
