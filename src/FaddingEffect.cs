/*
 * Makes the sprite pulse by moving its alpha down to 0 and back up to 1 at one unit per second,
 * about one second each way; while fading is true, alpha falls.
 */
using UnityEngine;

public class FaddingEffect : MonoBehaviour {
	
	public bool fading;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (fading) {
			// Red, green and blue are forced to white on every frame.
			gameObject.GetComponent<tk2dSprite>().color = new Color (1, 1, 1, gameObject.GetComponent<tk2dSprite>().color.a - (1.0f*Time.deltaTime));
			if (gameObject.GetComponent<tk2dSprite>().color.a <= 0.0f){
				fading=false;
			}
			
		}
		
		else if (fading == false) {
			gameObject.GetComponent<tk2dSprite>().color = new Color (1, 1, 1, gameObject.GetComponent<tk2dSprite>().color.a + (1.0f*Time.deltaTime));
			if (gameObject.GetComponent<tk2dSprite>().color.a >= 1.0f){
				fading=true;
			}
		}
	}
}
