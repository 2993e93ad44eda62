/*
 * Runs a four-step machine sequence driven by the handle. Start plays an intro move of hats while
 * bar flickers, and after 2 s w8 enables the handle. Each handle call advances scene_count and
 * starts the matching action coroutine. Each action disables the handle, lowers and shakes the
 * machine, swaps an h sprite for its white version, raises the machine and re-enables the handle.
 * action1 creates the looping machine and wheel tweens, and actions 2 to 4 only pause and resume
 * them, so the steps must run in order. The fourth step ends with celebrations, which fades in
 * next; the next method loads scene 8.
 */
using UnityEngine;
using System.Collections;

public class whitner : MonoBehaviour {

	/// <summary>
	/// Counts handle calls. Only the values 1 to 4 start an action, and the counter is never reset.
	/// </summary>
	private int scene_count;
	void Start () 
	{
		GameObject.Find("railSound").GetComponent<AudioSource>().Play();
		StartCoroutine("bar_loop");

		// The move takes 2 s, the same as the Invoke delay below, so w8 runs as the move ends.
		iTween.MoveTo (GameObject.Find ("hats"), iTween.Hash ("x", 0f, "y", 0f, "time", 2f, "islocal", true, "easeType", iTween.EaseType.linear));
		Invoke ("w8", 2f);
	}

	/// <summary>
	/// Flips bar horizontally every 0.1 s. Each run starts a fresh copy by name before it ends, so
	/// only StopCoroutine("bar_loop") halts the chain.
	/// </summary>
	IEnumerator bar_loop()
	{
		GameObject.Find("bar").transform.localScale = new Vector2(1f, 1f);
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("bar").transform.localScale = new Vector2(-1f, 1f);
		yield return new WaitForSeconds(0.1f);
		StartCoroutine("bar_loop");
	}

	void w8()
	{
		GameObject.Find("railSound").GetComponent<AudioSource>().Stop();
		GameObject.Find("pick").GetComponent<AudioSource>().Play();
		StopCoroutine("bar_loop");
		// Handle input stays off until the intro has finished.
		GameObject.Find ("handle").GetComponent<tk2dButton> ().enabled= true;
		GameObject.Find ("handle").AddComponent<PlayButtonTween> ();
	}


	void handle()
	{
		// Every branch disables the handle's tk2dButton, and only the started action turns it back
		// on. For action1 that takes about 7.6 s (0.5+1+2+2+0.1+1+1).
		scene_count+=1;

		if(scene_count==1)
		{
			 GameObject.Find("handle").GetComponent<tk2dButton>().enabled= false;
			iTween.Pause(GameObject.Find("handle"));
			// Pins the handle at unit scale, whatever its paused tween had done to it.
			GameObject.Find("handle").transform.localScale = new Vector2(1f, 1f);

			StartCoroutine("action1");
		}
		if(scene_count==2)
		{
			 GameObject.Find("handle").GetComponent<tk2dButton>().enabled= false;
			iTween.Pause(GameObject.Find("handle"));
			GameObject.Find("handle").transform.localScale = new Vector2(1f, 1f);

			StartCoroutine("action2");
		}
		if(scene_count==3)
		{
			GameObject.Find("handle").GetComponent<tk2dButton>().enabled= false;
			iTween.Pause(GameObject.Find("handle"));
			GameObject.Find("handle").transform.localScale = new Vector2(1f, 1f);

			StartCoroutine("action3");
		}
		if(scene_count==4)
		{	
			   GameObject.Find ("handle").GetComponent<tk2dButton> ().enabled= false;
				iTween.Pause (GameObject.Find ("handle"));
						GameObject.Find ("handle").transform.localScale = new Vector2 (1f, 1f);

				StartCoroutine ("action4");
		}
	}

	IEnumerator action1()
	{
		
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("roboticSound").GetComponent<AudioSource>().Play();
		// The handle swings to 285 degrees here and back to 0 once the machine lifts.
		iTween.RotateTo (GameObject.Find ("handle"), iTween.Hash ("z", 285f, "time", 1f, "easeType", iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(1f);
		iTween.RotateTo(GameObject.Find("liver"), iTween.Hash("x", -180f, "time", 1f, "easeType", iTween.EaseType.easeOutBounce));
		// liver drops to local y -1.16 here and returns to -0.97 once the machine rises.
		iTween.MoveTo(GameObject.Find("liver"), iTween.Hash("x", 0.46f, "y",-1.16f, "time", 1f, "islocal",true,"easeType", iTween.EaseType.linear));
		// Lowers the machine over 2 s; the wait that follows matches that time.
		iTween.MoveTo(GameObject.Find("machine"), iTween.Hash("x", -3.09f, "y",0.147f, "time", 2f,"easeType", iTween.EaseType.easeOutQuad));
		

		yield return new WaitForSeconds(2f);
		GameObject.Find("machineSound").GetComponent<AudioSource>().Play();
		// These two looping tweens are created only here. Actions 2 to 4 resume them, so action1
		// must run first.
		iTween.ShakeScale(GameObject.Find("machine"), iTween.Hash("x",0.015f,"y",0.015f, "time", 0.15f, "easeType", iTween.EaseType.linear,"loopType", iTween.LoopType.loop));
		iTween.RotateTo(GameObject.Find("wheel"), iTween.Hash("z", -2500f, "time", 2.5f, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop ));
		// Swaps visibility by scale: h1_white is shown and h1 collapses to zero.
		GameObject.Find("h1_white").transform.localScale = new Vector2(1f, 1f);
		GameObject.Find("h1").transform.localScale = new Vector2(0f, 0f);

		yield return new WaitForSeconds(2f);
		GameObject.Find("machineSound").GetComponent<AudioSource>().Stop();

		// Pausing instead of stopping keeps the loop tweens alive for the later Resume calls.
		iTween.Pause(GameObject.Find("machine"));
		iTween.Pause(GameObject.Find("wheel"));
		yield return new WaitForSeconds(0.1f);
		// Lifts the machine straight up before the sideways slide below.
		iTween.MoveTo(GameObject.Find("machine"), iTween.Hash("x", -3.09f, "y",2.51f, "time", 1f,"easeType", iTween.EaseType.easeOutQuad));
		iTween.RotateTo (GameObject.Find ("handle"), iTween.Hash ("z", 0f, "time", 1f, "easeType", iTween.EaseType.easeOutBounce));
		iTween.RotateTo(GameObject.Find("liver"), iTween.Hash("x", -180f, "time", 1f, "easeType", iTween.EaseType.easeOutBounce));
		iTween.MoveTo(GameObject.Find("liver"), iTween.Hash("x", 0.46f, "y",-0.97f, "time", 1f, "islocal",true,"easeType", iTween.EaseType.linear));


		yield return new WaitForSeconds(1f);
		// Slides the machine to x = -1, next to where action2 lowers it (x = -0.99).
		iTween.MoveTo(GameObject.Find("machine"), iTween.Hash("x", -1f, "y",2.61f, "time", 1f,"easeType", iTween.EaseType.easeOutQuad));
		yield return new WaitForSeconds(1f);
		GameObject.Find("roboticSound").GetComponent<AudioSource>().Stop();
		// Re-enables the handle so that the next call can start action2.
		GameObject.Find("handle").GetComponent<tk2dButton> ().enabled= true;
		iTween.Resume(GameObject.Find("handle"));

	}

	/// <summary>
	/// Follows the same timeline as action1 but resumes the existing machine and wheel tweens
	/// instead of creating them, and swaps h2.
	/// </summary>
	IEnumerator action2()
	{
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("roboticSound").GetComponent<AudioSource>().Play();
		iTween.RotateTo (GameObject.Find ("handle"), iTween.Hash ("z", 285f, "time", 1f, "easeType", iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(1f);
		iTween.RotateTo(GameObject.Find("liver"), iTween.Hash("x", -180f, "time", 1f, "easeType", iTween.EaseType.easeOutBounce));
		iTween.MoveTo(GameObject.Find("liver"), iTween.Hash("x", 0.46f, "y",-1.16f, "time", 1f,"islocal",true, "easeType", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("machine"), iTween.Hash("x", -0.99f, "y",0.138f, "time", 2f,"easeType", iTween.EaseType.easeOutQuad));
		
		yield return new WaitForSeconds(2f);
		GameObject.Find("machineSound").GetComponent<AudioSource>().Play();
		 iTween.Resume(GameObject.Find("wheel"));

		iTween.Resume(GameObject.Find("machine"));
		GameObject.Find("h2_white").transform.localScale = new Vector2(1f, 1f);
		GameObject.Find("h2").transform.localScale = new Vector2(0f, 0f);

		yield return new WaitForSeconds(2f);
		GameObject.Find("machineSound").GetComponent<AudioSource>().Stop();
		iTween.Pause(GameObject.Find("machine"));
		iTween.Pause(GameObject.Find("wheel"));
		yield return new WaitForSeconds(0.1f);

		iTween.MoveTo(GameObject.Find("machine"), iTween.Hash("x", -1f, "y",2.61f, "time", 1f,"easeType", iTween.EaseType.easeOutQuad));
		iTween.RotateTo (GameObject.Find ("handle"), iTween.Hash ("z", 0f, "time", 1f, "easeType", iTween.EaseType.easeOutBounce));
		iTween.RotateTo(GameObject.Find("liver"), iTween.Hash("x", -180f, "time", 1f, "easeType", iTween.EaseType.easeOutBounce));
		iTween.MoveTo(GameObject.Find("liver"), iTween.Hash("x", 0.46f, "y",-0.97f, "time", 1f,"islocal",true, "easeType", iTween.EaseType.linear));

		yield return new WaitForSeconds(1f);
		
		// Leaves the machine at x = 1.08, where action3 lowers it.
		iTween.MoveTo(GameObject.Find("machine"), iTween.Hash("x", 1.08f, "y",2.61f, "time", 1f,"easeType", iTween.EaseType.easeOutQuad));
		yield return new WaitForSeconds(1f);
		GameObject.Find("roboticSound").GetComponent<AudioSource>().Stop();
		GameObject.Find("handle").GetComponent<tk2dButton> ().enabled= true;
		iTween.Resume(GameObject.Find("handle"));
	}

	IEnumerator action3()
	{
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("roboticSound").GetComponent<AudioSource>().Play();
		iTween.RotateTo (GameObject.Find ("handle"), iTween.Hash ("z", 285f, "time", 1f, "easeType", iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(1f);
		iTween.RotateTo(GameObject.Find("liver"), iTween.Hash("x", -180f, "time", 1f, "easeType", iTween.EaseType.easeOutBounce));
		iTween.MoveTo(GameObject.Find("liver"), iTween.Hash("x", 0.46f, "y",-1.16f, "time", 1f,"islocal",true, "easeType", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("machine"), iTween.Hash("x", 1.08f, "y",0.16f, "time", 2f,"easeType", iTween.EaseType.easeOutQuad));
		
		yield return new WaitForSeconds(2f);
		GameObject.Find("machineSound").GetComponent<AudioSource>().Play();
		iTween.Resume(GameObject.Find("wheel"));
		
		iTween.Resume(GameObject.Find("machine"));
		GameObject.Find("h3_white").transform.localScale = new Vector2(1f, 1f);
		GameObject.Find("h3").transform.localScale = new Vector2(0f, 0f);
		
		yield return new WaitForSeconds(2f);
		GameObject.Find("machineSound").GetComponent<AudioSource>().Stop();

		
		iTween.Pause(GameObject.Find("machine"));
		iTween.Pause(GameObject.Find("wheel"));
		yield return new WaitForSeconds(0.1f);
		iTween.MoveTo(GameObject.Find("machine"), iTween.Hash("x", 1.08f, "y",2.61f, "time", 1f,"easeType", iTween.EaseType.easeOutQuad));
		iTween.RotateTo (GameObject.Find ("handle"), iTween.Hash ("z", 0f, "time", 1f, "easeType", iTween.EaseType.easeOutBounce));
		iTween.RotateTo(GameObject.Find("liver"), iTween.Hash("x", -180f, "time", 1f, "easeType", iTween.EaseType.easeOutBounce));
		iTween.MoveTo(GameObject.Find("liver"), iTween.Hash("x", 0.46f, "y",-0.97f, "time", 1f,"islocal",true, "easeType", iTween.EaseType.linear));

		
		yield return new WaitForSeconds(1f);
		
		// Ends at x = 2.56; action4 moves it from here to 3.1 during its 2 s descent.
		iTween.MoveTo(GameObject.Find("machine"), iTween.Hash("x", 2.56f, "y",2.61f, "time", 1f,"easeType", iTween.EaseType.easeOutQuad));
		yield return new WaitForSeconds(1f);
		GameObject.Find("roboticSound").GetComponent<AudioSource>().Stop();
		GameObject.Find("handle").GetComponent<tk2dButton> ().enabled= true;
		iTween.Resume(GameObject.Find("handle"));
	}

	/// <summary>
	/// Unlike actions 1 to 3, this one leaves the handle's button disabled. It ends by returning
	/// hats to its local origin and starting celebrations.
	/// </summary>
	IEnumerator action4()
	{
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("roboticSound").GetComponent<AudioSource>().Play();
		iTween.RotateTo (GameObject.Find ("handle"), iTween.Hash ("z", 285f, "time", 1f, "easeType", iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(1f);
		iTween.RotateTo(GameObject.Find("liver"), iTween.Hash("x", -180f, "time", 1f, "easeType", iTween.EaseType.easeOutBounce));
		iTween.MoveTo(GameObject.Find("liver"), iTween.Hash("x", 0.46f, "y",-1.16f, "time", 1f,"islocal",true, "easeType", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("machine"), iTween.Hash("x", 3.1f, "y",0.14f, "time", 2f,"easeType", iTween.EaseType.easeOutQuad));
		
		yield return new WaitForSeconds(2f);
		GameObject.Find("machineSound").GetComponent<AudioSource>().Play();
		iTween.Resume(GameObject.Find("machine"));
		iTween.Resume(GameObject.Find("wheel"));
		GameObject.Find("h4_white").transform.localScale = new Vector2(1f, 1f);
		GameObject.Find("h4").transform.localScale = new Vector2(0f, 0f);
		
		yield return new WaitForSeconds(2f);
		GameObject.Find("machineSound").GetComponent<AudioSource>().Stop();

		
		iTween.Pause(GameObject.Find("machine"));
		iTween.Pause(GameObject.Find("wheel"));
		yield return new WaitForSeconds(0.1f);
		iTween.MoveTo(GameObject.Find("machine"), iTween.Hash("x", 3.1f, "y",2.61f, "time", 1f,"easeType", iTween.EaseType.easeOutQuad));
		iTween.RotateTo (GameObject.Find ("handle"), iTween.Hash ("z", 0f, "time", 1f, "easeType", iTween.EaseType.easeOutBounce));
		iTween.RotateTo(GameObject.Find("liver"), iTween.Hash("x", -180f, "time", 1f, "easeType", iTween.EaseType.easeOutBounce));
		iTween.MoveTo(GameObject.Find("liver"), iTween.Hash("x", 0.46f, "y",-0.97f, "time", 1f,"islocal",true, "easeType", iTween.EaseType.linear));

		
		yield return new WaitForSeconds(1f);
		
		iTween.MoveTo(GameObject.Find("hats"), iTween.Hash("x", 0f, "y",0f, "time", 2f,"islocal",true, "easeType", iTween.EaseType.linear));
		// Waits out the 2 s hats move before the sound stops and celebrations begins.
		yield return new WaitForSeconds(2f);
		GameObject.Find("roboticSound").GetComponent<AudioSource>().Stop();
		StartCoroutine(celebrations());
	}

	/// <summary>
	/// Plays three sounds 0.5 s apart, then fades next in before enabling its button.
	/// </summary>
	IEnumerator celebrations()
	{
		GameObject.Find("task_s").GetComponent<AudioSource>().Play();
		GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("jadoSound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("dustSound").GetComponent<AudioSource>().Play();

		// Raises alpha in ten steps of 0.1, 0.2 s apart, so from alpha 0 next reaches 1.0 after 2
		// s. Each step also resets RGB to white.
		for(int i=0; i<10; i++)
		{
			
			GameObject.Find("next").GetComponent<tk2dSprite>().color=new Color(1,1,1, GameObject.Find("next").GetComponent<tk2dSprite>().color.a + 0.1f);
			yield return new WaitForSeconds(0.2f);
		}
		// The button goes live only after the fade has finished.
		GameObject.Find("next").AddComponent<ScaleBtnEffect>();
		GameObject.Find ("next").GetComponent<tk2dButton> ().enabled = true;

	}

	void next()
	{
		// Loads the scene at build index 8.
		Application.LoadLevel(8);
	}

	void Update () 
	{
	
	}
}
