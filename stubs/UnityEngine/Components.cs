// Stand-in for the Unity engine's built-in components (Renderer, AudioSource, Animation, Camera,
// Rigidbody, Collider, ...) and assets (AudioClip, Texture, Font): only the members the scripts call.
// They keep what the scripts set so that the host can show it; nothing is drawn, played or simulated.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object { }

	public class Texture2D : Texture { }

	public class Font : Object { }

	public class AudioClip : Object { }

	public class Material : Object
	{
		public Vector2 mainTextureOffset;
		public readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();

		public void SetTexture(string propertyName, Texture texture) { textures[propertyName] = texture; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();

		internal override Component CloneFor(GameObject owner)
		{
			Renderer r = (Renderer)base.CloneFor(owner);
			r.material = new Material { mainTextureOffset = material.mainTextureOffset };
			return r;
		}
	}

	public class AudioSource : Behaviour
	{
		/// <summary>The clips played, kept for the host to show.</summary>
		public List<AudioClip> played = new List<AudioClip>();

		public void PlayOneShot(AudioClip clip) { played.Add(clip); }

		internal override Component CloneFor(GameObject owner)
		{
			AudioSource a = (AudioSource)base.CloneFor(owner);
			a.played = new List<AudioClip>();
			return a;
		}
	}

	public class Animation : Behaviour
	{
		/// <summary>The clip playing; Play() with no name plays the default clip.</summary>
		public string playing;

		public bool Play() { playing = "default"; return true; }
		public bool Play(string name) { playing = name; return true; }
		public void CrossFade(string name) { playing = name; }
		public bool IsPlaying(string name) { return playing == name; }
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5;
	}

	public class Projector : Behaviour { }

	public class Light : Behaviour { }

	public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

	public enum Space { World, Self }

	public class Rigidbody : Component
	{
		public float mass = 1;
		public Vector3 velocity;
		public bool useGravity = true;
		public bool isKinematic;

		/// <summary>Changes the velocity as the force would over one step; nothing integrates it.</summary>
		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
		{
			switch (mode)
			{
				case ForceMode.Force: velocity = velocity + force * Time.deltaTime / mass; break;
				case ForceMode.Acceleration: velocity = velocity + force * Time.deltaTime; break;
				case ForceMode.Impulse: velocity = velocity + force / mass; break;
				default: velocity = velocity + force; break;
			}
		}

		public void AddRelativeForce(Vector3 force, ForceMode mode = ForceMode.Force)
		{
			AddForce(transform.TransformDirection(force), mode);
		}

		/// <summary>Pushes away from the centre (pulls toward it for a negative force), fading to nothing at the radius.</summary>
		public void AddExplosionForce(float force, Vector3 centre, float radius)
		{
			Vector3 away = transform.position - centre;
			float distance = away.magnitude;
			if (distance >= radius) return;
			AddForce(Vector3.Normalize(away) * force * (1 - distance / radius));
		}
	}

	public class ConstantForce : Behaviour
	{
		public Vector3 relativeForce;
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
	}

	public class Collision
	{
		public GameObject gameObject;
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
	}

	public class CharacterController : Collider
	{
		public Vector3 velocity;

		/// <summary>On the ground when a collider lies within a tenth of a unit under the controller's box.</summary>
		public bool isGrounded
		{
			get { return Physics.Raycast(transform.position, -Vector3.up, transform.localScale.y / 2 + 0.1f); }
		}

		public void Move(Vector3 motion)
		{
			transform.position = transform.position + motion;
			velocity = Time.deltaTime > 0 ? motion / Time.deltaTime : Vector3.zero;
		}
	}

	public class ParticleSystem : Component
	{
		public float duration = 1;
		internal float born = Time.time;

		/// <summary>Alive until its duration has passed since it was made.</summary>
		public bool IsAlive() { return Time.time - born < duration; }

		internal override Component CloneFor(GameObject owner)
		{
			ParticleSystem p = (ParticleSystem)base.CloneFor(owner);
			p.born = Time.time;
			return p;
		}
	}
}
