/*
 * Rotates its object on a given axis after half a second, then removes itself. The static
 * isSlideEffectDone flag is shared by every instance and tells other code whether a rotation is in
 * progress.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SlideEffect : MonoBehaviour {
	
	public static bool isSlideEffectDone = true;

	float angle; float time; float speed; string axis;

	public SlideEffect(float angle, float time, float speed, string axis)
	{
		this.angle = angle;
		this.time = time;
		this.axis = axis;
		this.speed = speed;
	}
	// Use this for initialization
	void Start () {
	}
	
	IEnumerator slideEffect (float angle, float time, float speed, string axis) {
		isSlideEffectDone = false;
		yield return new WaitForSeconds(0.5f);
		// rotateDone is named as the completion callback, which sets the flag back to true.
		iTween.RotateTo (gameObject, iTween.Hash(axis, angle, "time",time, "speed",speed, "onComplete", "rotateDone", "onCompleteTarget",gameObject));
		yield return new WaitForSeconds(time);
		// Only this component is removed after time seconds; the object itself stays.
		Destroy(gameObject.GetComponent<SlideEffect>());
	}

	public static void rotateDone()
	{
		isSlideEffectDone = true;
	}

	~SlideEffect()
	{
		angle = 0;
		speed = 0;
		time = 0;
		axis = null;
	}

	// Update is called once per frame
	void Update () {
	}
}
