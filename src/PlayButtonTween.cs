/*
 * Pulses the object by scaling it to 1.06 and back every 0.5 seconds in a ping-pong loop; the
 * target z scale is 0.
 */
using UnityEngine;

public class PlayButtonTween : MonoBehaviour {

	// Use this for initialization
	void Start () {
		iTween.ScaleTo (gameObject, iTween.Hash("scale",new Vector3
			(1.06f,1.06f,0.0f),
		                                        "time",0.5f,
		                                        "easetype",iTween.EaseType.linear,
		                                        "looptype",iTween.LoopType.pingPong));
	}
}
