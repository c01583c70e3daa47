using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class present : MonoBehaviour
{
	public GameObject prefab;

	private bool podmieniony;

	/// <summary>
	/// Starts a new coroutine every physics step; the first to finish destroys the object, ending
	/// the rest.
	/// </summary>
	public virtual void FixedUpdate()
	{
		StartCoroutine(RespPresent());
	}

	public virtual IEnumerator RespPresent()
	{
		// After 15 seconds the gift is replaced by prefab at the same position.
		yield return new WaitForSeconds(15f);
		// Unity destroys at the end of the frame: a coroutine that finishes in the same frame as the first swaps nothing.
		if (podmieniony) yield break;
		podmieniony = true;
		UnityEngine.Object.Instantiate(prefab, transform.position, Quaternion.identity);
		UnityEngine.Object.Destroy(gameObject);
	}
}
