/*
 * Plays a fixed wool-pressing animation that takes no input. Start shows an ad and starts the bar
 * flicker. It then calls rotate, which spins w1 to w3 and shakes the machine, and starts strt,
 * which moves and shrinks w11, w22 and w33 into one local point while particles run. About 7 s in,
 * strt stops the bar, the particles, the sounds and, through stop, every spin and shake tween. It
 * then runs celebrations, which fades in next; next records level 6 and loads scene 16.
 */
using UnityEngine;
using System.Collections;

public class wool_pressing : MonoBehaviour {

	void Start () 
	{
		ShowAds.Instance.ShowUnityAd();

		StartCoroutine("bar_loop");

		rotate();

		StartCoroutine("strt");
	}

	/// <summary>
	/// Flips bar every 0.1 s by restarting itself by name; strt halts the chain with
	/// StopCoroutine("bar_loop").
	/// </summary>
	IEnumerator bar_loop()
	{
		GameObject.Find("bar").transform.localScale = new Vector2(1f, 1f);
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("bar").transform.localScale = new Vector2(-1f, 1f);
		yield return new WaitForSeconds(0.1f);
		StartCoroutine("bar_loop");
	}

	IEnumerator strt()
	{
		yield return new WaitForSeconds(0.4f);
		// Each piece travels to local (-2.62, -1.28) over 2 s while it shrinks to zero.
		iTween.MoveTo (GameObject.Find ("w11"), iTween.Hash ("x", -2.62f, "y", -1.28f, "time", 2f, "islocal", true, "easeType", iTween.EaseType.linear));
		iTween.ScaleTo (GameObject.Find ("w11"), iTween.Hash ( "x", 0f, "y", 0f,"time", 2f, "islocal", true, "easeType", iTween.EaseType.linear));

		yield return new WaitForSeconds(1f);
		GameObject.Find ("wool1_p").GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds(0.15f);
		GameObject.Find ("wool2_p").GetComponent<ParticleSystem> ().Play ();

		iTween.MoveTo (GameObject.Find ("w22"), iTween.Hash ("x", -2.62f, "y", -1.28f, "time", 2f, "islocal", true, "easeType", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.6f);
		// Scaling starts 0.6 s after the move, so when w22 arrives 1.4 s of its shrink has
		// elapsed, and it finishes 0.6 s after stopping.
		iTween.ScaleTo (GameObject.Find ("w22"), iTween.Hash ( "x", 0f, "y", 0f,"time", 2f, "islocal", true, "easeType", iTween.EaseType.linear));

	


		yield return new WaitForSeconds(1.3f);
		iTween.MoveTo (GameObject.Find ("w33"), iTween.Hash ("x", -2.62f, "y", -1.28f, "time", 2f, "islocal", true, "easeType", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.6f);
		iTween.ScaleTo (GameObject.Find ("w33"), iTween.Hash ( "x", 0f, "y", 0f,"time", 2f, "islocal", true, "easeType", iTween.EaseType.linear));
		yield return new WaitForSeconds(3f);
		// Reached 7.05 s after strt begins (0.4+1+0.15+0.6+1.3+0.6+3).
		StopCoroutine("bar_loop");
		GameObject.Find ("wool1_p").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("dust").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find("gasLeakSound").GetComponent<AudioSource>().Stop();
		GameObject.Find("machineSound").GetComponent<AudioSource>().Stop();

		// Freezes the machine shake and the wheel spins; wool2_p and rushAirSound run 2.6 s
		// longer.
		stop();

		yield return new WaitForSeconds(2.6f);
		GameObject.Find("rushAirSound").GetComponent<AudioSource>().Stop();
		GameObject.Find ("wool2_p").GetComponent<ParticleSystem> ().Stop ();
		yield return new WaitForSeconds(1f);
		StartCoroutine(celebrations());
	}

	IEnumerator celebrations()
	{
		GameObject.Find("task_s").GetComponent<AudioSource>().Play();
		GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("jadoSound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("dustSound").GetComponent<AudioSource>().Play();
		
		for(int i=0; i<10; i++)
		{
			
			GameObject.Find("next").GetComponent<tk2dSprite>().color=new Color(1,1,1, GameObject.Find("next").GetComponent<tk2dSprite>().color.a + 0.1f);
			yield return new WaitForSeconds(0.2f);
		}
		// Stops taskparticles after the 2 s fade and waits 1 s more before next becomes usable.
		GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Stop();
		yield return new WaitForSeconds(1f);


		GameObject.Find("next").AddComponent<ScaleBtnEffect>();
		GameObject.Find ("next").GetComponent<tk2dButton> ().enabled = true;
		
	}
	
	void next()
	{
		// Stores level 6 before switching to the scene at build index 16.
		levelSelectScript.setLevel(6);
		Application.LoadLevel(16);
	}



	void Update () 
	{
	
	}

	void rotate()
	{
		iTween.ShakeScale(GameObject.Find("machine"), iTween.Hash("x",0.0025f,"y",0.0025f, "time", 0.15f, "easeType", iTween.EaseType.linear,"loopType", iTween.LoopType.loop));
		iTween.RotateTo(GameObject.Find("w1"), iTween.Hash("z", -1500f, "time", 3.5f, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop ));
		// w2 turns the opposite way. The three loops take 3.5, 3 and 2 s per 1500 degrees, so each
		// wheel spins at a different rate.
		iTween.RotateTo(GameObject.Find("w2"), iTween.Hash("z", 1500f, "time", 3f, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop ));
		iTween.RotateTo(GameObject.Find("w3"), iTween.Hash("z", -1500f, "time", 2f, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop ));

		iTween.Resume(GameObject.Find("w1"));
		iTween.Resume(GameObject.Find("w2"));
		iTween.Resume(GameObject.Find("w3"));
	}

	void stop()
	{
		iTween.Pause (GameObject.Find ("machine"));
		iTween.Pause(GameObject.Find("w1"));
		iTween.Pause(GameObject.Find("w2"));
		iTween.Pause(GameObject.Find("w3"));

	}


}
