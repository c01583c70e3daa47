using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class present1 : MonoBehaviour
{
	public GameObject prefab;

	private bool podmieniony;

	/// <summary>
	/// Starts a coroutine every physics step; the first to finish destroys the object, ending the
	/// rest.
	/// </summary>
	public virtual void FixedUpdate()
	{
		StartCoroutine(RespPresent());
	}

	public virtual IEnumerator RespPresent()
	{
		// Half a second delay before swapping in prefab.
		yield return new WaitForSeconds(0.5f);
		// Unity destroys at the end of the frame: a coroutine that finishes in the same frame as the first swaps nothing.
		if (podmieniony) yield break;
		podmieniony = true;
		UnityEngine.Object.Instantiate(prefab, transform.position, Quaternion.identity);
		UnityEngine.Object.Destroy(gameObject);
	}
}
