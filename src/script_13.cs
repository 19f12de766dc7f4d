/*
 * Intro for one scene: drops "text" in, lifts it to y -10.34 after 4 s, then 10 s later slides
 * "next" up linearly in half a second; next() loads scene index 6.
 */
using UnityEngine;
using System.Collections;

public class script_13 : MonoBehaviour
{
	void  Start ()
	{
		StartCoroutine(main()); 
	}
	IEnumerator  main ()
	{
		iTween.MoveTo(GameObject.Find("text"),iTween.Hash("y",1.34f,"time",1.0f,"easetype",iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(4);

		iTween.MoveTo(GameObject.Find("text"),iTween.Hash("y",-10.34f,"time",1.0f,"easetype",iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(10);

		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("y",2f,"time",0.5f,"easetype",iTween.EaseType.linear));
	}
	
	private void  next ()
	{
		Application.LoadLevel(6);
	}
	
	void  Update ()
	{
		
	}
}
