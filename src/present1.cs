using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class present1 : MonoBehaviour
{
	public GameObject prefab;

	/// <summary>
	/// Starts a coroutine every physics step; the first to finish destroys the object, ending the
	/// rest.
	/// </summary>
	public virtual void FixedUpdate()
	{
		((MonoBehaviour)this).StartCoroutine(RespPresent());
	}

	public virtual IEnumerator RespPresent()
	{
		// Half a second delay before swapping in prefab.
		yield return (object)new WaitForSeconds(0.5f);
		UnityEngine.Object.Instantiate(prefab, ((Component)this).transform.position, Quaternion.identity);
		UnityEngine.Object.Destroy(((Component)this).gameObject);
	}
}
