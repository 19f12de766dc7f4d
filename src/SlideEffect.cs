/*
 * Rotates its object on a named axis after a half-second delay, then removes this component. A
 * static flag, shared by every instance, reads false while a slide is under way.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SlideEffect : MonoBehaviour
{
	public static bool isSlideEffectDone = true;
	
	float angle;
	float time;
	float speed;
	string axis;

	public SlideEffect (float angle, float time, float speed, string axis)
	{
		this.angle = angle;
		this.time = time;
		this.axis = axis;
		this.speed = speed;
	}
	
	// Use this for initialization
	void Start ()
	{ 
	}
	
	IEnumerator slideEffect (float angle, float time, float speed, string axis)
	{
		isSlideEffectDone = false;
		yield return new WaitForSeconds (0.5f);
		// The axis string is used as the iTween hash key, so it has to be "x", "y" or "z";
		// rotateDone sets the shared flag back to true.
		iTween.RotateTo (gameObject, iTween.Hash (axis, angle, "time", time, "speed", speed, "onComplete", "rotateDone", "onCompleteTarget", gameObject));
		yield return new WaitForSeconds (time);
		Destroy (gameObject.GetComponent <SlideEffect> ());
	}
	
	public static void rotateDone ()
	{
		isSlideEffectDone = true;

	}

	~SlideEffect ()
	{
		angle = 0.0f;
		speed = 0.0f;
		time = 0.0f;
		axis = null;
	}
	
	// Update is called once per frame
	void Update ()
	{
		

	}
}
