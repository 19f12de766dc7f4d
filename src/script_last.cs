/*
 * Runs the end-of-game sequence as one coroutine started from Start. It drops the "text" object
 * in, moves it away, and reveals the slime that my_manager.getslime names. It then deactivates the
 * other five slime objects and slides the home, replay and rate_us buttons in. The home, replay
 * and rate methods have no caller in this class.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class script_last : MonoBehaviour {

	// Use this for initialization
	string slimetype;
	void Start () {
		StartCoroutine(main ());
	}
	IEnumerator main ()
	{
		// Each iTween move lasts 1 second, so the 4-second wait keeps the text on screen for about
		// 3 seconds after it lands.
		iTween.MoveTo(GameObject.Find("text"),iTween.Hash("y",1.3f,"time",1f,"easetype",iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds (4f);
		iTween.MoveTo(GameObject.Find("text"),iTween.Hash("y",-8.3f,"time",1f,"easetype",iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds (0.1f);
		// The name is used for GameObject.Find, so it must match a scene object exactly, such as
		// "pink_slime3".
		slimetype = my_manager.getslime ();
		GameObject.Find (slimetype).GetComponent <MeshRenderer>().enabled = true;
		iTween.MoveTo(GameObject.Find(slimetype),iTween.Hash("y",-0.55f,"time",1f,"easetype",iTween.EaseType.easeOutBounce));
		Debug.Log (slimetype);
		yield return new WaitForSeconds (10f);
	
		// Each branch deactivates the five slimes other than the chosen one. A name matching no
		// branch hides nothing. For "green_slime4", the blue, yellow, pink, jamn and red slimes
		// are deactivated.
		if (slimetype == "blue_slime1"){
			GameObject.Find ("yellow_slime2").SetActive (false );
			GameObject.Find ("pink_slime3").SetActive (false );
			GameObject.Find ("green_slime4").SetActive (false );
			GameObject.Find ("jamn_slime5").SetActive (false );
			GameObject.Find ("red_slime6").SetActive (false );
				 			
		}else if(slimetype == "yellow_slime2"){
			GameObject.Find ("blue_slime1").SetActive (false );
		 	GameObject.Find ("pink_slime3").SetActive (false );
		 	GameObject.Find ("green_slime4").SetActive (false );
		 	GameObject.Find ("jamn_slime5").SetActive (false );
			GameObject.Find ("red_slime6").SetActive (false );
		}else if(slimetype == "pink_slime3"){
			GameObject.Find ("blue_slime1").SetActive (false );
			GameObject.Find ("yellow_slime2").SetActive (false );
			GameObject.Find ("green_slime4").SetActive (false );
			GameObject.Find ("jamn_slime5").SetActive (false );
			GameObject.Find ("red_slime6").SetActive (false );
		}else if(slimetype == "green_slime4"){
			GameObject.Find ("blue_slime1").SetActive (false );
			GameObject.Find ("yellow_slime2").SetActive (false );
			GameObject.Find ("pink_slime3").SetActive (false );
			GameObject.Find ("jamn_slime5").SetActive (false );
			GameObject.Find ("red_slime6").SetActive (false );
		}else if (slimetype =="jamn_slime5"){
			GameObject.Find ("blue_slime1").SetActive (false );
			GameObject.Find ("yellow_slime2").SetActive (false );
			GameObject.Find ("pink_slime3").SetActive (false );
			GameObject.Find ("green_slime4").SetActive (false );
			GameObject.Find ("red_slime6").SetActive (false );

		}else if(slimetype =="red_slime6"){
			GameObject.Find ("blue_slime1").SetActive (false );
			GameObject.Find ("yellow_slime2").SetActive (false );
			GameObject.Find ("pink_slime3").SetActive (false );
			GameObject.Find ("jamn_slime5").SetActive (false );
			GameObject.Find ("green_slime4").SetActive (false );
		}
		// The buttons arrive about 11 seconds after the other slimes are hidden, each 0.3 seconds
		// apart, and all stop at x = -3.91.
		yield return new WaitForSeconds (11f);
		iTween.MoveTo(GameObject.Find("home"),iTween.Hash("x",-3.91f,"time",1f,"easetype",iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds (0.3f);
		iTween.MoveTo(GameObject.Find("replay"),iTween.Hash("x",-3.91f,"time",1f,"easetype",iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds (0.3f);
		iTween.MoveTo(GameObject.Find("rate_us"),iTween.Hash("x",-3.91f,"time",1f,"easetype",iTween.EaseType.easeOutBounce));
	
	}
	
	/// <summary>
	/// Loads scene 0, then still finds BG and TaskParticles in the current scene, because the load
	/// does not finish within this call.
	/// </summary>
	void home (){
		Application.LoadLevel (0);
		Destroy(GameObject.Find("BG"));
		GameObject.Find ("TaskParticles").GetComponent <ParticleSystem>().Play ();
		DMAD.Instance.ShowInterstitial("ads");
	}
	/// <summary>
	/// Same steps as home, but loads scene 1.
	/// </summary>
	void replay (){
		Application.LoadLevel (1);
		GameObject.Find ("TaskParticles").GetComponent <ParticleSystem>().Play ();
		Destroy(GameObject.Find("BG"));
		DMAD.Instance.ShowInterstitial("ads");
	}
	/// <summary>
	/// Opens the game's store page in the browser or store app.
	/// </summary>
	void rate(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.telvolio.crazy.slime.maker.A.free.fun.fluffy.squishy.game");
	}
	// Update is called once per frame
	void Update () {
	
	}
}
