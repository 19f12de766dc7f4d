using UnityEngine;

public class speedrotation: MonoBehaviour {

	// Use this for initialization
	void Start () {
		gameObject.transform.Rotate(new Vector3(0, 0, 5));
		// Spins linearly toward z = -20000 at 100 degrees per second, which takes about 200
		// seconds.
		iTween.RotateTo( gameObject ,iTween.Hash("z",-20000f,"speed",100f,"easeType",iTween.EaseType.linear));
	}

	// Update is called once per frame
	void Update () {
	
	}
}
