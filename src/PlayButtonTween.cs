/*
 * Loops its object's scale to 1.06 and back, in half-second linear legs, from Start.
 */
using UnityEngine;

public class PlayButtonTween : MonoBehaviour
{
	
	// Use this for initialization
	void Start ()
	{
		iTween.ScaleTo (gameObject, iTween.Hash ("scale", new Vector3 (1.06f, 1.06f, 0), "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
	}
}
