/*
 * Runs a timed intro and a tap-to-change toy for four colored buttons. The main coroutine drops
 * the "text" object in, lifts it away after four seconds, and eight seconds later bounces the
 * "next" object into view; next() loads scene 11 by build index. Each color has a method that
 * starts its coroutine, and that coroutine bumps the color's own counter, swaps in a random sprite
 * and adds one of three effect components chosen by the count. The four counters are independent
 * of each other.
 */
using UnityEngine;
using System;
using System.Collections;

public class script_12 : MonoBehaviour
{
	/// <summary>
	/// Shared by all four colors and must hold at least one sprite: Random.Range(0, Length)
	/// excludes the upper bound, so 5 sprites give indices 0 to 4, and an empty array yields index
	/// 0, which is out of range.
	/// </summary>
	public Sprite[] sprites;
	
	/// <summary>
	/// Per-color tap counters; each wraps to 0 after its third step, so taps cycle through 1, 2, 3.
	/// </summary>
	private int blue_count,yellow_count,green_count,jamn_count;
	
	void  Start ()
	{
		StartCoroutine(main()); 
	}
	IEnumerator  main ()
	{
		// Each move sets only y; the 4 s wait leaves the text resting about 3 s after its 1 s
		// bounce.
		iTween.MoveTo(GameObject.Find("text"),iTween.Hash("y",-0.03f,"time",1.0f,"easetype",iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(4);

		iTween.MoveTo(GameObject.Find("text"),iTween.Hash("y",-9.03f,"time",1.0f,"easetype",iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(8);

		// Reached 12 s after start (4 s plus 8 s of waits).
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("y",2.3f,"time",1.0f,"easetype",iTween.EaseType.easeOutBounce));
	}
	
	private void  blue ()
	{
		StartCoroutine(blue_());
	}
	IEnumerator  blue_ ()
	{
		// The button is disabled at the tap, so a second tap in the 0.1 second wait is not counted.
		blue_count ++ ;
		GameObject.Find("blue").GetComponent <tk2dButton>().enabled = false;
		yield return new WaitForSeconds(0.1f);

		// Blue runs Liquid, Heat, Jelly for counts 1, 2, 3; yellow, green and jamn each order the
		// same three effects their own way.
		if(blue_count==3)
		{
			blue_count=0;
			GameObject.Find("blue").GetComponent <SpriteRenderer>().sprite = sprites[UnityEngine.Random.Range(0,sprites.Length)];			
			GameObject.Find("blue").AddComponent<_2dxFX_Jelly>();
		}
		else if(blue_count==1)
		{
							
			GameObject.Find("blue").GetComponent <SpriteRenderer>().sprite = sprites[UnityEngine.Random.Range(0,sprites.Length)];			
			GameObject.Find("blue").AddComponent<_2dxFX_Liquid>();
		}
		else if(blue_count==2)
		{
			GameObject.Find("blue").GetComponent <SpriteRenderer>().sprite = sprites[UnityEngine.Random.Range(0,sprites.Length)];			
			GameObject.Find("blue").AddComponent<_2dxFX_Heat>();
			
		}
		
		// Counting the 0.1 s wait, each tap locks the button for about 3.1 s.
		yield return new WaitForSeconds(3);
		GameObject.Find("blue").GetComponent <tk2dButton>().enabled = true;
	}
	
	
	private void  yellow ()
	{
		StartCoroutine(yellow_());
	}
	IEnumerator  yellow_ ()
	{
		yellow_count ++ ;
		GameObject.Find("yellow").GetComponent <tk2dButton>().enabled = false;
		yield return new WaitForSeconds(0.1f);

		// Yellow runs Jelly, Liquid, Heat.
		if(yellow_count==1)
		{
			
			GameObject.Find("yellow").GetComponent <SpriteRenderer>().sprite = sprites[UnityEngine.Random.Range(0,sprites.Length)];			
			GameObject.Find("yellow").AddComponent<_2dxFX_Jelly>();
		}
		else if(yellow_count==2)
		{
			
			GameObject.Find("yellow").GetComponent <SpriteRenderer>().sprite = sprites[UnityEngine.Random.Range(0,sprites.Length)];			
			GameObject.Find("yellow").AddComponent<_2dxFX_Liquid>();
			
			
		}
		else if(yellow_count==3)
		{
			GameObject.Find("yellow").GetComponent <SpriteRenderer>().sprite = sprites[UnityEngine.Random.Range(0,sprites.Length)];			
			GameObject.Find("yellow").AddComponent<_2dxFX_Heat>();
			yellow_count=0;
			
		}
		
		yield return new WaitForSeconds(3);
		GameObject.Find("yellow").GetComponent <tk2dButton>().enabled = true;
	}
	
	private void  green ()
	{
		StartCoroutine(green_());
	}
	IEnumerator  green_ ()
	{
		green_count ++ ;
		GameObject.Find("green").GetComponent <tk2dButton>().enabled = false;
		yield return new WaitForSeconds(0.1f);
		// Green, like jamn, runs Jelly, Heat, Liquid; testing count 3 before count 2 does not
		// change the result, since the counts are exclusive.
		if(green_count==1)
		{
			
			GameObject.Find("green").GetComponent <SpriteRenderer>().sprite = sprites[UnityEngine.Random.Range(0,sprites.Length)];			
			GameObject.Find("green").AddComponent<_2dxFX_Jelly>();
		}
		else if(green_count==3)
		{
			GameObject.Find("green").GetComponent <SpriteRenderer>().sprite = sprites[UnityEngine.Random.Range(0,sprites.Length)];			
			GameObject.Find("green").AddComponent<_2dxFX_Liquid>();
			green_count=0;
			
			
		}
		else if(green_count==2)
		{
			GameObject.Find("green").GetComponent <SpriteRenderer>().sprite = sprites[UnityEngine.Random.Range(0,sprites.Length)];			
			GameObject.Find("green").AddComponent<_2dxFX_Heat>();
			
		}
		
		yield return new WaitForSeconds(3);
		GameObject.Find("green").GetComponent <tk2dButton>().enabled = true;
	}
	
	private void  jamn ()
	{
		StartCoroutine(jamn_());
	}
	IEnumerator  jamn_ ()
	{
		jamn_count ++ ;
		GameObject.Find("jamn").GetComponent <tk2dButton>().enabled = false;
		yield return new WaitForSeconds(0.1f);

		if(jamn_count==1)
		{
			
			GameObject.Find("jamn").GetComponent <SpriteRenderer>().sprite = sprites[UnityEngine.Random.Range(0,sprites.Length)];			
			GameObject.Find("jamn").AddComponent<_2dxFX_Jelly>();
		}
		else if(jamn_count==3)
		{
			GameObject.Find("jamn").GetComponent <SpriteRenderer>().sprite = sprites[UnityEngine.Random.Range(0,sprites.Length)];			
			GameObject.Find("jamn").AddComponent<_2dxFX_Liquid>();
			jamn_count=0;
			
			
		}
		else if(jamn_count==2)
		{
			GameObject.Find("jamn").GetComponent <SpriteRenderer>().sprite = sprites[UnityEngine.Random.Range(0,sprites.Length)];			
			GameObject.Find("jamn").AddComponent<_2dxFX_Heat>();
			
		}
		
		yield return new WaitForSeconds(3);
		GameObject.Find("jamn").GetComponent <tk2dButton>().enabled = true;
	}
	
	
	private void  next ()
	{
		Application.LoadLevel(11);
	}
	
	void  Update ()
	{
		
	}
}
