/*
 * Destroys its own game object once its particle system stops being alive.
 */
using UnityEngine;

public class AutoDestructParticleSystem : MonoBehaviour
{
	void LateUpdate()
	{
		if (!particleSystem.IsAlive())
		{
			Destroy(gameObject);
		}
	}
}
