/*
 * Runs a one-color machine step. Tapping a color plays the particle named after the last clicked
 * object, then pulses and unlocks Machine_Button1. Pressing that button swaps the pulse for a
 * rocking motion and plays the Mixture animation. GetName.clickedCardName is the only state read
 * from outside. The button's tk2dButton and ScaleBtnEffect pass control from color_btn to
 * machine_bn1, and next then loads scene index 10.
 */
using UnityEngine;
using System.Collections;

public class Machine_Scene_2 : MonoBehaviour {

		
		void Update () {
			
		}
		/// <summary>
		/// Each call adds another ScaleBtnEffect, so calling it twice on one object stacks two of
		/// them.
		/// </summary>
		public void Scalebuttoneffect(GameObject Givenobject)
		{
			Givenobject.AddComponent<ScaleBtnEffect>();
		}
		public void Scalebuttoneffectdestroy(GameObject Givenobject)
		{
			// Removes only the first ScaleBtnEffect found, then stops running tweens and eases the
			// scale back to 1,1 so the button is not left mid-pulse.
			Destroy(Givenobject.GetComponent<ScaleBtnEffect>());
			iTween.Stop(Givenobject);
			iTween.ScaleTo(Givenobject, iTween.Hash("x",1f,"y",1f));
		}
	IEnumerator Start()
	{
		// Waits half a second after the scene starts before sliding Color_Bar into place.
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo(GameObject.Find("Color_Bar"),iTween.Hash("x",-0.3f,"y",2.502005f));
	}
	/// <summary>
	/// All five color buttons are disabled at the first tap, so only one color is ever played
	/// per visit.
	/// </summary>
	IEnumerator color_btn()
	{
		// Depends on GetName.clickedCardName being set by an OnMouseDown earlier; it is read at the
		// tap, and the particle object must be named that name plus "_Particle".
		string clicked = GetName.clickedCardName;
		for(int i=1;i<5+1;i++)
		GameObject.Find ("Color"+i).GetComponent<tk2dButton> ().enabled = false;
		yield return new WaitForSeconds (0.3f);
		
		print (GetName.clickedCardName);
		GameObject.Find (clicked+"_Particle").GetComponent <ParticleSystem>().Play ();
		yield return new WaitForSeconds (1.5f);
		GameObject.Find (clicked+"_Particle").GetComponent <ParticleSystem>().Stop ();
		yield return new WaitForSeconds (0.5f);
		Scalebuttoneffect(GameObject.Find("Machine_Button1"));
		GameObject.Find("Machine_Button1").GetComponent<tk2dButton>().enabled = true;
	}
	IEnumerator machine_bn1()
	{
		Scalebuttoneffectdestroy(GameObject.Find("Machine_Button1"));
		GameObject.Find ("Machine_Button1").GetComponent<tk2dButton> ().enabled = false;
		yield return new WaitForSeconds (0.3f);
		GameObject.Find ("Machine_Button1").GetComponent<Rotstion> ().enabled = true;
		yield return new WaitForSeconds (1.5f);
		// Disabling the iTween component stops its tween from updating and freezes the button
		// where it is.
		GameObject.Find ("Machine_Button1").GetComponent<iTween> ().enabled = false;
		yield return new WaitForSeconds (0.5f);
		iTween.ScaleTo (GameObject.Find ("Mixture"), iTween.Hash ("x",1f,"y",1f,"time",2f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (2f);
		GameObject.Find ("Mixture_Animation").GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find ("Mixture").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find ("Mixture_Animation").GetComponent<tk2dSpriteAnimator> ().Play ();
		yield return new WaitForSeconds (3.5f);
		GameObject.Find ("Mixture_Animation").GetComponent<tk2dSpriteAnimator> ().Stop ();
		GameObject.Find ("Mixture_Animation").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find ("Mixture").GetComponent<MeshRenderer>().enabled = true;
	}
	IEnumerator next()
	{
		yield return new WaitForSeconds (0.1f);
		Application.LoadLevel (10);
	}
}
