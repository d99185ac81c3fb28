/*
 * Scrolls this object's material texture sideways each frame; the offset is elapsed seconds times
 * scrollSpeed.
 */
using System;
using UnityEngine;

[Serializable]
public class Minotro : MonoBehaviour
{
	public float scrollSpeed;

    public Minotro() => this.scrollSpeed = 0.5f;

	public virtual void Update()
	{
		renderer.material.mainTextureOffset = new Vector2(Time.time * this.scrollSpeed, 0);
	}
}
