using UnityEngine;

/// <summary>
/// Rocks the object around z between -rotationvalue and +rotationvalue about its starting angle,
/// e.g. 10 gives -10 to 10 from upright every time seconds.
/// </summary>
public class Rotstion : MonoBehaviour {
	public float rotationvalue,time=0.5f;
	void Start () {

		// Starts at the negative end so the ping-pong swings symmetrically about the original
		// angle.
		gameObject.transform.Rotate(new Vector3(0f, 0f, -rotationvalue));
		iTween.RotateTo(gameObject, iTween.Hash("z", gameObject.transform.eulerAngles.z + 2f * rotationvalue,"time",time,"looptype","pingpong","easetype",iTween.EaseType.linear));
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
