/*
 * Plays a timed slideshow of four meshes named y, b, p and m, shown one at a time in that order.
 * Each stays for one second, the cycle runs twice, and then scene index 2 loads. The whole run
 * takes 0.5 + 8 × 1 = 8.5 s from Start. There is no input; only the coroutine started in Start
 * drives it.
 */
using UnityEngine;
using System.Collections;

public class script_2 : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Without this call nothing in the class runs, since Update is empty.
		StartCoroutine (main ());
	}
	
	IEnumerator main()
	{
		yield return new WaitForSeconds (0.5f);
		// Each block sets all four renderers, not just the ones that change, so the visible mesh
		// does not depend on how the scene was set up.
		GameObject.Find ("y").GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find ("b").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find ("p").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find ("m").GetComponent<MeshRenderer>().enabled = false;
		yield return new WaitForSeconds (1f);
		GameObject.Find ("y").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find ("b").GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find ("p").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find ("m").GetComponent<MeshRenderer>().enabled = false;
		yield return new WaitForSeconds (1f);
		GameObject.Find ("y").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find ("b").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find ("p").GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find ("m").GetComponent<MeshRenderer>().enabled = false;
		yield return new WaitForSeconds (1f);
		GameObject.Find ("y").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find ("b").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find ("p").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find ("m").GetComponent<MeshRenderer>().enabled = true;
		yield return new WaitForSeconds (1f);
		// Second pass, identical to the first four blocks.
		GameObject.Find ("y").GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find ("b").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find ("p").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find ("m").GetComponent<MeshRenderer>().enabled = false;
		yield return new WaitForSeconds (1f);
		GameObject.Find ("y").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find ("b").GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find ("p").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find ("m").GetComponent<MeshRenderer>().enabled = false;
		yield return new WaitForSeconds (1f);
		GameObject.Find ("y").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find ("b").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find ("p").GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find ("m").GetComponent<MeshRenderer>().enabled = false;
		yield return new WaitForSeconds (1f);
		GameObject.Find ("y").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find ("b").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find ("p").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find ("m").GetComponent<MeshRenderer>().enabled = true;
		// This last wait keeps m on screen for its full second before the load.
		yield return new WaitForSeconds (1f);

		// Loads by build index, so reordering scenes in the build settings changes where this
		// goes.
		Application.LoadLevel (2);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
