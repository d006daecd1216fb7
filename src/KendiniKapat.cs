/*
 * Destroys its own GameObject after a fixed delay: 0.1 s from Start when isikeffect is set, 0.05 s
 * after kapat and 1 s after kapat2.
 */
using UnityEngine;
using System.Collections;

public class KendiniKapat : MonoBehaviour {

	public bool isikeffect;

	void Start()
	{
		if (isikeffect) {
			StartCoroutine (isikkapat ());
		}
	}

	void Update()
	{}

	public void kapat()
	{
		StartCoroutine (kapattim ());
	}
	public void kapat2()
	{
		StartCoroutine (seskapat ());
	}

	IEnumerator isikkapat()
	{
		yield return new WaitForSeconds (0.1f);
		Destroy (gameObject);
	}

	IEnumerator kapattim()
	{
		yield return new WaitForSeconds (0.05f);
		Destroy (gameObject);
	}
	IEnumerator seskapat()
	{
		yield return new WaitForSeconds (1f);
		Destroy (gameObject);
	}
}
