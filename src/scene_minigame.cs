/*
 * Runs a timed catching round. A 90-second timer turns a pin, then picks the next scene by score.
 * An intro text shows for five seconds before prefabs start dropping from fixed points, and one
 * collector stone is shown at random whenever random_flag is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class scene_minigame : MonoBehaviour
{
	public GameObject[] player_score;
	public Transform[] prefab;

	private int score;

	public GameObject current;
	public GameObject[] collectorstones;

	public int index_prefab;

	public bool random_flag;

	void Start ()
	{
		StartCoroutine (random_call ());
		StartCoroutine (main ());

		StartCoroutine (time_game ());
	
	}
	
	IEnumerator time_game ()
	{
		// -720 degrees over 90 s is two full turns, 8 degrees a second.
		iTween.RotateTo (GameObject.Find ("pin1"), iTween.Hash ("z", -720f, "time", 90f, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (90f);
		Debug.Log ("time up");
		// A score of exactly 10 loads scene 9 and anything below loads scene 8; a score above 10
		// loads neither.
		if (score == 10) {
			Application.LoadLevel (9);
		}
		if (score < 10) {
			Application.LoadLevel (8);
		}
	}
	
	IEnumerator main ()
	{
		iTween.ScaleTo (GameObject.Find ("text"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (5f);
		iTween.ScaleTo (GameObject.Find ("text"), iTween.Hash ("x", 0f, "y", 0f, "time", 0.5f, "easetype", iTween.EaseType.linear));
			
		StartCoroutine (stonegen ());
		
	}
	
	IEnumerator random_call ()
	{

		// Hides the stone picked last before drawing a new one. The draw can land on the same
		// index, which is then shown again. Both calls need a non-empty array and an index_prefab
		// in range.
		collectorstones [index_prefab].SetActive (false);

		// Random.Range with ints excludes the upper bound, so the index always falls between 0 and
		// Length - 1.
		index_prefab = Random.Range (0, collectorstones.Length);
		current = collectorstones [index_prefab];

		collectorstones [index_prefab].SetActive (true);

		// Clears the flag at once so Update does not start another swap on the frames of the
		// 0.1 s wait.
		random_flag = false;

		yield return new WaitForSeconds (0.1f);

	}
	
	IEnumerator stonegen ()
	{
		yield return new WaitForSeconds (0.1f);
		// Each pass spawns seven prefabs over 5.7 s of waits (0.8+1+0.9+1+0.9+0.5+0.6), so 100
		// passes would run 570 s, far beyond the 90 s timer.
		for (int i = 0; i < 100; i++) {
			yield return new WaitForSeconds (0.8f);
			Instantiate (prefab [Random.Range (0, prefab.Length)], new Vector3 (-0.2f, 5.77f, 0), Quaternion.identity);
			yield return new WaitForSeconds (1f);
			Instantiate (prefab [Random.Range (0, prefab.Length)], new Vector3 (-2.2f, 3.77f, 0), Quaternion.identity);
			yield return new WaitForSeconds (0.9f);
			Instantiate (prefab [Random.Range (0, prefab.Length)], new Vector3 (2.2f, 8.77f, 0), Quaternion.identity);
			yield return new WaitForSeconds (1f);
			Instantiate (prefab [Random.Range (0, prefab.Length)], new Vector3 (-2.6f, 3.77f, 0), Quaternion.identity);
			yield return new WaitForSeconds (0.9f);
			Instantiate (prefab [Random.Range (0, prefab.Length)], new Vector3 (1.5f, 8.77f, 0), Quaternion.identity);
			yield return new WaitForSeconds (0.5f);
			Instantiate (prefab [Random.Range (0, prefab.Length)], new Vector3 (-2.6f, 3.77f, 0), Quaternion.identity);
			yield return new WaitForSeconds (0.6f);
			Instantiate (prefab [Random.Range (0, prefab.Length)], new Vector3 (1.5f, 8.77f, 0), Quaternion.identity);
		}
	}

	// Update is called once per frame
	void Update ()
	{
		if (random_flag) {
			StartCoroutine (random_call ());
		}

	
	}

}
