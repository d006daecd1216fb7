using UnityEngine;

public class WebSite : MonoBehaviour
{

	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	/// <summary>
	/// The single string parameter lets a UI event supply the URL.
	/// </summary>
	public void siteac (string s)
	{
		Application.OpenURL (s);
	}
}
