/*
 * Hands objects b6 down to b1 over one at a time. Start prepares b6, and each public bN method
 * sends object bN off with sounds and a tween, then prepares the next lower-numbered object by
 * adding Drag and ScaleBtnEffect to it. b1 ends the chain by starting final_action, which waits
 * one second and then runs celebrations to play sounds and particles and slide replay, home and
 * rate into view. replay and home load scenes 1 and 0 and reset the shared static
 * cutting.scene_count.
 */
using UnityEngine;
using System.Collections;

public class delivery : MonoBehaviour {
	
	void Start () {
		// Only b6 gets its components here; each later object gets them from the handler of the
		// object before it, so the order b6, b5, ... b1 is fixed by the code.
		ShowAds.Instance.ShowChartboost();
		
		
		GameObject.Find("b6").AddComponent<Drag>();
		
		GameObject.Find("b6").AddComponent<ScaleBtnEffect>();
		
	}
	
	
	void playSwishSound()
	{
		GameObject.Find ("swishSound").GetComponent<AudioSource>().Play ();	
	}
	
	
	public void b6()
	{
		
		// Invoke looks playSwishSound up by name, so renaming it silently drops the swish; the 0.4
		// s delay places it partway through the one-second move below, after the leave sound has
		// started.
		Invoke("playSwishSound",0.4f);
		
		GameObject.Find ("leaveSound").GetComponent<AudioSource>().Play ();	
		
		// Sorting order 8 draws b6 above sprites with lower orders while it moves.
		GameObject.Find ("b6").transform.GetComponent<Renderer>().sortingOrder = 8;
		
		
		
		// Every bN handler tweens to the same point (2.05, -0.442) over one second; easeInBack
		// pulls back slightly before moving forward.
		iTween.MoveTo(GameObject.Find("b6"),iTween.Hash(
			"x",2.05f,
			"y",-0.442f,
			"time",1.0f,
			"easeType",iTween.EaseType.easeInBack
			));
		
		
		GameObject.Find("b5").AddComponent<Drag>();
		
		GameObject.Find("b5").AddComponent<ScaleBtnEffect>();
		
		
	}
	
	
	public void b5()
	{
		Invoke("playSwishSound",0.4f);
		
		GameObject.Find ("leaveSound").GetComponent<AudioSource>().Play ();	
		
		GameObject.Find ("b5").transform.GetComponent<Renderer>().sortingOrder = 8;
		
		
		
		iTween.MoveTo(GameObject.Find("b5"),iTween.Hash(
			"x",2.05f,
			"y",-0.442f,
			"time",1.0f,
			"easeType",iTween.EaseType.easeInBack
			));
		
		
		GameObject.Find("b4").AddComponent<Drag>();
		
		GameObject.Find("b4").AddComponent<ScaleBtnEffect>();
		
		
		
	}
	
	
	public void b4()
	{
		Invoke("playSwishSound",0.4f);
		
		GameObject.Find ("leaveSound").GetComponent<AudioSource>().Play ();	
		
		GameObject.Find ("b4").transform.GetComponent<Renderer>().sortingOrder = 8;
		
		
		
		iTween.MoveTo(GameObject.Find("b4"),iTween.Hash(
			"x",2.05f,
			"y",-0.442f,
			"time",1.0f,
			"easeType",iTween.EaseType.easeInBack
			));
		
		
		GameObject.Find("b3").AddComponent<Drag>();
		
		GameObject.Find("b3").AddComponent<ScaleBtnEffect>();
		
		
		
	}
	
	
	public void b3()
	{
		Invoke("playSwishSound",0.4f);
		
		GameObject.Find ("leaveSound").GetComponent<AudioSource>().Play ();	
		
		GameObject.Find ("b3").transform.GetComponent<Renderer>().sortingOrder = 8;
		
		
		
		iTween.MoveTo(GameObject.Find("b3"),iTween.Hash(
			"x",2.05f,
			"y",-0.442f,
			"time",1.0f,
			"easeType",iTween.EaseType.easeInBack
			));
		
		
		GameObject.Find("b2").AddComponent<Drag>();
		GameObject.Find("b2").AddComponent<ScaleBtnEffect>();
		
		
	}
	
	
	public void b2()
	{
		Invoke("playSwishSound",0.4f);
		
		GameObject.Find ("leaveSound").GetComponent<AudioSource>().Play ();	
		
		GameObject.Find ("b2").transform.GetComponent<Renderer>().sortingOrder = 8;
		
		
		
		iTween.MoveTo(GameObject.Find("b2"),iTween.Hash(
			"x",2.05f,
			"y",-0.442f,
			"time",1.0f,
			"easeType",iTween.EaseType.easeInBack
			));
		
		
		GameObject.Find("b1").AddComponent<Drag>();
		GameObject.Find("b1").AddComponent<ScaleBtnEffect>();
		
		
	}
	
	
	
	public void b1()
	{
		Invoke("playSwishSound",0.4f);
		
		GameObject.Find ("leaveSound").GetComponent<AudioSource>().Play ();	
		
		GameObject.Find ("b1").transform.GetComponent<Renderer>().sortingOrder = 8;
		
		
		
		iTween.MoveTo(GameObject.Find("b1"),iTween.Hash(
			"x",2.05f,
			"y",-0.442f,
			"time",1.0f,
			"easeType",iTween.EaseType.easeInBack
			));
		
		
		// b1 has no successor, so instead of preparing another object it starts the ending;
		// final_action's one-second wait matches the one-second move above.
		StartCoroutine("final_action");
		
		
	}
	
	private IEnumerator final_action()
	{
		
		yield return new WaitForSeconds(1);
		
		
		StartCoroutine(celebrations());
		
		
	}
	
	
	
	/// <summary>
	/// Steps are spaced 0.5 s, 0.5 s, then 1.5 s, so replay starts moving 2.5 s after this
	/// coroutine begins, home at 3.0 s and rate at 3.5 s.
	/// </summary>
	private IEnumerator celebrations()
	{
		
		//Taao Taao Taao....
		
		GameObject.Find ("task_s").GetComponent<AudioSource>().Play ();
		
		GameObject.Find ("taskparticles").GetComponent<ParticleSystem>().Play ();
		
		yield return new WaitForSeconds(0.5f);
		
		//Jadoodi Jadoodi....
		
		GameObject.Find ("jadoSound").GetComponent<AudioSource>().Play ();
		
		yield return new WaitForSeconds(0.5f);
		
		//Gne-gne-gnezit....
		
		GameObject.Find ("dustSound").GetComponent<AudioSource>().Play ();
		
		yield return new WaitForSeconds(1.5f);
		
		
		
		//Swish....
		
		GameObject.Find ("swishSound").GetComponent<AudioSource>().Play ();
		
		
		iTween.MoveTo(GameObject.Find("replay"),iTween.Hash(
			"x",-3.42f,
			"y",-0.67f,
			"time",1.0f,
			"easeType",iTween.EaseType.easeInBack));	
		
		
		
		yield return new WaitForSeconds(0.5f);
		
		//Swish ding....
		
		GameObject.Find ("swish_ding").GetComponent<AudioSource>().Play ();
		
		
		iTween.MoveTo(GameObject.Find("home"),iTween.Hash(
			"x",-3.42f,
			"y",1.24f,
			"time",1.0f,
			"easeType",iTween.EaseType.easeInBack));	
		
		
		
		yield return new WaitForSeconds(0.5f);
		
		//Swish ding....
		
		GameObject.Find ("swish_ding").GetComponent<AudioSource>().Play ();
		
		
		iTween.MoveTo(GameObject.Find("rate"),iTween.Hash(
			"x",-1.598342f,
			"y",0.4020377f,
			"time",1.0f,
			"easeType",iTween.EaseType.easeInBack));	
		
		
	}
	
	
	
	private void replay()
	{
		
		// Resets the shared counter to 0 when going to scene 1; home does the same for scene 0.
		Application.LoadLevel(1);
		cutting.scene_count = 0;
		
		
	}
	
	
	private void home()
	{
		
		Application.LoadLevel(0);
		cutting.scene_count = 0;
		
		
	}
	
	
	private void rate()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game");
		
	}
	
	
	
	void Update () {
		
	}
}
