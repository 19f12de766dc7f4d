/*
 * Plays a scripted two-character dialogue. main switches between glips and blips every 1.5 s: it
 * turns on the blink of the one whose turn it is and turns off the other's. It also scales in that
 * line's text, plays its clip and scales out the previous line, then loads scene 2. nextt, next
 * and wait form a separate path: it drops a next button in and loads scene 2 after 1.5 s.
 */
using UnityEngine;
using System.Collections;

public class scene_2 : MonoBehaviour
{
	
	// Use this for initialization
	void Start ()
	{
		StartCoroutine (main ());
		
	}

	IEnumerator main ()
	{
		// The waits are 0.1 s and then ten of 1.5 s, so the closing scene load comes 15.1 s after
		// Start.
		yield return new WaitForSeconds (0.1f);
		// glips and blips take turns: each step sets one true and the other false, so only one
		// blink runs at a time.
		GameObject.Find ("glips").GetComponent<BlinkEffect> ().enabled = (true);
		// Each text object pops in by scaling to 1 over 0.5 s, and it leaves by scaling to 0 in
		// the step where the next line appears.
		iTween.ScaleTo (GameObject.Find ("text1"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.5f, "easetype", iTween.EaseType.easeInElastic));
		GameObject.Find ("hi jon").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (1.5f);
		GameObject.Find ("glips").GetComponent<BlinkEffect> ().enabled = (false);
		GameObject.Find ("blips").GetComponent<BlinkEffect> ().enabled = (true);
		iTween.ScaleTo (GameObject.Find ("btext1"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.5f, "easetype", iTween.EaseType.easeInElastic));
		GameObject.Find ("hi tania").GetComponent<AudioSource> ().Play ();
		// The previous line shrinks in the same frame the new one grows, so the two overlap for
		// the 0.5 s of the tweens.
		iTween.ScaleTo (GameObject.Find ("text1"), iTween.Hash ("x", 0f, "y", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeInElastic));
		yield return new WaitForSeconds (1.5f);
		GameObject.Find ("glips").GetComponent<BlinkEffect> ().enabled = (true);
		GameObject.Find ("blips").GetComponent<BlinkEffect> ().enabled = (false);
		iTween.ScaleTo (GameObject.Find ("text2"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.5f, "easetype", iTween.EaseType.easeInElastic));
		GameObject.Find ("how are you jon").GetComponent<AudioSource> ().Play ();
		iTween.ScaleTo (GameObject.Find ("btext1"), iTween.Hash ("x", 0f, "y", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeInElastic));
		yield return new WaitForSeconds (1.5f);
		GameObject.Find ("glips").GetComponent<BlinkEffect> ().enabled = (false);
		GameObject.Find ("blips").GetComponent<BlinkEffect> ().enabled = (true);
		iTween.ScaleTo (GameObject.Find ("btext2"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.5f, "easetype", iTween.EaseType.easeInElastic));
		GameObject.Find ("i am fine tania").GetComponent<AudioSource> ().Play ();
		iTween.ScaleTo (GameObject.Find ("text2"), iTween.Hash ("x", 0f, "y", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeInElastic));
		yield return new WaitForSeconds (1.5f);
		GameObject.Find ("glips").GetComponent<BlinkEffect> ().enabled = (true);
		GameObject.Find ("blips").GetComponent<BlinkEffect> ().enabled = (false);
		// After btext2 the sequence moves on to text4 and btext4; no object numbered 3 is touched
		// here.
		iTween.ScaleTo (GameObject.Find ("text4"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.5f, "easetype", iTween.EaseType.easeInElastic));
		GameObject.Find ("come at my home").GetComponent<AudioSource> ().Play ();
		iTween.ScaleTo (GameObject.Find ("btext2"), iTween.Hash ("x", 0f, "y", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeInElastic));
		yield return new WaitForSeconds (1.5f);
		GameObject.Find ("glips").GetComponent<BlinkEffect> ().enabled = (false);
		GameObject.Find ("blips").GetComponent<BlinkEffect> ().enabled = (true);
		iTween.ScaleTo (GameObject.Find ("btext4"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.5f, "easetype", iTween.EaseType.easeInElastic));
		GameObject.Find ("waoo_sure").GetComponent<AudioSource> ().Play ();
		iTween.ScaleTo (GameObject.Find ("text4"), iTween.Hash ("x", 0f, "y", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeInElastic));
		yield return new WaitForSeconds (1.5f);
		GameObject.Find ("glips").GetComponent<BlinkEffect> ().enabled = (true);
		GameObject.Find ("blips").GetComponent<BlinkEffect> ().enabled = (false);
		iTween.ScaleTo (GameObject.Find ("text5"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.5f, "easetype", iTween.EaseType.easeInElastic));
		GameObject.Find ("to make some fun").GetComponent<AudioSource> ().Play ();
		iTween.ScaleTo (GameObject.Find ("btext4"), iTween.Hash ("x", 0f, "y", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeInElastic));
		yield return new WaitForSeconds (1.5f);
		GameObject.Find ("glips").GetComponent<BlinkEffect> ().enabled = (false);
		GameObject.Find ("blips").GetComponent<BlinkEffect> ().enabled = (true);
		iTween.ScaleTo (GameObject.Find ("btext5"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.5f, "easetype", iTween.EaseType.easeInElastic));
		GameObject.Find ("what_we_do").GetComponent<AudioSource> ().Play ();
		iTween.ScaleTo (GameObject.Find ("text5"), iTween.Hash ("x", 0f, "y", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeInElastic));
		yield return new WaitForSeconds (1.5f);
		GameObject.Find ("glips").GetComponent<BlinkEffect> ().enabled = (true);
		GameObject.Find ("blips").GetComponent<BlinkEffect> ().enabled = (false);
		iTween.ScaleTo (GameObject.Find ("text6"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.5f, "easetype", iTween.EaseType.easeInElastic));
		GameObject.Find ("we try to make slime").GetComponent<AudioSource> ().Play ();
		iTween.ScaleTo (GameObject.Find ("btext5"), iTween.Hash ("x", 0f, "y", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeInElastic));
		yield return new WaitForSeconds (1.5f);
		GameObject.Find ("glips").GetComponent<BlinkEffect> ().enabled = (false);
		GameObject.Find ("blips").GetComponent<BlinkEffect> ().enabled = (true);
		// This step only shrinks text6, with no new line or clip, so the last clip gets 3 s before
		// the scene changes.
		iTween.ScaleTo (GameObject.Find ("text6"), iTween.Hash ("x", 0f, "y", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeInElastic));
		yield return new WaitForSeconds (1.5f);
		// Both blinks are switched off before scene 2 loads; wait loads the same index.
		GameObject.Find ("glips").GetComponent<BlinkEffect> ().enabled = (false);
		GameObject.Find ("blips").GetComponent<BlinkEffect> ().enabled = (false);
		Application.LoadLevel (2);
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	/// <summary>
	/// Drops the next button to y 1.6 with a bounce and enables its tk2dButton 0.5 s in, halfway
	/// through the 1 s tween.
	/// </summary>
	IEnumerator nextt ()
	{
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("y", 1.6f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("next").GetComponent<tk2dButton> ().enabled = (true);
		GameObject.Find ("TaskParticles").GetComponent<ParticleSystem> ().Play ();
	}
	
	/// <summary>
	/// Goes through wait so the switch to scene 2 comes 1.5 s after the call instead of at once.
	/// </summary>
	void next ()
	{
		StartCoroutine (wait ());
	}

	IEnumerator wait ()
	{
		yield return new WaitForSeconds (1.5f);
		Application.LoadLevel (2);
	}
}
