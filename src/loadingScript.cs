/*
 * Shows an interstitial, grows progressBar's local x scale to 1 over 5 s after a 0.5 s delay, and
 * 6 s in loads the level that levelSelectScript.getLevel() returns.
 */
using UnityEngine;
using System.Collections;

public class loadingScript : MonoBehaviour {
	

void Start () {
		
		ShowAds.Instance.ShowAdmobInterstitial();

		StartCoroutine(main());
		
	}

	
	private IEnumerator main(){
		
		yield return new WaitForSeconds(0.5f);
		
		
		iTween.ScaleTo(GameObject.Find("progressBar"),iTween.Hash(
		"x",1.0f,
		"islocal",true,
		"time",5.0f,
		"easetype",iTween.EaseType.linear));
		
		yield return new WaitForSeconds(6);

		ShowAds.Instance.InitializeAdmobInterstitial();
		Application.LoadLevel(levelSelectScript.getLevel());
		
	}
	
	void Update () {
		
	}
}
