using UnityEngine;

public class myrotation : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		gameObject.transform.Rotate (new Vector3 (0, 0, 5.0f));
		// Spins the opposite way to Rotation, at 60 degrees per second.
		iTween.RotateTo (gameObject, iTween.Hash ("z", 15000f, "speed", 60f, "easeType", iTween.EaseType.linear));
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
