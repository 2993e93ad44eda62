/*
 * Pulses the object to 0.05 above its scale at Start on each axis and back, looping with an
 * elastic ease; an object at 1,1,1 swings to 1.05.
 */
using UnityEngine;

public class ScaleBtnEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
		iTween.ScaleTo (gameObject , iTween.Hash("x",gameObject.transform.localScale.x+0.05f,
			                                        "y",gameObject.transform.localScale.y+0.05f,
			                                        "z",gameObject.transform.localScale.z+0.05f,
			                                        "time",0.5f,
		                                        "easetype",iTween.EaseType.easeOutElastic,
		                                        "loopType",iTween.LoopType.pingPong)); 
	}
}
