using System;
using Boo.Lang.Runtime;
using UnityEngine;

#pragma warning disable 109


[Serializable]
public class Minotro : MonoBehaviour
{
	public float scrollSpeed;

    public Minotro() => this.scrollSpeed = 0.5f;

	public virtual void Update()
	{
		// Offset grows with total time since start, so the texture scrolls horizontally at
		// scrollSpeed units per second.
		float num = Time.time * this.scrollSpeed;
		((Component)this).renderer.material.mainTextureOffset = new Vector2(num, (float)0);
	}
}
