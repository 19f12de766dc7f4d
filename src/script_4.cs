/*
 * Scripts a mixing scene in three chained steps: the flour bowl, then the glass, then the spoon.
 * Each one becomes draggable only when the step before has finished, through a Drag component
 * added at runtime with a handler on its event. Releasing the bowl or the glass pours it into the
 * mix, and moving the spoon fades mix_powder's alpha. Once that alpha drops below 0.1 the spoon
 * slides away and scene index 4 loads.
 */
using UnityEngine;
using System.Collections;

public class script_4 : MonoBehaviour {

	Vector3 lastPos;
	public Transform obj;
	/// <summary>
	/// Never assigned, so it stays 0 and any nonzero sideways move of obj counts.
	/// </summary>
	float threshold;
	bool powder_faded = false;
	// Use this for initialization
	void Start ()
	{
		// Baseline for spoon_func; it moves only when a move is counted.
		lastPos = obj.position;
		StartCoroutine (main ());

	}

	IEnumerator main()
	{
		yield return new WaitForSeconds (1f);
		// The three items come in 0.1 s apart, and the 1 s wait before adding Drag lets them land
		// first.
		iTween.MoveTo (GameObject.Find ("flour_bowl"), iTween.Hash ( "y", -1.06f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds (0.1f);
		iTween.MoveTo (GameObject.Find ("mix_bowl"), iTween.Hash ( "y", -0.77f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds (0.1f);
		iTween.MoveTo (GameObject.Find ("glass"), iTween.Hash ( "x", 2.5f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds (1f);
		GameObject.Find ("flour_bowl").AddComponent<Drag> ().ActionUpEvent += flour_bowl;
	}

	public void flour_bowl()
	{
		StartCoroutine (flour_bowll ());
	}

	IEnumerator flour_bowll()
	{
		iTween.MoveTo (GameObject.Find ("flour_bowl"), iTween.Hash ( "x", -1.23f, "y", 0.76f,"time", 0.1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.5f);
		iTween.RotateTo (GameObject.Find ("flour_bowl"), iTween.Hash ( "Z", -50f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("flour_particle").GetComponent<ParticleSystem>().Play ();
		yield return new WaitForSeconds (0.5f);
		// Flour shrinks while the mix grows over the same 3 s, matched by the 3 s wait before the
		// particles stop.
		iTween.ScaleTo (GameObject.Find ("flour_powder"), iTween.Hash ( "x", 0f,"y", 0f ,"time", 3f, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo (GameObject.Find ("mix_powder"), iTween.Hash ( "x", 1.18f,"y", 1f ,"time", 3f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (3f);
		GameObject.Find ("flour_particle").GetComponent<ParticleSystem>().Stop ();
		yield return new WaitForSeconds (1f);
		iTween.RotateTo (GameObject.Find ("flour_bowl"), iTween.Hash ( "Z", 0f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (GameObject.Find ("flour_bowl"), iTween.Hash ( "x", 10f,"y", 0.76f , "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.5f);
		// Giving the glass its Drag only here keeps the two pours in order.
		GameObject.Find ("glass").AddComponent<Drag> ().ActionUpEvent += glass;
	}

	public void glass()
	{
		StartCoroutine (glasss ());
	}
	IEnumerator glasss()
	{
		iTween.MoveTo (GameObject.Find ("glass"), iTween.Hash ( "x", -1.8f, "y", 1.46f,"time", 0.1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.2f);
		iTween.RotateTo (GameObject.Find ("glass"), iTween.Hash ( "Z", -50f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("water_particle").GetComponent<ParticleSystem>().Play ();
		yield return new WaitForSeconds (0.5f);
		iTween.ScaleTo (GameObject.Find ("water_layer"), iTween.Hash ( "x", 0f,"y", 0f ,"time", 3f, "easetype", iTween.EaseType.linear));
		// Same 3 s cross-scale as the flour, here from the water layer into mix_water.
		iTween.ScaleTo (GameObject.Find ("mix_water"), iTween.Hash ( "x", 1.15f,"y", 1.4f ,"time", 3f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (3f);
		GameObject.Find ("water_particle").GetComponent<ParticleSystem>().Stop ();
		yield return new WaitForSeconds (1f);
		iTween.RotateTo (GameObject.Find ("glass"), iTween.Hash ( "Z", 0f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (GameObject.Find ("glass"), iTween.Hash ( "x", 101f,"y", 0.46f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (GameObject.Find ("spoon"), iTween.Hash ( "x", 3.46f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		// The spoon subscribes to ActionMoveEvent rather than a release event, so spoon_func is
		// called as the spoon is moved.
		GameObject.Find ("spoon").AddComponent<Drag> ().ActionMoveEvent += spoon_func;
	}
	public void spoon_func()
	{

		Debug.Log ("function calling");
		if (powder_faded == false) {
						// Only the x change since the last counted position matters; vertical
						// moves never fade the powder.
						Vector3 deltaPos = obj.position - lastPos;
		
						if (deltaPos.x > threshold) {
								// Lowers alpha by 0.01 and resets RGB to white. Starting from full
								// alpha 1, about 91 counted moves bring it under 0.1.
								GameObject.Find ("mix_powder").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, GameObject.Find ("mix_powder").GetComponent<SpriteRenderer> ().color.a - 0.01f);
								lastPos = obj.position;
						} else if (deltaPos.x < -threshold) {
								GameObject.Find ("mix_powder").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, GameObject.Find ("mix_powder").GetComponent<SpriteRenderer> ().color.a - 0.01f);
								lastPos = obj.position;
						}
				}
		if (GameObject.Find ("mix_powder").GetComponent<SpriteRenderer> ().color.a < 0.1f) {
						powder_faded=true ;
				}
		// powder_faded never clears, so every later call also starts next() again and reloads
		// scene 4.
		if(powder_faded==true)
		{
			iTween.MoveTo (GameObject.Find ("spoon"), iTween.Hash ("X", 10f, "time", 0.2f, "easetype", iTween.EaseType.linear));
			Debug.Log ("scene_end");
			StartCoroutine (next());
		}
	}

	IEnumerator next()
	{
		yield return new WaitForSeconds (1f);
		// Loads by build index one second after the spoon starts leaving.
		Application.LoadLevel (4);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
