/*
 * Makes a body hop upward while it rests on Ground-tagged colliders, at most once per frameRate
 * seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class podskok : MonoBehaviour
{
	public float next;

	public float frameRate;

	public podskok()
	{
		frameRate = 1f;
	}

	public virtual void Start()
	{
		next = Time.time;
	}

	public virtual void OnCollisionStay2D(Collision2D hit)
	{
		if (hit.gameObject.tag == "Ground" && !(next >= Time.time))
		{
			next = Time.time + frameRate;
			// This sets the velocity outright, discarding any horizontal motion.
			rigidbody2D.velocity = new Vector3(0f, 2f, 0f);
		}
	}
}
