/*
 * Plays a staged sequence chosen by GameManager.Instance.color, where 1, 2 and 3 select the black,
 * red and pink objects; any other value skips every branch, so nothing is shown or enabled. Start
 * scales the chosen object in, w8 one second later drops its matching "_d" object, and w81 one
 * second after that enables that object's button. The click handlers move the object into place
 * and start final_action; black takes one extra step through black_d1 first. celebrations then
 * fades in and enables "next", which loads scene 14.
 */
using UnityEngine;
using System.Collections;

public class designing : MonoBehaviour {
	
	void Start () {
		ShowAds.Instance.ShowUnityAd();
		
		GameObject.Find ("swish_ding").GetComponent<AudioSource>().Play ();
		
		if(GameManager.Instance.color == 1){
			
			iTween.ScaleTo(GameObject.Find("black"),iTween.Hash(
				"x",1.0f,
				"y",1.0f,
				"time",1.0f,
				"easeType",iTween.EaseType.easeOutBounce
				));
			
			// w8 is called by name one second later, matching the one-second scale tween, so the
			// drop starts as the scale-in ends.
			Invoke("w8",1.0f);
			
		}
		
		
		if(GameManager.Instance.color == 2){
			
			iTween.ScaleTo(GameObject.Find("red"),iTween.Hash(
				"x",1.0f,
				"y",1.0f,
				"time",1.0f,
				"easeType",iTween.EaseType.easeOutBounce
				));
			
			Invoke("w8",1.0f);
		}
		
		if(GameManager.Instance.color == 3){
			
			iTween.ScaleTo(GameObject.Find("pink"),iTween.Hash(
				"x",1.0f,
				"y",1.0f,
				"time",1.0f,
				"easeType",iTween.EaseType.easeOutBounce
				));
			
			Invoke("w8",1.0f);
		}
		
	}
	
	void w8(){
		
		GameObject.Find ("drop").GetComponent<AudioSource>().Play ();
		
		if(GameManager.Instance.color == 1){
			
			
			iTween.MoveTo(GameObject.Find("black_d"),iTween.Hash(
				"x",2.26f,
				"y",-0.712f,
				"time",1.0f,
				"easeType",iTween.EaseType.easeOutBounce
				)); 
			
			// The button is enabled in w81 only after this one-second bounce has finished.
			Invoke ("w81",1.0f);
			
		}
		
		if(GameManager.Instance.color == 2){
			
			iTween.MoveTo(GameObject.Find("red_d"),iTween.Hash(
				"x",2.26f,
				"y",-0.712f,
				"time",1.0f,
				"easeType",iTween.EaseType.easeOutBounce
				)); 
			
			Invoke ("w81",1.0f);
		}
		
		if(GameManager.Instance.color == 3){
			
			iTween.MoveTo(GameObject.Find("pink_d"),iTween.Hash(
				"x",2.26f,
				"y",-0.712f,
				"time",1.0f,
				"easeType",iTween.EaseType.easeOutBounce
				));
			
			Invoke ("w81",1.0f);
			
		}
		
	}
	
	void w81(){
		
		if(GameManager.Instance.color == 1){
			
			// Enables the button and then adds PlayButtonTween; the click handler later disables
			// the button again and pauses iTween on the same object.
			GameObject.Find("black_d").GetComponent<tk2dButton>().enabled = true;
			
			GameObject.Find("black_d").AddComponent<PlayButtonTween>();
		}
		
		if(GameManager.Instance.color == 2){
			
			GameObject.Find("red_d").GetComponent<tk2dButton>().enabled = true;
			
			GameObject.Find("red_d").AddComponent<PlayButtonTween>();
		}
		
		if(GameManager.Instance.color == 3){
			
			GameObject.Find("pink_d").GetComponent<tk2dButton>().enabled = true;
			
			GameObject.Find("pink_d").AddComponent<PlayButtonTween>();
		}
	}
	
	private void black_d() 
	{
		
		
		GameObject.Find("black_d").GetComponent<tk2dButton>().enabled = false;
		
		// Pauses tweens already running on black_d before the MoveTo below starts a new one.
		iTween.Pause(GameObject.Find("black_d"));
		
		GameObject.Find ("swishSound").GetComponent<AudioSource>().Play ();	
		GameObject.Find ("drop").GetComponent<AudioSource>().Play ();
		
		
		iTween.MoveTo(GameObject.Find("black_d"),iTween.Hash(
			"x",-0.0298f,
			"y",-0.6752f,
			"time",1.0f,
			"easeType",iTween.EaseType.easeOutQuad
			));
		
		
		// black_d1 drops to the same point (2.26, -0.712) that black_d held, and black_w8 enables
		// it after the one-second bounce; its own handler black_d1 then starts final_action.
		iTween.MoveTo(GameObject.Find("black_d1"),iTween.Hash(
			"x",2.26f,
			"y",-0.712f,
			"time",1.0f,
			"easeType",iTween.EaseType.easeOutBounce
			));
		
		Invoke("black_w8",1.0f);
		
		
		
		
	}
	
	void black_w8(){
		
		GameObject.Find("black_d1").GetComponent<tk2dButton>().enabled = true;
		
		GameObject.Find("black_d1").AddComponent<PlayButtonTween>();
		
	}
	
	private void black_d1() 
	{
		
		GameObject.Find("black_d1").GetComponent<tk2dButton>().enabled = false;
		
		iTween.Pause(GameObject.Find("black_d1"));
		
		GameObject.Find ("swishSound").GetComponent<AudioSource>().Play ();	
		
		iTween.MoveTo(GameObject.Find("black_d1"),iTween.Hash(
			"x",0.74f,
			"y",-0.263f,
			"time",1.0f,
			"easeType",iTween.EaseType.easeOutQuad
			));
		
		
		// Red and pink start final_action from their first click; black reaches this only after
		// its second.
		StartCoroutine("final_action");
		
	}
	
	private void red_d() 
	{
		
		
		GameObject.Find("red_d").GetComponent<tk2dButton>().enabled = false;
		
		
		iTween.Pause(GameObject.Find("red_d"));
		
		
		GameObject.Find ("swishSound").GetComponent<AudioSource>().Play ();	
		GameObject.Find ("drop").GetComponent<AudioSource>().Play ();
		
		
		iTween.MoveTo(GameObject.Find("red_d"),iTween.Hash(
			"x",0.97f,
			"y",0.74f,
			"time",1.0f,
			"easeType",iTween.EaseType.easeOutQuad
			));
		
		StartCoroutine("final_action");
		
		
		
	}
	
	
	
	private void pink_d() 
	{
		
		GameObject.Find("pink_d").GetComponent<tk2dButton>().enabled = false;
		
		
		iTween.Pause(GameObject.Find("pink_d"));
		
		
		GameObject.Find ("swishSound").GetComponent<AudioSource>().Play ();	
		GameObject.Find ("drop").GetComponent<AudioSource>().Play ();
		
		
		iTween.MoveTo(GameObject.Find("pink_d"),iTween.Hash(
			"x",0.51f,
			"y",-0.62f,
			"time",1.0f,
			"easeType",iTween.EaseType.easeOutQuad
			));
		
		
		
		StartCoroutine("final_action");
		
		
		
	}
	
	private IEnumerator final_action(){
		
		yield return new WaitForSeconds(1.0f);
		
		StartCoroutine(celebrations());
		
		
	}
	
	void Update () {
		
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
		
		
		// Each of the 10 passes adds 0.1 to the sprite's alpha and resets its RGB to white, 0.2 s
		// apart; from an alpha of 0 this reaches 1.0 after 2 s.
		for(int i=0;i<10;i++)
		{
			
			GameObject.Find("next").GetComponent<tk2dSprite>().color = new Color(1,1,1,GameObject.Find("next").GetComponent<tk2dSprite>().color.a + 0.1f);
			yield return new WaitForSeconds(0.2f);
			
		}
		
		GameObject.Find("next").AddComponent<ScaleBtnEffect>();
		
		// The button is enabled only once the fade is done and ScaleBtnEffect has been added.
		GameObject.Find("next").GetComponent<tk2dButton>().enabled = true;		
		
	}
	
	
	private void next()
	{
		
		Application.LoadLevel(14);
		
		
	}
	
	
}
