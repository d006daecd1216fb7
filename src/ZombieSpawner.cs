/*
 * Spawns a random zombie prefab at the spawner on Start, then, whenever the tracked instance is
 * gone, runs a coroutine that waits and spawns another at a random x from -54 up to 241. The wait
 * shrinks from 8 to 2 seconds as the FuseModel's zombie-head count grows, and kontrol stops Update
 * from starting a second coroutine meanwhile.
 */
using UnityEngine;
using System.Collections;

public class ZombieSpawner : MonoBehaviour
{
	public GameObject spawnim;
	public GameObject[] spawnlarim;
	bool kontrol;
	// Use this for initialization
	void Start ()
	{
	spawnim = (GameObject)Instantiate(spawnlarim[Random.Range(0,spawnlarim.Length)],transform.position,Quaternion.Euler(0,90,0));		
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(spawnim == null && !kontrol)
		{
		kontrol=true;
		StartCoroutine(dog());
		}
	}
IEnumerator dog()
		{
		
		if(GameObject.Find("FuseModel").GetComponent<KarakterMotor>().dm)
		{
		yield return new WaitForSeconds(1);
		}
		
		else if(GameObject.Find("FuseModel").GetComponent<KarakterMotor>().zombiehead>0 &&GameObject.Find("FuseModel").GetComponent<KarakterMotor>().zombiehead <25)
		{
			yield return new WaitForSeconds(8);
		}
		else if(GameObject.Find("FuseModel").GetComponent<KarakterMotor>().zombiehead>=25 && GameObject.Find("FuseModel").GetComponent<KarakterMotor>().zombiehead<50)
		{
		yield return new WaitForSeconds(6);
		}
		else if(GameObject.Find("FuseModel").GetComponent<KarakterMotor>().zombiehead>=50 && GameObject.Find("FuseModel").GetComponent<KarakterMotor>().zombiehead<100)
		{
		yield return new WaitForSeconds(4);
		}
		else
		{
		// Counts of 0 and of 100 or more both land here.
		yield return new WaitForSeconds(2);
		}
		
		
		spawnim = (GameObject)Instantiate(spawnlarim[Random.Range(0,spawnlarim.Length)],new Vector3(Random.Range(-54,242),transform.position.y,transform.position.z),Quaternion.Euler(0,90,0));		
		kontrol=false;
		
		if(GameObject.Find("FuseModel").GetComponent<KarakterMotor>().dm)
		{
		// Clearing the reference lets Update start another cycle next frame, so spawning repeats
		// about every second while dm holds.
		spawnim=null;
		}
	}		
}
