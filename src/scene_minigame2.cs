using UnityEngine;

public class scene_minigame2 : MonoBehaviour
{
	
	// Use this for initialization
	void Start ()
	{
		GameObject.Find ("gameover").GetComponent<AudioSource> ().Play ();
	}

	void next ()
	{
		// The interstitial is requested and then the scene loads at once, without waiting for the
		// ad to close.
		DMAD.Instance.ShowInterstitial ("ads");
		Application.LoadLevel (5);
	}

	void replay ()
	{
		DMAD.Instance.ShowInterstitial ("ads");
		// Replay loads build index 7.
		Application.LoadLevel (7);
	}

	// Update is called once per frame
	void Update ()
	{
		
	}
}
