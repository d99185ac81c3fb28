using UnityEngine;

/// <summary>
/// Pressure plate that turns the portal green while a box or any robot stands on it. State is
/// static, so every plate in the scene shares one IsOn and BoxOn.
/// </summary>
public class Pressure_button : MonoBehaviour
{
	public static bool IsOn; 
	public static bool BoxOn; 
	private int robotsOn; //robots standing on the plate
	public AudioClip buttonSound;
	
	public GameObject portal_emitter_red;
	public GameObject portal_emitter_green;
	public GameObject portal_light_green;
	public GameObject portal_light_red;
	public Transform target;
	public Transform light_target;
	public Projector green_projector;
	public Projector red_projector;
	
	// Use this for initialization
	void Start ()
	{
		// Start spawns the red portal set, so the portal shows red before anything presses the
		// plate.
		Instantiate (portal_emitter_red, target.transform.position, target.transform.rotation);
		Instantiate (portal_light_red, target.transform.position, target.transform.rotation);
		Instantiate (red_projector, light_target.transform.position, light_target.transform.rotation);
		animation.Play("up");
		BoxOn = false;
		IsOn = false;
		robotsOn = 0;
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	void OnTriggerEnter (Collider otherObject)
	{
		if (otherObject.tag=="Player1"||otherObject.tag=="Player2"||otherObject.tag=="Player3"||otherObject.tag=="Player4")
		{
			robotsOn++;
		}
		// While the plate is already on, a second robot or a box does not replay the sound or
		// spawn another green set; a box still marks that it holds the plate.
		if (IsOn) 
		{
			if (otherObject.tag=="Box")
			{
				BoxOn = true;
			}
		}
		else
		{
			if (otherObject.tag=="Box")
			{
				IsOn = true;
				BoxOn = true;
				Win.IsActive = true;
				animation.Play("down");
				audio.PlayOneShot(buttonSound);
				changePortalGreen();
			}
			// A robot only presses the plate when no box holds it; with a box on, the plate is
			// already on and the branch above has handled it.
			if (otherObject.tag=="Player1"||otherObject.tag=="Player2"||otherObject.tag=="Player3"||otherObject.tag=="Player4")
			{
				if (!BoxOn)
				{
					IsOn = true;
					Win.IsActive = true;
					animation.Play("down");
					audio.PlayOneShot(buttonSound);
					changePortalGreen();
				}
			}
		}
	}
	/// <summary>
	/// The plate resets when the box or a robot leaves and nothing else is left on it.
	/// </summary>
	void OnTriggerExit (Collider otherObject)
	{
		if (otherObject.tag=="Player1"||otherObject.tag=="Player2"||otherObject.tag=="Player3"||otherObject.tag=="Player4")
		{
			robotsOn--;
		}
		if (otherObject.tag=="Box")
		{
			BoxOn = false;
		}
		if (otherObject.tag=="Box" && robotsOn == 0)
		{
			IsOn = false;
			Win.IsActive = false;
			animation.Play("up");
			audio.PlayOneShot(buttonSound);
			changePortalRed();
		}
		if (otherObject.tag=="Player1"||otherObject.tag=="Player2"||otherObject.tag=="Player3"||otherObject.tag=="Player4")
		{
			// A robot leaving does nothing while the box or another robot holds the plate down.
			if (!BoxOn && robotsOn == 0)
			{
				IsOn = false;
				Win.IsActive = false;
				animation.Play("up");
				audio.PlayOneShot(buttonSound);
				changePortalRed();
			}
		}
	}

	/// <summary>
	/// Spawns the red set first, then destroys everything tagged "green"; the spawned prefabs must
	/// carry the "red" and "green" tags for the swap to clear the old set.
	/// </summary>
	void changePortalRed()
	{
		Instantiate (portal_emitter_red, target.transform.position, target.transform.rotation);
		Instantiate (portal_light_red, target.transform.position, target.transform.rotation);
		Instantiate (red_projector, light_target.transform.position, light_target.transform.rotation);
		GameObject[] portalEmitter = GameObject.FindGameObjectsWithTag ("green");
		foreach (GameObject destroy in portalEmitter)
		{
			Destroy(destroy);
		}
	}
	void changePortalGreen()
	{
		Instantiate (portal_emitter_green, target.transform.position, target.transform.rotation);
		Instantiate (portal_light_green, target.transform.position, target.transform.rotation);
		Instantiate (green_projector, light_target.transform.position, light_target.transform.rotation);
		GameObject[] portalEmitter = GameObject.FindGameObjectsWithTag ("red");
		foreach (GameObject destroy in portalEmitter)
		{
			Destroy(destroy);
		}
	}
}
