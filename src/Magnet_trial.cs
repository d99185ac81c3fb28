/*
 * Moves a magnet object along with the target transform and, while it is active, pulls rigidbodies
 * on the chosen layers toward it. The static IsCurrent values of Win and MagnoTuteWin pick one of
 * three branches. Each level branch snaps the magnet to fixed heights within set x ranges, toggles
 * IsActive on Space, and clears IsActive and inRange inside dead zones. The static flags are
 * shared with other scripts, and Start resets them.
 */
using UnityEngine;

public class Magnet_trial : MonoBehaviour
{
	public static bool IsActive;
	public static bool Connected;
	public static bool inRange;
	public LayerMask m_MagneticLayers;
	public Vector3 m_Position;
	public float m_Radius;
	public float m_Force;
	public AudioClip MagnetActive;
 	public float speed = 10.0f;

		
    public Transform target;
                                                                     
    void Start ()
	{
		
		IsActive = false;
		Connected = false;
		inRange = false;
	}

	void Update ()
	{
		if(Win.IsCurrent == 3)
		{ //// LEVEL 1 MAGNET

			// The x is copied from the target next, while y stays where it was unless one of the
			// room ranges below overrides it.
			transform.position = new Vector3 (transform.position.x, transform.position.y, -8.0f);

		///Magnet Follow 1
			transform.position = new Vector3 ( target.position.x, transform.position.y, transform.position.z);
			// bounds
			if(target.transform.position.x >= -2.2f && target.transform.position.x <= 2.9f) //first room
			{
				transform.position = new Vector3 ( target.position.x, 22.4f , -8.0f);

			}
			else if(target.transform.position.x >= 2.91f && target.transform.position.x <= 22.5f && target.transform.position.y <10.5f) //second room
			{
				transform.position = new Vector3 ( target.position.x, 14.6f, -8.0f);
			}

			//Magnet Active 
			if (Input.GetKeyDown(KeyCode.Space))
			{ // switch active state of magnet
				if (IsActive == false)
				{
					IsActive = true;
				} 
				else
				{
					IsActive = false;
				}				
			}

		/// start magntet bounds 
			//right side switch
			if(target.transform.position.x >= 22.6f && target.transform.position.x <= 41.5f) 
			{
				// These dead zones are checked after the Space toggle, so inside them the magnet
				// stays off even on a frame when Space is pressed. For example, a target x of 30
				// turns it off.
				inRange = false;
				IsActive = false;
			}

			//left side second floor off
			else if(target.transform.position.x >= -41.0f && target.transform.position.x <= -1.8f)
			{
				inRange = false;
				IsActive = false;
			}	

			//left side swtich floor
			else if(target.transform.position.x >= -1.81f && target.transform.position.x <= 3.0f && target.transform.position.y < -10.7f)
			{
				inRange = false;
				IsActive = false;
			}
			else
			{
				// Outside every dead zone, IsActive keeps whatever the toggle left.
				inRange = true;
			}
		/// end magnet bounds 
		}
	
		
		else if(MagnoTuteWin.IsCurrent == 3)
		{ //// LEVEL 2 MAGNET

			transform.position = new Vector3 (target.position.x, transform.position.y, -8.0f);
		///Magnet Follow 1
			if(target.transform.position.x >= 49.0f && target.transform.position.x <= 64.0f && target.transform.position.y < 14.5f)
			{
				transform.position = new Vector3 (target.position.x, 17.5f , -8.0f);
			}

			else if(target.transform.position.x >= 64.1f && target.transform.position.x <= 76.5f && target.transform.position.y >7.1f)
			{
				transform.position = new Vector3 (target.position.x, 33.0f , -8.0f);
			}
			//Magnet Active 
			if (Input.GetKeyDown(KeyCode.Space))
			{ // switch active state of magnet
				if (IsActive == false)
				{
					IsActive = true;
				} 
				else
				{
					IsActive = false;
				}				
			}
			
		//Magnet bounds 
			if(target.transform.position.x >= 42.5f && target.transform.position.x <= 52.0f && target.transform.position.y >15.7f)
			{
				inRange = false;
				IsActive = false;
			}
			else if(target.transform.position.x >= 61.0f && target.transform.position.x <= 76.7f && target.transform.position.y <6.0f)
			{
				inRange = false;
				IsActive = false;
			}
			else if(target.transform.position.x >= 11.4f && target.transform.position.x <= 27.1f && target.transform.position.y <18.8f)
			{
				inRange = false;
				IsActive = false;
			}	
			else if(target.transform.position.x >= 38.2f && target.transform.position.x <= 52.5f && target.transform.position.y <5.0f)
			{
				inRange = false;
				IsActive = false;
			}		
			else
			{
				inRange = true;
			}
		}	
			
		///LEVEL 3 SHRINK
			else
			{
				// If neither controller is at 3, only z changes, to 8. The pull below still runs
				// if IsActive was left true.
				transform.position = new Vector3 (transform.position.x, transform.position.y, 8.0f);
			}


			if(IsActive == true) // Active after all checks
			{
				// The query is centred at the offset position, and a negated m_Force passed to
				// AddExplosionForce pulls bodies toward that centre instead of pushing them away.
				Collider[] cols = Physics.OverlapSphere (transform.position + m_Position, m_Radius, m_MagneticLayers);
				foreach (Collider col in cols) {
					Rigidbody rb = (Rigidbody)col.gameObject.GetComponent (typeof(Rigidbody));
					// Colliders without a Rigidbody cannot take force and are skipped.
					if (rb == null) {
						continue;
					}
					rb.AddExplosionForce (m_Force * -1, transform.position + m_Position, m_Radius);
				}
			}
		
	
	}
	
	/// <summary>
	/// When selected in the editor, this draws the sphere used by the force query.
	/// </summary>
	void OnDrawGizmosSelected ()
	{
		Gizmos.color = Color.red;
		if(Win.IsCurrent == 3 && IsActive == true)
		{
			Gizmos.DrawWireSphere (transform.position + m_Position, m_Radius);
		}
		else
		{
			Gizmos.DrawWireSphere (transform.position + m_Position, m_Radius);	
		}
	
	}
	
	
}
