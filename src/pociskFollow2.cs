/*
 * Moves a projectile toward a target every physics step, mirrors it to face that target, and
 * spawns two prefabs when it touches an Enemy-tagged collider. When targetHero is set, the target
 * is taken from it each step; otherwise the assigned target is used. The object removes itself
 * after five seconds either way.
 */
using System;
using UnityEngine;

[Serializable]
public class pociskFollow2 : MonoBehaviour
{
	public float cameraSpring;

	public Transform target;

	public GameObject targetHero;

	public GameObject prefab;

	public GameObject prefab1;

	public pociskFollow2()
	{
		cameraSpring = 3f;
	}

	public virtual void Start()
	{
		UnityEngine.Object.Destroy(gameObject, 5f);
		if (targetHero != null)
		{
			target = targetHero.transform;
		}
		if (!(target == null))
		{
			// When both x positions are equal, neither branch runs and the scale keeps its current
			// sign.
			if (target.position.x > transform.position.x)
			{
				Vector3 scale = transform.localScale;
				scale.x = 1f;
				transform.localScale = scale;
			}
			if (target.position.x < transform.position.x)
			{
				Vector3 scale = transform.localScale;
				scale.x = -1f;
				transform.localScale = scale;
			}
		}
	}

	public virtual void FixedUpdate()
	{
		if (targetHero != null)
		{
			target = targetHero.transform;
		}
		if (target != null)
		{
			if (target.position.x > transform.position.x)
			{
				Vector3 scale = transform.localScale;
				scale.x = 1f;
				transform.localScale = scale;
			}
			if (target.position.x < transform.position.x)
			{
				Vector3 scale = transform.localScale;
				scale.x = -1f;
				transform.localScale = scale;
			}
		}
		if (!(target == null))
		{
			Vector3 position = target.position;
			position.z = transform.position.z;
			// Inside FixedUpdate, Time.deltaTime is the fixed step. With a 0.02 step and
			// cameraSpring 3, the projectile covers 6% of the remaining gap per step, so it slows
			// as it closes in.
			transform.position = Vector3.Lerp(transform.position, position, Time.deltaTime * cameraSpring);
		}
	}

	public virtual void OnTriggerEnter2D(Collider2D hit)
	{
		if (hit.gameObject.tag == "Enemy")
		{
			UnityEngine.Object.Instantiate(prefab1, transform.position, Quaternion.identity);
			UnityEngine.Object.Instantiate(prefab, transform.position, Quaternion.identity);
			// Destruction is delayed 0.3 s, so until then the object keeps moving and further
			// Enemy contacts spawn both prefabs again.
			UnityEngine.Object.Destroy(gameObject, 0.3f);
		}
	}
}
