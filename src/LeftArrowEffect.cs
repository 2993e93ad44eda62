/*
 * Makes the object bob sideways forever. It tweens the object 0.2 units right of its position at
 * Start and back, each leg taking 0.5 seconds with a sine ease-out.
 */
using UnityEngine;

public class LeftArrowEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// The target z is 0, so an object at another depth also moves in z.
		iTween.MoveTo (gameObject , iTween.Hash("position",new Vector3
			                                        (gameObject.transform.position.x + 0.2f,gameObject.transform.position.y,0.0f),
		                                        "easeType",iTween.EaseType.easeOutSine,
		                                        "time",0.5f,
		                                        "loopType",iTween.LoopType.pingPong)); 
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
