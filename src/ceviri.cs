/*
 * Picks Turkish or English for the attached Text at start: only an Android device with a Turkish
 * system language stores dil 0 in PlayerPrefs, anything else stores 1, and that value selects the
 * string.
 */
using UnityEngine;
using UnityEngine.UI;
public class ceviri : MonoBehaviour {

public Text degisecektext;
public string turkce;
public string ingilizce;
public bool splitvar;
	// Use this for initialization
	void Start () 
{
	
	if(Application.platform == RuntimePlatform.Android)
	{
		if(Application.systemLanguage.ToString() == "English")
		{
		PlayerPrefs.SetInt("dil",1);
		}
		else if (Application.systemLanguage.ToString() == "Turkish")
		{
		PlayerPrefs.SetInt("dil",0);
		}
		else
		{
		PlayerPrefs.SetInt("dil",1);
		}
	}
	else{PlayerPrefs.SetInt("dil",1);}	
	
	
	
	degisecektext = GetComponent<Text>();
	
	if(PlayerPrefs.GetInt("dil")==0)
	{
		if(splitvar)
		{
		// The string needs at least one '?', and the first two pieces become two lines, so 'A?B?C'
		// shows A and B.
		degisecektext.text = turkce.Split('?')[0] +"\n" +turkce.Split('?')[1];
		}
		else
		{
		degisecektext.text = turkce;
		}
	
	}
	else if(PlayerPrefs.GetInt("dil")!=0)
	{
		if(splitvar)
		{
		degisecektext.text = ingilizce.Split('?')[0] +"\n" + ingilizce.Split('?')[1];
		}
		else
		{
		degisecektext.text = ingilizce;
		}
	
	}
	
}
	
	// Update is called once per frame
	void Update () {
		
	}
}
