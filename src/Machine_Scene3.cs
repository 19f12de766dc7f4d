/*
 * Runs a machine step in two variants. machine_bn1 and machine_btn2 stop the pulse on
 * Machine_Button1 and enable its button and Rotstion. After 1.5 s they grow Slime while Mixture
 * shrinks over 2.5 s, then bring in Next_Button; machine_btn2 also plays a rainbow particle during
 * the growth. next_btn loads the scene after the current one.
 */
using UnityEngine;
using System.Collections;

public class Machine_Scene3 : MonoBehaviour
{
	string value;
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	public void Scalebuttoneffect(GameObject Givenobject)
	{
		Givenobject.AddComponent <ScaleBtnEffect> ();
	}
	/// <summary>
	/// The looping pulse lives in its own iTween component, so it is stopped separately before the
	/// scale tweens back to 1.
	/// </summary>
	public void Scalebuttoneffectdestroy(GameObject Givenobject)
	{
		Destroy (Givenobject.GetComponent<ScaleBtnEffect>());
		iTween.Stop (Givenobject);
		iTween.ScaleTo (Givenobject, iTween.Hash ("x", 1f, "y", 1f));
	}


	IEnumerator machine_bn1 ()
	{
		Scalebuttoneffectdestroy (GameObject.Find ("Machine_Button1"));
		GameObject.Find ("Machine_Button1").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("Machine_Button1").GetComponent<Rotstion> ().enabled = true;
		yield return new WaitForSeconds (1.5f);
		// Disabling the button's iTween component 1.5 s in halts any tween still running on it.
		GameObject.Find ("Machine_Button1").GetComponent<iTween> ().enabled = false;
		iTween.ScaleTo (GameObject.Find ("Slime"), iTween.Hash ("x", 1f, "y", 1f, "time", 2.5f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo (GameObject.Find ("Mixture"), iTween.Hash ("x", 0f, "y", 0f, "time", 2.5f, "easetype", iTween.EaseType.linear));
		// The two waits total 3 s: 2.5 s for the scaling plus 0.5 s before Next_Button moves in.
		yield return new WaitForSeconds (2.5f);
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (GameObject.Find ("Next_Button"), iTween.Hash ("x", 4.3f, "y", 2.54f));

	}

	IEnumerator next_btn()
	{
		yield return new WaitForSeconds (0.3f);
		// loadedLevel + 1 ties this to build order: it loads whichever scene index follows the
		// current one.
		Application.LoadLevel (Application.loadedLevel + 1);
	}

	IEnumerator machine_btn2 ()
	{
		Scalebuttoneffectdestroy (GameObject.Find ("Machine_Button1"));
		GameObject.Find ("Machine_Button1").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("Machine_Button1").GetComponent<Rotstion> ().enabled = true;
		yield return new WaitForSeconds (1.5f);
		GameObject.Find ("Machine_Button1").GetComponent<iTween> ().enabled = false;
		GameObject.Find ("Rainbow_Particle").GetComponent<ParticleSystem> ().Play ();
		iTween.ScaleTo (GameObject.Find ("Slime"), iTween.Hash ("x", 1f, "y", 1f, "time", 2.5f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo (GameObject.Find ("Mixture"), iTween.Hash ("x", 0f, "y", 0f, "time", 2.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (2.5f);
		GameObject.Find ("Rainbow_Particle").GetComponent<ParticleSystem> ().Stop ();
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (GameObject.Find ("Next_Button"), iTween.Hash ("x", 4.3f, "y", 2.54f));
	}
}
