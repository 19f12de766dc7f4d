/*
 * Runs the five-color version of the machine step. Each color button plays its own particle once
 * and bumps colors_done when the particle stops. Update polls that counter and, at 5, pulses and
 * enables Machine_Button1. machine_bn1 then rocks the button, plays the Mixture animation and
 * slides the next object into view; its next coroutine loads scene index 10.
 */
using UnityEngine;
using System.Collections;

public class Machine_Scene_2_1 : MonoBehaviour {
	/// <summary>
	/// Counts colors whose particle has finished, not taps, so it reaches 5 only about 1.8 s after
	/// the fifth tap.
	/// </summary>
	int colors_done = 0;	
	bool button_unlocked = false;
		
		
		void Update () {
			// button_unlocked makes this fire once; without it a new ScaleBtnEffect would be
			// added every frame while colors_done stays 5.
			if(button_unlocked==false && colors_done == 5)
			{
				button_unlocked = true;
				Scalebuttoneffect(GameObject.Find("Machine_Button1"));
				GameObject.Find ("Machine_Button1").GetComponent<tk2dButton> ().enabled = true;
			}
			
		}
		public void Scalebuttoneffect(GameObject Givenobject)
		{
			// Adds one ScaleBtnEffect per call; the one-shot flag in Update keeps it to one here.
			Givenobject.AddComponent<ScaleBtnEffect>();
		}
		public void Scalebuttoneffectdestroy(GameObject Givenobject)
		{
			// Removes the first ScaleBtnEffect, stops tweens and restores scale 1,1 so the pulse
			// ends at normal size.
			Destroy(Givenobject.GetComponent<ScaleBtnEffect>());
			iTween.Stop(Givenobject);
			iTween.ScaleTo(Givenobject, iTween.Hash("x",1f,"y",1f));
		}
	IEnumerator Start()
	{
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo(GameObject.Find("Color_Bar"),iTween.Hash("x",-0.3f,"y",2.502005f));
	}
	IEnumerator color_btn1()
	{
		// Each button is disabled at its tap, so a given color cannot be counted twice.
		GameObject.Find ("Color1").GetComponent<tk2dButton> ().enabled = false;
		yield return new WaitForSeconds (0.3f);
		GameObject.Find ("Color1_Particle").GetComponent <ParticleSystem>().Play ();
		yield return new WaitForSeconds (1.5f);
		GameObject.Find ("Color1_Particle").GetComponent <ParticleSystem>().Stop ();
		// Incremented only after the 0.3 s delay and 1.5 s of particles. Tapping all five quickly
		// still unlocks the button only once the last particle stops.
		colors_done++;
	}
	/// <summary>
	/// Same steps as color_btn1 for Color2; color_btn3 to color_btn5 repeat them for their own
	/// names.
	/// </summary>
	IEnumerator color_btn2()
	{
		GameObject.Find ("Color2").GetComponent<tk2dButton> ().enabled = false;
		yield return new WaitForSeconds (0.3f);
		GameObject.Find ("Color2_Particle").GetComponent <ParticleSystem>().Play ();
		yield return new WaitForSeconds (1.5f);
		GameObject.Find ("Color2_Particle").GetComponent <ParticleSystem>().Stop ();
		colors_done++;
	}
	IEnumerator color_btn3()
	{
		GameObject.Find ("Color3").GetComponent<tk2dButton> ().enabled = false;
		yield return new WaitForSeconds (0.3f);
		GameObject.Find ("Color3_Particle").GetComponent <ParticleSystem>().Play ();
		yield return new WaitForSeconds (1.5f);
		GameObject.Find ("Color3_Particle").GetComponent <ParticleSystem>().Stop ();
		colors_done++;
	}
	IEnumerator color_btn4()
	{
		GameObject.Find ("Color4").GetComponent<tk2dButton> ().enabled = false;
		yield return new WaitForSeconds (0.3f);
		GameObject.Find ("Color4_Particle").GetComponent <ParticleSystem>().Play ();
		yield return new WaitForSeconds (1.5f);
		GameObject.Find ("Color4_Particle").GetComponent <ParticleSystem>().Stop ();
		colors_done++;
	}
	IEnumerator color_btn5()
	{
		GameObject.Find ("Color5").GetComponent<tk2dButton> ().enabled = false;
		yield return new WaitForSeconds (0.3f);
		GameObject.Find ("Color5_Particle").GetComponent <ParticleSystem>().Play ();
		yield return new WaitForSeconds (1.5f);
		GameObject.Find ("Color5_Particle").GetComponent <ParticleSystem>().Stop ();
		colors_done++;
	}
	IEnumerator machine_bn1()
	{
		Scalebuttoneffectdestroy(GameObject.Find("Machine_Button1"));
		GameObject.Find ("Machine_Button1").GetComponent<tk2dButton> ().enabled = false;
		yield return new WaitForSeconds (0.3f);
		// Enabling Rotstion runs its Start, which begins the looping rock on the button.
		GameObject.Find ("Machine_Button1").GetComponent<Rotstion> ().enabled = true;
		yield return new WaitForSeconds (1.5f);
		// Disabling this iTween component halts its tween and leaves the button at its current
		// angle.
		GameObject.Find ("Machine_Button1").GetComponent<iTween> ().enabled = false;
		yield return new WaitForSeconds (0.5f);
		// Mixture grows to 1,1 over 2 s, and the 2 s wait below lets it finish before the animated
		// version replaces it.
		iTween.ScaleTo (GameObject.Find ("Mixture"), iTween.Hash ("x",1f,"y",1f,"time",2f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (2f);
		GameObject.Find ("Mixture_Animation").GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find ("Mixture").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find ("Mixture_Animation").GetComponent<tk2dSpriteAnimator> ().Play ();
		yield return new WaitForSeconds (3.5f);
		GameObject.Find ("Mixture_Animation").GetComponent<tk2dSpriteAnimator> ().Stop ();
		GameObject.Find ("Mixture_Animation").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find ("Mixture").GetComponent<MeshRenderer>().enabled = true;
		yield return new WaitForSeconds (0.5f);
		// Slides the next object in only after the whole Mixture sequence and a further 0.5 s.
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",4.39f,"y",2.54f));


	}
	IEnumerator next()
	{
		yield return new WaitForSeconds (0.3f);
		Application.LoadLevel (10);
	}
}
