/*
 * Raises the sprite's alpha in steps 0.3 seconds apart until it reaches 1, starting a fresh
 * coroutine for each step.
 */
using UnityEngine;
using System.Collections;

public class FadeIn : MonoBehaviour 
{ 
	public float Fading_Speed = 0.1f;
	
	void Start()
	{
		StartCoroutine(fadeIn());
	}

	IEnumerator fadeIn()
	{
		// Each step adds Fading_Speed times one frame's time; at 60 fps the default 0.1 adds about
		// 0.0017.
		gameObject.GetComponent<tk2dSprite>().color = new Color
			(1,1,1,gameObject.GetComponent<tk2dSprite>().color.a + (Fading_Speed * Time.deltaTime));
		
		yield  return new WaitForSeconds(.3f);
		
		if(gameObject.GetComponent<tk2dSprite>().color.a < 1.0f)
			StartCoroutine(fadeIn());
		else
			StopCoroutine(fadeIn());
	}
	// Update is called once per frame
	void Update () 
	{
	}
}
