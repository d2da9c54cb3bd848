/*
 * Hides its game object by deactivating it delay seconds after Start runs.
 */
using UnityEngine;
using System.Collections;

public class FxDisableAfterDelay : MonoBehaviour
{
	public float delay;

	void Start ()
	{
		StartCoroutine(WaitForRandTime());
	}

	private IEnumerator WaitForRandTime()
	{
		yield return new WaitForSeconds (delay);
		gameObject.SetActive (false);
	}
}
