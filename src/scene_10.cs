using UnityEngine;
using System.Collections;

public class scene_10 : MonoBehaviour
{
	
	// Use this for initialization
	void Start ()
	{
		StartCoroutine (main ());
	
	}
	
	/// <summary>
	/// Only waits; the scene does nothing else by itself.
	/// </summary>
	IEnumerator main ()
	{
		yield return new WaitForSeconds (0.1f);

		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

}
