/*
 * When it wakes, it picks at random whether to replace itself with one of three prefabs at its own
 * position or to stay as it is.
 */
using System;
using UnityEngine;

[Serializable]
public class podmianaKomnat : MonoBehaviour
{
	public GameObject prefab;

	public GameObject prefab1;

	public GameObject prefab2;

	public int a;

	public podmianaKomnat()
	{
		a = 5;
	}

	public virtual void Start()
	{
	}

	public virtual void Awake()
	{
		a = 5;
		// The integer Range excludes its upper bound, so a is 0 to 4. Values 0 to 2 each trigger a
		// swap, a 3 in 5 chance, while 3 or 4 keep the object.
		a = UnityEngine.Random.Range(0, 5);
		Podmiana();
	}

	public virtual void Podmiana()
	{
		if (a >= 3)
		{
			return;
		}
		if (a == 0)
		{
			UnityEngine.Object.Instantiate(prefab, transform.position, Quaternion.identity);
			UnityEngine.Object.Destroy(gameObject);
		}
		if (a == 1)
		{
			UnityEngine.Object.Instantiate(prefab1, transform.position, Quaternion.identity);
			UnityEngine.Object.Destroy(gameObject);
		}
		if (a == 2)
		{
			UnityEngine.Object.Instantiate(prefab2, transform.position, Quaternion.identity);
			UnityEngine.Object.Destroy(gameObject);
		}
	}
}
