using UnityEngine;

public class script_minigame3 : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// Both handlers show an interstitial before loading. next loads scene 5 and replay loads scene
	/// 7.
	/// </summary>
	void next (){
		DMAD.Instance.ShowInterstitial("ads");
		Application.LoadLevel (5);
	}
	void replay (){
		
		DMAD.Instance.ShowInterstitial("ads");
		Application.LoadLevel (7);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
