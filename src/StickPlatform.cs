using UnityEngine;

public class StickPlatform : MonoBehaviour
{
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	void OnTriggerEnter (Collider otherObject)
	{
		// Parenting the rider to the platform makes it move along with it; leaving detaches it to
		// the scene root.
		otherObject.transform.parent = gameObject.transform;
	}
	void OnTriggerExit (Collider otherObject)
	{
		otherObject.transform.parent = null;
	}
}
