/*
 * Plays a borax-pouring step. Start slides the cup in, drops the borax, then makes the borax pulse
 * and adds Drag to it. borax runs the pour, after which a next button drops in. next plays a
 * particle and loads scene 4.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class scene_4 : MonoBehaviour
{
	
	// Use this for initialization
	void Start ()
	{
		StartCoroutine (main ());
	}
	
	IEnumerator main ()
	{
		yield return new WaitForSeconds (1f);
		iTween.MoveTo (GameObject.Find ("cup_back"), iTween.Hash ("x", -1.42f, "time", 1f, "easetype", iTween.EaseType.easeInElastic));
		yield return new WaitForSeconds (1f);
		iTween.MoveTo (GameObject.Find ("borax"), iTween.Hash ("y", -0.41f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds (1f);
		// These are added once the 1 s bounce has elapsed, so they start on the landed borax.
		GameObject.Find ("borax").AddComponent<ScaleBtnEffect> ();
		GameObject.Find ("borax").AddComponent<Drag> ();
	}

	public void borax ()
	{
		StartCoroutine (boraxx ());
	}
	
	/// <summary>
	/// Timeline after the call: at 0.1 s the borax moves over the cup, at 0.6 s it tilts to 50
	/// degrees, at 1.6 s the pour particle and sound start, at 4.6 s the particle stops, at 5.6 s
	/// it levels, and at 6.6 s it slides off to x -10.
	/// </summary>
	IEnumerator boraxx ()
	{
		yield return new WaitForSeconds (0.1f);
		iTween.MoveTo (GameObject.Find ("borax"), iTween.Hash ("x", 0.4f, "y", 1.8f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.5f);
		iTween.RotateTo (GameObject.Find ("borax"), iTween.Hash ("z", 50f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		GameObject.Find ("borax_particle").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("borax_sound").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (3f);
		GameObject.Find ("borax_particle").GetComponent<ParticleSystem> ().Stop ();
		yield return new WaitForSeconds (1f);
		iTween.RotateTo (GameObject.Find ("borax"), iTween.Hash ("z", 0f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		iTween.MoveTo (GameObject.Find ("borax"), iTween.Hash ("x", -10f, "y", 0.81f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		GameObject.Find ("shine_particle").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("task1").GetComponent<AudioSource> ().Play ();
		StartCoroutine (nextt ());

	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	IEnumerator nextt ()
	{
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("y", 1.8f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds (0.5f);
		// The button is enabled 0.5 s into its 1 s bounce, so it can be pressed before it lands.
		GameObject.Find ("next").GetComponent<tk2dButton> ().enabled = (true);
		GameObject.Find ("TaskParticles").GetComponent<ParticleSystem> ().Play ();
	}
	
	void next ()
	{
		StartCoroutine (wait ());
	}
	
	IEnumerator wait ()
	{
		// The particle starts before the 1.5 s wait, so it plays while this scene is still shown.
		GameObject.Find ("next_particle").GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds (1.5f);
		Application.LoadLevel (4);
	}
}
