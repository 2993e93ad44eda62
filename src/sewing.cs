/*
 * Plays the sewing step for the colour held in GameManager.Instance.color (1, 2 or 3). Start
 * enlarges the matching named object, shows its path and starts the strt coroutine. strt runs a
 * fixed timeline of machine and needle shaking, path rotation and machine moves, then stops
 * everything and starts celebrations. celebrations fades in the next button and makes it
 * clickable, and next loads the following scene. Any other colour value starts nothing, so the
 * scene stays idle.
 */
using UnityEngine;
using System.Collections;

public class sewing : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Each branch scales one object up to 1.05 and sets its matching path to scale 1 so it
        // shows: black goes with path1, red with path2 and pink with path.
        if (GameManager.Instance.color == 1)
        {
            GameObject.Find("black").transform.localScale = new Vector2(1.05f, 1.05f);
            GameObject.Find("path1").transform.localScale = new Vector2(1f, 1f);
            StartCoroutine("strt");
        }
        if (GameManager.Instance.color == 2)
        {
            GameObject.Find("red").transform.localScale = new Vector2(1.05f, 1.05f);
            GameObject.Find("path2").transform.localScale = new Vector2(1f, 1f);
            StartCoroutine("strt");
        }
        if (GameManager.Instance.color == 3)
        {
            GameObject.Find("pink").transform.localScale = new Vector2(1.05f, 1.05f);
            GameObject.Find("path").transform.localScale = new Vector2(1f, 1f);
            StartCoroutine("strt");
        }
    }

    IEnumerator strt() {
        GameObject.Find("machineSound").GetComponent<AudioSource>().Play();
        GameObject.Find("sewingSound").GetComponent<AudioSource>().Play();
        iTween.ShakeScale(GameObject.Find("machine"), iTween.Hash("x", 0.05f, "y", 0.05f,"time",0.15f,"easeType",iTween.EaseType.linear,"loopType",iTween.LoopType.pingPong));
        iTween.ShakeScale(GameObject.Find("needle"), iTween.Hash("x", 0.25f,  "time", 0.1f, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong));
        // The 2-second wait lets the machine and needle shake before the path starts turning. The
        // path rotation aims for z 1500 over 150 seconds, far longer than the rest of this
        // timeline, so it is still running when it is stopped near the end.
        yield return new WaitForSeconds(2f);
        if (GameManager.Instance.color == 3)
        {
            iTween.RotateTo(GameObject.Find("path"), iTween.Hash("z", 1500f, "time", 150f, "easeType", iTween.EaseType.linear));
        }
        if (GameManager.Instance.color == 2)
        {
            iTween.RotateTo(GameObject.Find("path2"), iTween.Hash("z", 1500f, "time", 150f, "easeType", iTween.EaseType.linear));
        }
        if (GameManager.Instance.color == 1)
        {
            iTween.RotateTo(GameObject.Find("path1"), iTween.Hash("z", 1500f, "time", 150f, "easeType", iTween.EaseType.linear));
        }


        yield return new WaitForSeconds(23);
        // Stop discards the machine's looping shake, so a fresh ShakeScale has to be started after
        // each move below. The needle is only paused, so Resume continues the shake it already
        // has.
        iTween.Stop(GameObject.Find("machine"));
        iTween.Pause(GameObject.Find("needle"));


        yield return new WaitForSeconds(0.1f);
        iTween.MoveTo(GameObject.Find("machine"), iTween.Hash("y", 0.28f, "time", 3f, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.1f);
        iTween.ShakeScale(GameObject.Find("machine"), iTween.Hash("x", 0.05f, "y", 0.05f, "time", 0.15f, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong));
        iTween.Resume(GameObject.Find("needle"));
        yield return new WaitForSeconds(10f);
        iTween.Stop(GameObject.Find("machine"));
        iTween.Pause(GameObject.Find("needle"));


        yield return new WaitForSeconds(0.1f);
        iTween.MoveTo(GameObject.Find("machine"), iTween.Hash("y", 1.17f, "time", 0.8f, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.1f);
        iTween.ShakeScale(GameObject.Find("machine"), iTween.Hash("x", 0.05f, "y", 0.05f, "time", 0.15f, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong));
        iTween.Resume(GameObject.Find("needle"));
        yield return new WaitForSeconds(13);
        // All three paths are stopped because only one of them was set rotating, and stopping each
        // one by name covers whichever colour was picked.
        iTween.Stop(GameObject.Find("machine"));
        iTween.Stop(GameObject.Find("needle"));
        iTween.Stop(GameObject.Find("path"));
        iTween.Stop(GameObject.Find("path1"));
        iTween.Stop(GameObject.Find("path2"));
        GameObject.Find("machineSound").GetComponent<AudioSource>().Stop();
        GameObject.Find("sewingSound").GetComponent<AudioSource>().Stop();


        yield return new WaitForSeconds(0.8f);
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
        // Each of the ten steps adds 0.1 to the next button's current alpha and forces its RGB to
        // white, so the button gains 1.0 of alpha over about 2 seconds. It is made clickable only
        // after the loop.
        for (int i = 0; i < 10; i++)
        {
            GameObject.Find("next").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("next").GetComponent<tk2dSprite>().color.a + 0.1f);
            yield return new WaitForSeconds(0.2f);
        }

        GameObject.Find("next").AddComponent<ScaleBtnEffect>();
        GameObject.Find("next").GetComponent<tk2dButton>().enabled = true;

    }
    void next()
    {
        Application.LoadLevel(12);
    }

	// Update is called once per frame
	void Update () {
	
	}
}
