/*
 * Plays the scene's collision_sound audio each time this object's 2D collider is hit.
 */
using UnityEngine;

public class side_collide : MonoBehaviour {
	void OnCollisionEnter2D (Collision2D other){
		GameObject.Find("collision_sound").GetComponent <AudioSource>().Play ();
	}
}
