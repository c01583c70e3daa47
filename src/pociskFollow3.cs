/*
 * Fires a projectile that faces the Player-tagged object once at start and then flies straight
 * along that facing without steering. Touching the Player while control.heroLive is above zero
 * takes one life, spawns two prefabs and removes the projectile at once. Otherwise it lives three
 * seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class pociskFollow3 : MonoBehaviour
{
	public float cameraSpring;

	public Transform target;

	public GameObject targetHero;

	public GameObject prefab;

	public GameObject prefab1;

	public pociskFollow3()
	{
		cameraSpring = 3f;
	}

	public virtual void Start()
	{
		UnityEngine.Object.Destroy(gameObject, 3f);
		targetHero = GameObject.FindWithTag("Player");
		if (targetHero != null)
		{
			target = targetHero.transform;
		}
		if (!(target == null))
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
	}

	public virtual void FixedUpdate()
	{
		// The target only gates movement, and its position is never read again for direction.
		if (!(target == null))
		{
			Vector3 val = target.position;
			val.z = transform.position.z;
			val.y = transform.position.y;
			val.x = transform.position.x;
			// Only x changes. With a 0.02 s step the offset is 1.2 units and the lerp factor is
			// 0.06, so the projectile moves 0.072 units per step, about 3.6 units per second.
			val.x += transform.localScale.x * Time.deltaTime * 60f;
			transform.position = Vector3.Lerp(transform.position, val, Time.deltaTime * cameraSpring);
		}
	}

	public virtual void OnTriggerEnter2D(Collider2D hit)
	{
		if (hit.gameObject.tag == "Player" && control.heroLive > 0)
		{
			UnityEngine.Object.Instantiate(prefab1, transform.position, Quaternion.identity);
			control.heroLive--;
			UnityEngine.Object.Instantiate(prefab, transform.position, Quaternion.identity);
			UnityEngine.Object.Destroy(gameObject);
		}
	}
}
