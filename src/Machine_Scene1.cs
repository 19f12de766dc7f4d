/*
 * Drives a bowl-pouring step. Start bounces Bowl1 into place, then adds a scale pulse and
 * MachineDrag to it. bowl_drag tips the bowl over the machine, and bowl_wait pours the mixture,
 * slides the bowl away and brings in Next_Button. next reads a selection value and picks the scene
 * that follows.
 */
using UnityEngine;
using System.Collections;

public class Machine_Scene1 : MonoBehaviour
{
	public GameObject b_ind;
	int a;
	string value;
	// Use this for initialization
	IEnumerator Start ()
	{
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (GameObject.Find ("Bowl1"), iTween.Hash ("x", -2.624014f, "y", -0.8937265f, "easetype", iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds (0.3f);
		Scalebuttoneffect (GameObject.Find ("Bowl1"));
		drag (GameObject.Find ("Bowl1"));
	}
	
	public void Scalebuttoneffect(GameObject Givenobject)
	{
		Givenobject.AddComponent <ScaleBtnEffect> ();
	}
	/// <summary>
	/// iTween.Stop is needed because the pulse runs as its own looping iTween tween, and removing
	/// ScaleBtnEffect alone would leave it running; the last tween then brings the scale back to 1.
	/// </summary>
	public void Scalebuttoneffectdestroy(GameObject Givenobject)
	{
		Destroy (Givenobject.GetComponent<ScaleBtnEffect>());
		iTween.Stop (Givenobject);
		iTween.ScaleTo (Givenobject, iTween.Hash ("x", 1f, "y", 1f));
	}
	
	public void drag(GameObject Givenobject)
	{
		Givenobject.AddComponent<MachineDrag>();
	}

	public void dragdestroy(GameObject Givenobject)
	{
		Destroy(Givenobject.GetComponent<MachineDrag>());
	}
	void Update ()
	{

	}

	public void bowl_drag()
	{
		iTween.MoveTo (GameObject.Find ("Bowl1"), iTween.Hash ("x", -0.4489795f, "y", 2.149172f));
		iTween.RotateTo (GameObject.Find ("Bowl1"), iTween.Hash ("z", -54.25f));
		StartCoroutine (bowl_wait ());
	}

	/// <summary>
	/// Timeline after the call: at 0.5 s the pour starts and Mixture shrinks to zero over 3 s, at
	/// 3.5 s pouring stops, at 4 s the bowl levels, at 4.3 s it slides off, and at 4.8 s
	/// Next_Button moves in.
	/// </summary>
	IEnumerator bowl_wait()
	{
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("Mixture_Particle").GetComponent<ParticleSystem> ().Play ();
		iTween.ScaleTo (GameObject.Find("Mixture"), iTween.Hash ("x", 0f, "y", 0f, "time", 3f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (3f);
		GameObject.Find ("Mixture_Particle").GetComponent<ParticleSystem> ().Stop ();
		yield return new WaitForSeconds (0.5f);
		iTween.RotateTo (GameObject.Find ("Bowl1"), iTween.Hash ("z", 0f));
		yield return new WaitForSeconds (0.3f);
		iTween.MoveTo (GameObject.Find ("Bowl1"), iTween.Hash ("x", -10f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (GameObject.Find ("Next_Button"), iTween.Hash ("x", 4.23f, "y", 1.95f));
	}



IEnumerator next()
	{
		value = selection_scripts.gettype1 ();
		yield return new WaitForSeconds (0.3f);
		
		 // Values "1" to "3" load scene 8 and "4" loads scene 9; any other value, including null,
		 // loads nothing.
		 if (value == "1" || value == "2" || value == "3") {
			Application.LoadLevel (8);
		}
		if (value == "4") {
			Application.LoadLevel (9);
		}
	}
}
