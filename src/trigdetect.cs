/*
 * Scores a sorting minigame: each object entering this trigger is deactivated, and its sprite name
 * is compared with scene_minigame's current object. A match advances the score display, and a
 * mismatch loads scene 8.
 */
using UnityEngine;

public class trigdetect : MonoBehaviour {

	bool random_flag;
	scene_minigame obj;
	int score;
	int current_prefab;
	// Use this for initialization
	void Start () {
		
	}
	void OnTriggerEnter2D (Collider2D other){

		Debug.Log (other.gameObject.GetComponent <SpriteRenderer>().sprite .name );
		Debug.Log (FindObjectOfType  <scene_minigame >().current.GetComponent <SpriteRenderer>().sprite .name );
		other.gameObject.SetActive (false);
		// Deactivating the object first does not stop its sprite name from being read here. For
		// example, on the first match score is 0, so nothing is hidden and player_score[1] is
		// shown. The ninth match brings score to 9, which loads scene 9.
		if (other.gameObject.GetComponent <SpriteRenderer>().sprite .name == FindObjectOfType  <scene_minigame >().current.GetComponent<SpriteRenderer>().sprite .name  ){
			
			GameObject.Find("accept_sound").GetComponent <AudioSource>().Play ();
			FindObjectOfType  <scene_minigame >().random_flag = true;
			if(score >0){

				FindObjectOfType  <scene_minigame >().player_score[score].SetActive (false);
			}
			Debug.Log (score);
			score +=1;
			FindObjectOfType  <scene_minigame >().player_score[score].SetActive (true);
			if(score>8){
				Application.LoadLevel(9);
			}
			
		}
		else {
			Application.LoadLevel(8);
		}

	}

	// Update is called once per frame
	void Update () {
		if (random_flag ==true){
		}
	}
}
