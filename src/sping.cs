/*
 * Launches any colliding object tagged Player1 to Player4 along this object's up axis, then plays
 * a sound and an animation.
 */
using System;
using UnityEngine;

[Serializable]
public class sping : MonoBehaviour
{
	public float bounceForce;

	public AudioClip SpringSound;

	public sping()
	{
		this.bounceForce = 10;
	}

	public virtual void OnCollisionEnter(Collision hit)
	{
		if (hit.gameObject.tag == "Player1" || hit.gameObject.tag == "Player2" || hit.gameObject.tag == "Player3" || hit.gameObject.tag == "Player4")
		{
			// VelocityChange ignores mass, so every player gains bounceForce speed along up.
			hit.rigidbody.AddForce(this.bounceForce * transform.up, ForceMode.VelocityChange);
			audio.PlayOneShot(this.SpringSound);
			animation.Play();
		}
	}
}
