using UnityEngine;
using UnityEngine.SceneManagement;

public class TriggerKontrol : MonoBehaviour
{

	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	/// <summary>
	/// Every collision goes to FuseModel's KarakterMotor. Without a FuseModel object this throws.
	/// </summary>
	void OnCollisionEnter2D (Collision2D other)
	{
		GameObject.Find ("FuseModel").GetComponent<KarakterMotor > ().carptim(other.gameObject);
	}
}
