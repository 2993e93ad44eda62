/*
 * Plays a short truck scene and moves on. After 0.3 seconds the truck drives to x 17.5 over 8
 * seconds while shaking and spinning t1 and t2, then all are paused and scene 4 loads half a
 * second later.
 */
using UnityEngine;
using System.Collections;

public class story2 : MonoBehaviour {

	// Use this for initialization
	void Start () {
        StartCoroutine("strt");
	}

    IEnumerator strt() {
        yield return new WaitForSeconds(0.3f);
        GameObject.Find("truck_s").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("truck"), iTween.Hash("x", 17.5f, "time", 8f, "easeType", iTween.EaseType.linear));
        iTween.ShakeScale(GameObject.Find("truck"), iTween.Hash("x", 0.0015f, "y", 0.0015f, "time", 0.15f, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));
        iTween.RotateTo(GameObject.Find("t1"), iTween.Hash("z", -1500f, "time", 3f, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));
        iTween.RotateTo(GameObject.Find("t2"), iTween.Hash("z", -1500f, "time", 3f, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));
        // The 8-second wait matches the truck's MoveTo time, so the pauses land as the truck
        // reaches x 17.5.
        yield return new WaitForSeconds(8f);
        GameObject.Find("truck_s").GetComponent<AudioSource>().Stop();
        iTween.Pause(GameObject.Find("truck"));
        iTween.Pause(GameObject.Find("t1"));
        iTween.Pause(GameObject.Find("t2"));
        yield return new WaitForSeconds(0.5f);
        Application.LoadLevel(4);
    }

	// Update is called once per frame
	void Update () {
	
	}
}
