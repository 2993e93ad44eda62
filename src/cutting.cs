/*
 * Runs a machine scene: a bar slides in while a rail sound plays, then the handle becomes a
 * pulsing button. Each press plays a cutting sequence. The static scene_count counts presses
 * across reloads of level 6: the first two presses reload that scene, and the third plays a
 * celebration that unlocks the next button, which loads level 7.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class cutting : MonoBehaviour {

	/// <summary>
	/// Static, so it survives Application.LoadLevel, and no code here resets it.
	/// </summary>
	public static int scene_count=0;
	// Use this for initialization
	void Start () {
		GameObject.Find("railSound").GetComponent<AudioSource>().Play();
		iTween.MoveTo (GameObject.Find("bar1"), iTween.Hash("x",0f, "y",-1.31f,"time",1.5f,"easeType",iTween.EaseType.linear));
		// w8 runs after 1.5 seconds, the bar's slide time, so the rail sound and bar flicker end
		// as the bar arrives.
		Invoke("w8",1.5f);
		// Started by name so that StopCoroutine("bar_loop") can stop it; Unity's string-based stop
		// only affects coroutines started by string.
		StartCoroutine("bar_loop");

	}
	 IEnumerator bar_loop()
	{
		// Flipping the x scale between 1 and -1 every 0.1 seconds mirrors the bar back and forth.
		// Each cycle starts a new copy of itself by name.
		GameObject.Find("bar").transform.localScale = new Vector2(1,1);
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("bar").transform.localScale = new Vector2(-1,1);
		yield return new WaitForSeconds(0.1f);
		StartCoroutine("bar_loop");
	}
	void w8()
	{
		GameObject.Find("railSound").GetComponent<AudioSource>().Stop();
		StopCoroutine("bar_loop");
		GameObject.Find("pick").GetComponent<AudioSource>().Play();
		// Enabling the button and adding PlayButtonTween makes the handle pressable and pulsing.
		GameObject.Find("handle").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find ("handle").AddComponent<PlayButtonTween>();
	}

	void handle()
	{scene_count++;
	// The three branches are identical, and a count above 3 starts nothing.
	if(scene_count==1)
		{
		GameObject.Find("handle").GetComponent<tk2dButton>().enabled=false;
			// Pausing the pulse tween and resetting the scale to 1,1 stops the handle mid-pulse
			// before it rotates. The button stays disabled until w8 runs after a reload, so
			// presses during the sequence are ignored.
			iTween.Pause(GameObject.Find("handle"));
			GameObject.Find("handle").transform.localScale = new Vector2(1,1);
			StartCoroutine("action");
		
		}
	if(scene_count==2)
	{
		GameObject.Find("handle").GetComponent<tk2dButton>().enabled=false;
		iTween.Pause(GameObject.Find("handle"));
		GameObject.Find("handle").transform.localScale = new Vector2(1,1);
		StartCoroutine("action");
	}
	if(scene_count==3)
	{
		GameObject.Find("handle").GetComponent<tk2dButton>().enabled=false;
		iTween.Pause(GameObject.Find("handle"));
		GameObject.Find("handle").transform.localScale = new Vector2(1,1);
		StartCoroutine("action");
	}
	}
	IEnumerator action()
	{
		// The wheel keeps spinning in a looping rotation until iTween.Stop further down.
		iTween.RotateTo(GameObject.Find("wheel"), iTween.Hash("z",15000f, "islocal",true,"speed",200f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		GameObject.Find("machineSound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.5f);
		iTween.RotateTo(GameObject.Find("handle"), iTween.Hash("z",285f, "time",1f,"easeType",iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(1);
		iTween.RotateTo(GameObject.Find("liver"), iTween.Hash("x",-180f,"time",1f,"easeType",iTween.EaseType.easeOutBounce));
		iTween.MoveTo (GameObject.Find("liver"), iTween.Hash("x",.77f,"y",-1.95f,"time",1f,"islocal",true,"easeType",iTween.EaseType.linear));
		
		
		iTween.MoveTo (GameObject.Find("machine"), iTween.Hash("x",0.101f, "y",1.11f,"time",2f,"easeType",iTween.EaseType.easeOutQuad));
		
		yield return new WaitForSeconds (2);
		GameObject.Find("machineSound1").GetComponent<AudioSource>().Play();
		GameObject.Find("bar1").transform.localScale = new Vector2(0,0);
		GameObject.Find("cutted_bar1").transform.localScale = new Vector2(0,0);
		GameObject.Find("pes").transform.localScale = new Vector2(1,1);
		yield return new WaitForSeconds(0.3f);
		iTween.MoveTo (GameObject.Find("machine"), iTween.Hash("x",0.101f, "y",3.07f,"time",2f,"easeType",iTween.EaseType.easeInQuad));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("machineSound").GetComponent<AudioSource>().Stop();
		iTween.RotateTo(GameObject.Find("handle"), iTween.Hash("z",0f, "time",1f,"easeType",iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(1.5f);
		GameObject.Find("railSound").GetComponent<AudioSource>().Play();
		StartCoroutine("bar_loop");
		iTween.MoveTo (GameObject.Find("pes"), iTween.Hash("x",7.7f, "y",0f,"time",2f,"easeType",iTween.EaseType.linear));
		yield return new WaitForSeconds(2);
		GameObject.Find("railSound").GetComponent<AudioSource>().Stop();
		StopCoroutine("bar_loop");
		iTween.Stop(GameObject.Find("wheel"));
		yield return new WaitForSeconds(2.5f);
		
		// The waits add up to 10.3 seconds (0.5+1+2+0.3+0.5+1.5+2+2.5) from the press to this
		// check.
		if(scene_count==1)
			Application.LoadLevel(6);
		if(scene_count==2)
			Application.LoadLevel(6);
		if(scene_count==3)
			StartCoroutine(celebrations());
	}
	IEnumerator celebrations()
	{
		GameObject.Find("task_s").GetComponent<AudioSource>().Play();
		GameObject.Find ("taskparticles").GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("jadoSound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("dustSound").GetComponent<AudioSource>().Play();
		// Ten steps of 0.1 alpha, 0.2 seconds apart, raise next's alpha by 1.0 over 2 seconds, for
		// example from 0 to fully opaque.
		for (int i = 0; i < 10; i++)
		{
			GameObject.Find("next").GetComponent<tk2dSprite>().color = new Color
				(1,1,1,GameObject.Find("next").GetComponent<tk2dSprite>().color.a + 0.1f);
			yield return new WaitForSeconds(0.2f);
		}
		GameObject.Find ("taskparticles").GetComponent<ParticleSystem>().Stop();
		
		
		// The button is enabled only after the fade, so next cannot be pressed earlier.
		GameObject.Find ("next").AddComponent<ScaleBtnEffect>();
		GameObject.Find("next").GetComponent<tk2dButton>().enabled=true;
	}
	
	void next()
	{
		Application.LoadLevel(7);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
