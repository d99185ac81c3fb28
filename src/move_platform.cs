/*
 * Eases the object back and forth between two targets' positions along a cosine.
 */
using UnityEngine;

[System.Serializable]
public partial class move_platform : MonoBehaviour {
	public float speed;
	public GameObject targetA, targetB;
	public move_platform() { this.speed = 0.1f; }
	public void FixedUpdate () {		
		// At t=0 the ratio is 1 (targetA); speed 0.1 gives a 10-second round trip.
		var ratio = (Mathf.Cos(Time.time * this.speed * 2 * Mathf.PI) * 0.5f) + 0.5f;
		transform.position = targetA.transform.position * ratio + targetB.transform.position * (1 - ratio);
	}
	public void Main() {}
}
