/*
 * kapat acts on flags: sahnegec loads scene sahneadi, sadecekapat hides kapatilacak, sadeceac
 * shows acilacak, oyunukapat quits, and with no flag set it hides kapatilacak and shows acilacak.
 */
using UnityEngine;

public class kapatac : MonoBehaviour 
{
public bool sadecekapat;
public bool oyunukapat;
public bool sahnegec;
public bool sadeceac;
public string sahneadi;
public GameObject kapatilacak;
public GameObject acilacak;

	// Use this for initialization
	void Start () {
	
	
	}
	
	// Update is called once per frame
	void Update () {
	
	
	}

	public void kapat()
	{
		if(sahnegec)
		{
		// The other checks still run after this call.
		Application.LoadLevel(sahneadi);
		}
	if(sadecekapat)
		{
			kapatilacak.active = false;
		}
		else
		{
		if(!sadecekapat && !sadeceac && !oyunukapat && !sahnegec)
		
		{
		kapatilacak.active = false;
		acilacak.active = true;
		}
		}

	
	if(oyunukapat)
	{
	Application.Quit();
	}
	
	if(sadeceac)
			{
			acilacak.active = true;
			}
	}



}
