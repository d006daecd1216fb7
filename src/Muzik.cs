using UnityEngine;

public class Muzik : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// The first instance becomes the persistent music object; later scenes' copies are
		// removed.
		if (SilahBilgilerim.muzik == null) {
			SilahBilgilerim.muzik = GameObject.Find("Muzik").gameObject;
			DontDestroyOnLoad (GameObject.Find ("Muzik"));
		} else  {
			// Renamed first so that Find returns the new scene's copy rather than the kept one.
			SilahBilgilerim.muzik.gameObject.name = "Muzikilk";
			Destroy(GameObject.Find ("Muzik").gameObject);
			SilahBilgilerim.muzik.gameObject.name = "Muzik";
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
