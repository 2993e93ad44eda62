/*
 * Lowers the sprite's alpha in steps 0.3 seconds apart until it reaches 0 or below, starting a
 * fresh coroutine for each step.
 */
using UnityEngine;
using System.Collections;

public class FadeOut : MonoBehaviour 
{
	public float Fading_Speed = 0.1f;
	
	void Start()
	{
		StartCoroutine(fadeOut());
	}
	
	IEnumerator fadeOut()
	{
		// The step uses one frame's time, not the 0.3 second wait, and colour is forced to white.
		gameObject.GetComponent<tk2dSprite>().color = new Color
			(1,1,1,gameObject.GetComponent<tk2dSprite>().color.a - (Fading_Speed * Time.deltaTime));
		
		yield  return new WaitForSeconds(.3f);
		
		if(gameObject.GetComponent<tk2dSprite>().color.a > 0.0f)
			StartCoroutine(fadeOut());
		else
			StopCoroutine(fadeOut());
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}
