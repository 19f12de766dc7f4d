using UnityEngine;

public class MyButtonEffect : MonoBehaviour
{
	
	// Use this for initialization
	void Start ()
	{
		gameObject.transform.Rotate (new Vector3 (0, 0, 5.0f));
		// Starts tilted 5 degrees, then rocks between the current angle and -15 degrees at 165
		// degrees per second.
		iTween.RotateTo (gameObject, iTween.Hash ("z", -15.0f, "loopType", iTween.LoopType.pingPong, "speed", 165f, "easeType", iTween.EaseType.linear));
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
