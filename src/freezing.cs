/*
 * Drives a timed scene in which the object picked by GameManager.Instance.color (1 black, 2 red, 3
 * pink) rides in, the machine works on it, and it rides out before a celebration. Start begins
 * bar_loop and a two-second slide in; w8 then stops the rail sound and the bar and enables the
 * machine button. btn pauses the machine and starts action, which runs smoke for five seconds,
 * restarts the rail and bar, and slides the object out to x 11. Two seconds later action runs
 * celebrations, which fades in "next", whose handler loads scene 11.
 */
using UnityEngine;
using System.Collections;

public class freezing : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
		StartCoroutine("bar_loop");
		
		
		if(GameManager.Instance.color == 1){
			
			GameObject.Find ("railSound").GetComponent<AudioSource>().Play ();
			
			iTween.MoveTo(GameObject.Find("black"),iTween.Hash(
				"x",-0.08f,
				"y",-1f,
				"time",2.0f,
				"easeType",iTween.EaseType.linear
				));
			
			
			
			// Matches the 2.0 s linear slide, so w8 runs as the object reaches (-0.08, -1).
			Invoke ("w8",2.0f);
		}
		
		if(GameManager.Instance.color == 2){
			
			GameObject.Find ("railSound").GetComponent<AudioSource>().Play ();
			
			iTween.MoveTo(GameObject.Find("red"),iTween.Hash(
				"x",-0.08f,
				"y",-1f,
				"time",2.0f,
				"easeType",iTween.EaseType.linear
				));
			
			
			Invoke ("w8",2.0f);
			
		}
		
		if(GameManager.Instance.color == 3){
			
			GameObject.Find ("railSound").GetComponent<AudioSource>().Play ();
			
			
			
			iTween.MoveTo(GameObject.Find("pink"),iTween.Hash(
				"x",-0.08f,
				"y",-1f,
				"time",2.0f,
				"easeType",iTween.EaseType.linear
				));
			
			
			Invoke ("w8",2.0f);
			
		}
		
	}
	
	
	/// <summary>
	/// Flips the bar horizontally every 0.1 s by mirroring its x scale, then starts a fresh copy of
	/// itself by name; that name is what StopCoroutine("bar_loop") in w8 and action uses to end the
	/// loop.
	/// </summary>
	private IEnumerator bar_loop(){
		
		GameObject.Find("bar").transform.localScale = new Vector2(1,1);
		
		yield return new WaitForSeconds(0.1f);
		
		GameObject.Find("bar").transform.localScale = new Vector2(-1,1);
		
		yield return new WaitForSeconds(0.1f);
		
		
		StartCoroutine("bar_loop");
		
	}
	
	void w8(){
		GameObject.Find ("pick").GetComponent<AudioSource>().Play ();
		
		GameObject.Find ("railSound").GetComponent<AudioSource>().Stop ();
		
		GameObject.Find("machine").GetComponent<tk2dButton>().enabled = true;
		
		GameObject.Find("machine").AddComponent<PlayButtonTween>();
		
		StopCoroutine("bar_loop");
		
	}
	
	void btn(){
		
		GameObject.Find("machine").GetComponent<tk2dButton>().enabled = false;
		iTween.Pause(GameObject.Find("machine"));
		
		
		
		StartCoroutine ("action");
		
	}
	
	private IEnumerator action() {
		
		yield return new WaitForSeconds(0.1f);
		
		// Snaps the machine to (-2.99, 3.53) in 0.1 s; the 0.1 s wait after it lets that move end
		// before the ping-pong tween takes over.
		iTween.MoveTo(GameObject.Find("machine"),iTween.Hash(
			"x",-2.99f,
			"y",3.53f,
			"time",0.1f,
			"easeType",iTween.EaseType.linear
			));
		
		
		yield return new WaitForSeconds(0.1f);
		
		
		// pingPong runs between x -2.99 and 3.06 at two seconds per leg until iTween.Pause halts
		// it after the five-second smoke phase, about two and a half legs.
		iTween.MoveTo(GameObject.Find("machine"),iTween.Hash(
			"x",3.06f,
			"y",3.53f,
			"time",2.0f,
			"easeType",iTween.EaseType.linear,
			"loopType",iTween.LoopType.pingPong
			)); 
		
		
		GameObject.Find ("smoke1").GetComponent<ParticleSystem>().Play ();
		
		GameObject.Find ("smoke2").GetComponent<ParticleSystem>().Play ();
		
		GameObject.Find ("smoke_s").GetComponent<AudioSource>().Play ();
		
		
		yield return new WaitForSeconds(5.0f);
		
		GameObject.Find ("smoke1").GetComponent<ParticleSystem>().Stop ();
		GameObject.Find ("smoke2").GetComponent<ParticleSystem>().Stop ();
		
		GameObject.Find ("smoke_s").GetComponent<AudioSource>().Stop ();
		
		iTween.Pause (GameObject.Find("machine"));
		
		GameObject.Find ("railSound").GetComponent<AudioSource>().Play ();
		
		
		StartCoroutine("bar_loop");
		
		
		if(GameManager.Instance.color == 1){
			
			iTween.MoveTo(GameObject.Find("black"),iTween.Hash(
				"x",11f,
				"y",-1f,
				"time",2.0f,
				"easeType",iTween.EaseType.linear
				));     
			
		}
		
		if(GameManager.Instance.color == 2){
			
			iTween.MoveTo(GameObject.Find("red"),iTween.Hash(
				"x",11f,
				"y",-1f,
				"time",2.0f,
				"easeType",iTween.EaseType.linear
				));     
		}
		
		
		if(GameManager.Instance.color == 3){
			
			
			iTween.MoveTo(GameObject.Find("pink"),iTween.Hash(
				"x",11f,
				"y",-1f,
				"time",2.0f,
				"easeType",iTween.EaseType.linear
				));     
			
		}
		
		
		
		// Waits out the two-second slide to x 11 before stopping the rail sound and the bar.
		yield return new WaitForSeconds(2.0f);
		
		GameObject.Find ("railSound").GetComponent<AudioSource>().Stop ();
		
		StopCoroutine("bar_loop");
		
		StartCoroutine(celebrations());		
		
		
		
	}
	
	private IEnumerator celebrations(){
		
		//Taao Taao Taao....
		
		GameObject.Find ("task_s").GetComponent<AudioSource>().Play ();
		
		GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Play();		
		
		yield return new WaitForSeconds(0.5f);
		
		//Jadoodi Jadoodi....
		
		GameObject.Find ("jadoSound").GetComponent<AudioSource>().Play ();
		
		yield return new WaitForSeconds(0.5f);
		
		//Gne-gne-gnezit....
		
		GameObject.Find ("dustSound").GetComponent<AudioSource>().Play ();
		
		
		for(int i=0;i<10;i++)
		{
			
			GameObject.Find("next").GetComponent<tk2dSprite>().color = new Color(1,1,1,GameObject.Find("next").GetComponent<tk2dSprite>().color.a + 0.1f);
			yield return new WaitForSeconds(0.2f);
		}
		
		GameObject.Find("next").AddComponent<ScaleBtnEffect>();
		
		GameObject.Find("next").GetComponent<tk2dButton>().enabled = true;		
		
	}
	
	private void next()
	{
		
		Application.LoadLevel(11);
		
	}
	
	void Update () {
		
		
	}
}
