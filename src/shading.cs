/*
 * Runs a three-press shading sequence on a machine. Start slides the first piece, pes1, in while
 * the bar flickers and the rail sound plays, then w8 enables the handle button. Each handle press
 * advances scene_count and starts action1, action2 or action3. Each action animates the handle,
 * wheels and machine, reveals a shade, slides it out and brings in the next piece before
 * re-enabling the handle. action3 ends with celebrations instead, which fades in the next button,
 * and next loads the following scene. The actions must run in order because only action1 creates
 * the wheel and machine tweens that the later ones resume.
 */
using UnityEngine;
using System.Collections;

public class shading : MonoBehaviour {
    
    /// <summary>
    /// Number of handle presses so far. It starts at 0, and only the values 1, 2 and 3 trigger an
    /// action.
    /// </summary>
    int scene_count;
    
	// Use this for initialization
	void Start () {
        StartCoroutine("bar_loop");
        GameObject.Find("railSound").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("pes1"), iTween.Hash("x",0.1f,"y",-1f,"time",1.5f,"islocal",true,"easeType", iTween.EaseType.linear));
        // The 1.5-second delay matches the pes1 slide, so w8 stops the bar and the rail sound just
        // as the piece arrives.
        Invoke("w8", 1.5f);
	}

    /// <summary>
    /// Flips the bar horizontally every 0.1 seconds by starting a fresh copy of itself by name each
    /// cycle. Because every copy is started with the string name, StopCoroutine("bar_loop") can
    /// halt whichever copy is running.
    /// </summary>
    IEnumerator bar_loop()
    {
        GameObject.Find("bar").transform.localScale = new Vector2(1, 1);
        yield return new WaitForSeconds(0.1f);
        GameObject.Find("bar").transform.localScale = new Vector2(-1, 1);
        yield return new WaitForSeconds(0.1f);
        StartCoroutine("bar_loop");
    }

    void w8() {
        GameObject.Find("railSound").GetComponent<AudioSource>().Stop();
        StopCoroutine("bar_loop");
        GameObject.Find("pick").GetComponent<AudioSource>().Play();
        // The handle becomes pressable only once the piece has arrived.
        GameObject.Find("handle").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("handle").AddComponent<PlayButtonTween>();
    }

    /// <summary>
    /// Each branch disables the handle button, pauses the tweens on the handle and resets its scale
    /// to 1 before starting an action. The action re-enables the button when it finishes, so no
    /// further press is taken until then. Presses after the third still increment scene_count but
    /// match no branch.
    /// </summary>
    void handle() {
        scene_count +=1;
        if (scene_count == 1)
        {
            GameObject.Find("handle").GetComponent<tk2dButton>().enabled = false;
            iTween.Pause(GameObject.Find("handle"));
            GameObject.Find("handle").transform.localScale = new Vector2(1, 1);
            StartCoroutine("action1");
        }
        if (scene_count == 2)
        {
            GameObject.Find("handle").GetComponent<tk2dButton>().enabled = false;
            iTween.Pause(GameObject.Find("handle"));
            GameObject.Find("handle").transform.localScale = new Vector2(1, 1);
            StartCoroutine("action2");
        }
        if (scene_count == 3)
        {
            GameObject.Find("handle").GetComponent<tk2dButton>().enabled = false;
            iTween.Pause(GameObject.Find("handle"));
            GameObject.Find("handle").transform.localScale = new Vector2(1, 1);
            StartCoroutine("action3");
        }
    }

    /// <summary>
    /// The timeline runs about 6.6 seconds. After a 0.5 s delay the handle flips and drops over 1 s
    /// while the wheels spin, then 3 s pass with the machine shaking, shade1 shown and pes1 hidden.
    /// The handle then returns up, and 0.1 s later shade1 slides out and pes2 slides in over 2 s.
    /// </summary>
    IEnumerator action1() {
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("machineSound").GetComponent<AudioSource>().Play();
        iTween.RotateTo(GameObject.Find("handle"), iTween.Hash("x", -180f, "time",1f,"easeType",iTween.EaseType.easeOutBounce));
        iTween.MoveTo(GameObject.Find("handle"), iTween.Hash("x", 1.29f, "y", -0.587f, "time",1f, "islocal", true, "easeType", iTween.EaseType.linear));
        // Spinning z to -2500 and to 2500 with loopType loop keeps the two wheels turning in
        // opposite directions until they are paused.
        iTween.RotateTo(GameObject.Find("wheel"), iTween.Hash("z", -2500f, "time", 2.5f, "easeType", iTween.EaseType.linear,"loopType",iTween.LoopType.loop));
        iTween.RotateTo(GameObject.Find("small_wheel"), iTween.Hash("z", 2500f, "time", 2.5f, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));
        yield return new WaitForSeconds(1f);
        iTween.ShakeScale(GameObject.Find("machine"), iTween.Hash("x",0.02f,"y",0.02f,"time",0.15f,"easeType", iTween.EaseType.linear,"loopType",iTween.LoopType.loop));
        GameObject.Find("shade1").transform.localScale = new Vector2(1, 1);
        GameObject.Find("pes1").transform.localScale = new Vector2(0, 0);
        yield return new WaitForSeconds(3f);
        GameObject.Find("machineSound").GetComponent<AudioSource>().Stop();
        // Pausing rather than stopping keeps these tweens, so the next action can resume them.
        iTween.Pause(GameObject.Find("machine"));
        iTween.Pause(GameObject.Find("wheel"));
        iTween.Pause(GameObject.Find("small_wheel"));
        iTween.RotateTo(GameObject.Find("handle"), iTween.Hash("x", -180f, "time", 1f, "easeType", iTween.EaseType.easeOutBounce));
        iTween.MoveTo(GameObject.Find("handle"), iTween.Hash("x", 1.29f, "y", -0.29f, "time", 1f, "islocal", true, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.1f);
        StartCoroutine("bar_loop");
        GameObject.Find("railSound").GetComponent<AudioSource>().Play();
        // shade1 moves in world coordinates to x 7, since no islocal is given. pes2 moves in local
        // coordinates to the same target (0.1, -1) that Start used for pes1.
        iTween.MoveTo(GameObject.Find("shade1"), iTween.Hash("x",7f,"y",-1f,"time",2f,"easeType", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("pes2"), iTween.Hash("x", 0.1f, "y", -1f, "time", 2f, "islocal", true, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(2f);
        GameObject.Find("railSound").GetComponent<AudioSource>().Stop();
        StopCoroutine("bar_loop");
        // Re-enabling the button and resuming the handle's tweens here is what lets the next press
        // reach action2.
        GameObject.Find("handle").GetComponent<tk2dButton>().enabled = true;
        iTween.Resume(GameObject.Find("handle"));
    }
    IEnumerator action2() {
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("machineSound").GetComponent<AudioSource>().Play();
        iTween.RotateTo(GameObject.Find("handle"), iTween.Hash("x", -180f, "time", 1f, "easeType", iTween.EaseType.easeOutBounce));
        iTween.MoveTo(GameObject.Find("handle"), iTween.Hash("x", 1.29f, "y", -0.587f, "time", 1f, "islocal", true, "easeType", iTween.EaseType.linear));
        // Unlike action1, these resume the wheel and machine tweens paused at the end of the
        // previous action instead of creating new ones.
        iTween.Resume(GameObject.Find("wheel"));
        iTween.Resume(GameObject.Find("small_wheel"));
        yield return new WaitForSeconds(1f);
        iTween.Resume(GameObject.Find("machine"));
        GameObject.Find("shade2").transform.localScale = new Vector2(1, 1);
        GameObject.Find("pes2").transform.localScale = new Vector2(0, 0);
        yield return new WaitForSeconds(3f);
        GameObject.Find("machineSound").GetComponent<AudioSource>().Stop();
        iTween.Pause(GameObject.Find("machine"));
        iTween.Pause(GameObject.Find("wheel"));
        iTween.Pause(GameObject.Find("small_wheel"));
        iTween.RotateTo(GameObject.Find("handle"), iTween.Hash("x", -180f, "time", 1f, "easeType", iTween.EaseType.easeOutBounce));
        iTween.MoveTo(GameObject.Find("handle"), iTween.Hash("x", 1.29f, "y", -0.29f, "time", 1f, "islocal", true, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.1f);
        GameObject.Find("railSound").GetComponent<AudioSource>().Play();
        StartCoroutine("bar_loop");
        iTween.MoveTo(GameObject.Find("shade2"), iTween.Hash("x", 7f, "y", -1f, "time", 2f, "easeType", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("pes3"), iTween.Hash("x", 0.1f, "y", -1f, "time", 2f, "islocal", true, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(2f);
        StopCoroutine("bar_loop");
        GameObject.Find("railSound").GetComponent<AudioSource>().Stop();
        GameObject.Find("handle").GetComponent<tk2dButton>().enabled = true;
        iTween.Resume(GameObject.Find("handle"));
    }
    /// <summary>
    /// Same steps as action2 but for shade3. No new piece slides in and the handle is never
    /// re-enabled, so the sequence ends here with celebrations.
    /// </summary>
    IEnumerator action3()
    {
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("machineSound").GetComponent<AudioSource>().Play();
        iTween.RotateTo(GameObject.Find("handle"), iTween.Hash("x", -180f, "time", 1f, "easeType", iTween.EaseType.easeOutBounce));
        iTween.MoveTo(GameObject.Find("handle"), iTween.Hash("x", 1.29f, "y", -0.587f, "time", 1f, "islocal", true, "easeType", iTween.EaseType.linear));
        iTween.Resume(GameObject.Find("wheel"));
        iTween.Resume(GameObject.Find("small_wheel"));
        yield return new WaitForSeconds(1f);
        iTween.Resume(GameObject.Find("machine"));
        GameObject.Find("shade3").transform.localScale = new Vector2(1, 1);
        GameObject.Find("pes3").transform.localScale = new Vector2(0, 0);
        yield return new WaitForSeconds(3f);
        GameObject.Find("machineSound").GetComponent<AudioSource>().Stop();
        iTween.Pause(GameObject.Find("machine"));
        iTween.Pause(GameObject.Find("wheel"));
        iTween.Pause(GameObject.Find("small_wheel"));
        iTween.RotateTo(GameObject.Find("handle"), iTween.Hash("x", -180f, "time", 1f, "easeType", iTween.EaseType.easeOutBounce));
        iTween.MoveTo(GameObject.Find("handle"), iTween.Hash("x", 1.29f, "y", -0.29f, "time", 1f, "islocal", true, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.1f);
        StartCoroutine("bar_loop");
        GameObject.Find("railSound").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("shade3"), iTween.Hash("x", 7f, "y", -1f, "time", 2f, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(2f);
        StopCoroutine("bar_loop");
        GameObject.Find("railSound").GetComponent<AudioSource>().Stop();
        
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
        // Ten steps of +0.1 alpha, one every 0.2 seconds, fade the next button in over about 2
        // seconds before it is made clickable.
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
        // Loads the scene at build index 9.
        Application.LoadLevel(9);
    }

	// Update is called once per frame
	void Update () {
	
	}
}
