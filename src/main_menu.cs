/*
 * Animates the menu in order: logo, man, play and rate appear one after another with sounds, each
 * a 0.6 s tween followed by a 0.4 s gap, and only then are the play and rate buttons enabled. play
 * waits 1.5 s through w8 before loading scene 1; rate opens a web address.
 */
using UnityEngine;
using System.Collections;

public class main_menu : MonoBehaviour {
	
	void Start () {
		
		StartCoroutine("strt");

        
		
	}
	
	private IEnumerator strt(){
		
		yield return new WaitForSeconds(0.1f);
		iTween.ScaleTo(GameObject.Find("logo"),iTween.Hash(
			"x",1.0f,
			"y",1.0f,
			"time",0.6f,
			"easeType",iTween.EaseType.easeOutBounce
			));
		yield return new WaitForSeconds(0.6f);
		
		GameObject.Find ("logo").AddComponent<ScaleBtnEffect>();
		GameObject.Find ("logo_s").GetComponent<AudioSource>().Play ();
		
		
		
		
		yield return new WaitForSeconds(0.4f);
		GameObject.Find ("man_s").GetComponent<AudioSource>().Play ();
		iTween.MoveTo(GameObject.Find("man"),iTween.Hash(
			"x",2.38f,
			"y",0f,
			"time",0.6f,
			"easeType",iTween.EaseType.easeOutBack
			));
		yield return new WaitForSeconds(0.6f);
		// LeftArrowEffect is added only after the 0.6 s move ends, just as each effect component
		// here is added after its own tween.
		GameObject.Find ("man").AddComponent<LeftArrowEffect>();
		
		
		yield return new WaitForSeconds(0.4f);
		iTween.ScaleTo(GameObject.Find("play"),iTween.Hash(
			"x",1.0f,
			"y",1.0f,
			"time",0.6f,
			"easeType",iTween.EaseType.easeOutBounce
			));
		yield return new WaitForSeconds(0.6f);
		
		GameObject.Find ("play").AddComponent<PlayButtonTween>();
		GameObject.Find ("play_s").GetComponent<AudioSource>().Play ();
		
		yield return new WaitForSeconds(0.4f);
		iTween.ScaleTo(GameObject.Find("rate"),iTween.Hash(
			"x",1.0f,
			"y",1.0f,
			"time",0.6f,
			"easeType",iTween.EaseType.easeOutBounce
			));
		yield return new WaitForSeconds(0.6f);
		GameObject.Find ("rate").AddComponent<ScaleBtnEffect>();
		GameObject.Find ("rate_s").GetComponent<AudioSource>().Play ();
		
		
		
		
		yield return new WaitForSeconds(0.4f);
		
		
		GameObject.Find ("dust_s").GetComponent<AudioSource>().Play ();
		
		GameObject.Find ("jado_s").GetComponent<AudioSource>().Play ();
		
		GameObject.Find ("swish_ding").GetComponent<AudioSource>().Play ();
		
		
		
		
		
		
		// Reached about 4.1 s after strt starts: 0.1 s plus four rounds of 0.6 s and 0.4 s waits.
		GameObject.Find("play").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("rate").GetComponent<tk2dButton>().enabled = true;
		
		
		
	}
	
	void play(){



        // Scene 1 loads only 1.5 s after the press; w8 is looked up by name, so renaming it stops
        // the load.
        Invoke("w8", 1.5f);

       
	}
	
	void rate(){
		
		
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game");
		
	}
	
	void w8(){

        Application.LoadLevel(1);
		
	}
	
	
	void Update () {
		
	}
}
