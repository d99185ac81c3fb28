/*
 * Each frame, moves the object along its local right and up axes from horizontal and vertical
 * input.
 */
using UnityEngine;

[System.Serializable]
public partial class Move : MonoBehaviour {
	public float speed;
	public Move() { this.speed = 10.0f; }
	public void Update () {
		var hax = Input.GetAxis("Horizontal");
		var hay = Input.GetAxis("Vertical");
		
		// Scaling by deltaTime makes speed units per second.
		if(hax!=0)transform.Translate(transform.right * hax * Time.deltaTime * speed, Space.World);
		if(hay!=0)transform.Translate(transform.up * hay * Time.deltaTime * speed, Space.World);
	}
	public void Main() {}
}
