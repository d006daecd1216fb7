/*
 * Drives one zombie that chases and attacks the object named "FuseModel", takes hits, dies and may
 * drop a box. Each frame, Update measures the distance to that object, picks the walk or attack
 * animation, starts or cancels the saldir coroutine, and turns the zombie to face it. Damage
 * freezes the zombie and blocks its attacks until cozul lifts the freeze. When health reaches
 * zero, Damage counts a head, updates the on-screen counter and runs one of two death sequences.
 * The flags saldiriyor, saldirizin and oldu are shared between Update and the coroutines.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using System;
using CodeStage.AntiCheat.ObscuredTypes;
public class ZombiAI : MonoBehaviour
{
	/// <summary>
	/// Once it drops below 100, Update's walking branch stays active at any distance while the
	/// player is alive.
	/// </summary>
	public ObscuredInt can =100;
	public GameObject karakter;
	public GameObject kutu;
	private float dist;
	Animator anim;
	/// <summary>
	/// Tracks which way the zombie faces, so it turns 180 degrees only when the side changes.
	/// </summary>
	private bool sag=true;
	private bool saldiriyor;
		private	bool oldu;
	/// <summary>
	/// Decides whether a finished saldir actually deals damage. Damage clears it, and cozul sets it
	/// again after its delays.
	/// </summary>
	private bool saldirizin =true;

	Quaternion rot;
	Coroutine saldiri;
	Coroutine cozulme;
	public bool cozulkontrol;
		public bool verdim;
	void Start ()
	{
		karakter = GameObject.Find ("FuseModel");

		anim = GetComponent<Animator> ();
		
	}
	
	void Update ()
	{
		dist = Vector3.Distance (karakter.transform.position, transform.position);
		
		if (dist < 1.3f && karakter.GetComponent<KarakterMotor > ().can > 0 && karakter.GetComponent<KarakterMotor > ().koruma == false && oldu == false) {
			// This runs every frame while in range. An attack starts only when none is pending, and
			// it is kept so that moving away can stop it.
			if (saldiriyor == false) {
				saldiri = StartCoroutine (saldir ());
			}
			anim.SetBool ("saldir", true);
		}
		else if ((dist < 200 && karakter.GetComponent<KarakterMotor > ().can > 0 && karakter.GetComponent<KarakterMotor > ().koruma == false && oldu == false)||(can != 100 && karakter.GetComponent<KarakterMotor > ().can>0)) {
			anim.SetBool ("yuruyor", true);
			anim.SetBool ("saldir", false);
		} else {
			anim.SetBool ("yuruyor", false);
			anim.SetBool ("saldir", false);
		}
		// An attack starts under 1.3 units but is cancelled only beyond 1.6, so between the two a
		// pending attack runs on.
		if (saldiriyor == true && dist > 1.6f && can > 0 && oldu == false) {
			if (saldiri != null) {
				StopCoroutine (saldiri);
			}
			anim.SetBool ("saldir", false);
			saldiriyor = false;
		}
		if (karakter.transform.position.x > transform.position.x) {
						if (sag == false) {
								transform.Rotate (0, 180, 0);
						}
						sag = true;
				} else {
						if (sag == true) {
								transform.Rotate (0, -180, 0);
						}
						sag = false;
				}
	
	}
	public void SesCal ()
	{
			GetComponent<AudioSource> ().Play ();
	}
	/// <summary>
	/// A second start while one is pending does nothing. After 1.4 seconds, the player is hurt only
	/// if the zombie was not hit or killed in the meantime.
	/// </summary>
	IEnumerator saldir ()
	{
		if (saldiriyor == false && oldu == false) {
			saldiriyor = true;
			yield return new WaitForSeconds (1.4f);
			if (saldirizin == true && oldu==false) {
				karakter.GetComponent<KarakterMotor > ().Damage ();
			}
			saldiriyor = false; 
		}
	}
	/// <summary>
	/// If alive, the zombie unfreezes after 0.8 seconds and can deal damage again from 1.6 seconds.
	/// If dead, the first wait is 5 seconds. Damage stops any earlier cozul, so the timing restarts
	/// from the latest hit.
	/// </summary>
	IEnumerator cozul ()
	{
		if (cozulkontrol == true) {
			if (oldu == false) {
				yield return new WaitForSeconds (0.8f);
			}
			if (oldu == true) {
				yield return new WaitForSeconds (5);
			}
			anim.SetBool ("don", false);
			saldiriyor = false;
			StopCoroutine (saldir());
			yield return new WaitForSeconds (0.8f);
			saldirizin = true;
		}
	}
	public void Damage (ObscuredInt s)
	{  
		// While set, Update starts no saldir. cozul clears it.
		saldiriyor = true;
		saldirizin = false;
		StopCoroutine (saldir ());
		if (cozulme != null) {
			StopCoroutine (cozulme);
		}
		if (anim != null) {
			anim.SetBool ("don", true);
		}
		cozulkontrol = true;
		cozulme = StartCoroutine (cozul ());
		can -= s;
			if (can <= 0) {
				oldu = true;
			// Hits can still arrive until the object is destroyed. verdim keeps the head count and
			// the box roll to once per zombie.
			if (verdim == false) {
						karakter.GetComponent<KarakterMotor> ().zombiehead++;
						KutuDusur ();
						verdim = true;
				}
				GameObject.Find ("Canvas").transform.FindChild ("Oyun").FindChild ("ZombieHead").FindChild ("Text").GetComponent<Text > ().text = "" + karakter.GetComponent<KarakterMotor > ().zombiehead;
			if (karakter.GetComponent<KarakterMotor > ().dm == false) {
				StartCoroutine (OlumAnim ());
			}
			if (karakter.GetComponent<KarakterMotor > ().dm == true) {
				StartCoroutine (DMOlumAnim ());
			}
			}



	}
	public void KutuDusur ()
	{
		// The integer Range excludes 2, so d is 0 or 1, giving a 50% chance of a box at a fixed
		// height below the zombie.
		int d =UnityEngine. Random.Range (0, 2);
		Debug.Log(""+d);
		if (d == 1) {
						GameObject yenikutu = Instantiate (kutu, new Vector3 (transform.position.x, -4.65f, transform.position.z), kutu.transform.rotation)as GameObject;
						yenikutu.name = "kutu";
				}
	}

	/// <summary>
	/// About 2 seconds in total: the light animation, then a downward push and hiding the child,
	/// then destruction. DMOlumAnim does the same in about 1 second with a stronger push.
	/// </summary>
	IEnumerator OlumAnim ()
	{
		
		saldirizin = false;
		StopCoroutine (saldir ());
		yield return new WaitForSeconds (0.5f);
		transform.FindChild ("Point light").gameObject.GetComponent<Animator> ().SetBool ("ol", true);
		yield return new WaitForSeconds (1);
		GetComponent<Rigidbody2D > ().velocity = new Vector2 (0, -50);
		transform.FindChild ("GameObject").gameObject.active = false;
		yield return new WaitForSeconds (0.5f);
		Destroy (gameObject);
	}
	IEnumerator DMOlumAnim ()
	{
		saldirizin = false;
		transform.FindChild ("Point light").gameObject.GetComponent<Animator> ().SetBool ("ol", true);
		yield return new WaitForSeconds (0.5f);
		GetComponent<Rigidbody2D > ().velocity = new Vector2 (0, -150);
		transform.FindChild ("GameObject").gameObject.active = false;
		yield return new WaitForSeconds (0.5f);
		Destroy (gameObject);
		yield return new WaitForSeconds (0.001f);

	}
}
