/*
 * Runs a wool refining scene: Start shakes the machine, spins w1 to w3 and flips the bar, and
 * makes only w11 draggable. Pieces are unlocked one at a time, since the w11 and w22 handlers each
 * add Drag and ScaleBtnEffect to the next piece, and w33 instead starts final_action. Each handler
 * moves its piece to a shared spot, then on to its own place. final_action waits, stop halts
 * sounds, particles and tweens, and beforeNext fades in and enables the next button, whose next
 * method loads scene 5. Every object is looked up by name through GameObject.Find at each use.
 */
using UnityEngine;
using System.Collections;

public class wool_refinment : MonoBehaviour
{
    /// <summary>
    /// Only the first piece gets its drag and scale effect here; later pieces get theirs in the
    /// previous piece's handler.
    /// </summary>
    void Start()
    {
        GameObject.Find("w11").AddComponent<Drag>();
        GameObject.Find("w11").AddComponent<ScaleBtnEffect>();
        rotate();
        StartCoroutine("bar_loop");
        
    }
    /// <summary>
    /// Flips the bar's x scale between 1 and -1 every 0.1 s and restarts itself by name, so the
    /// string-based StopCoroutine in final_action can end it.
    /// </summary>
    IEnumerator bar_loop()
    {
        GameObject.Find("bar").transform.localScale = new Vector2(1f, 1);

        yield return new WaitForSeconds(0.1f);
        GameObject.Find("bar").transform.localScale = new Vector2(-1, 1);
        yield return new WaitForSeconds(0.1f);
        StartCoroutine("bar_loop");
    }
    /// <summary>
    /// Invoked 1 s after w11 runs; the dust and gas leak sound it starts are stopped again in stop.
    /// </summary>
    void strt()
    {

        GameObject.Find("dust").transform.GetComponent<ParticleSystem>().Play();
        GameObject.Find("gasLeakSound").GetComponent<AudioSource>().Play();
    }
    /// <summary>
    /// Called via Invoke 0.5 s into each piece handler, when the first 0.5 s move ends.
    /// </summary>
    void playSwishSound()
    {

        GameObject.Find("swishSound").GetComponent<AudioSource>().Play();
    }
    //--------------wool 1--------------//

    public void w11()
    {
        Invoke("playSwishSound", 0.5f);
        GameObject.Find("leaveSound").GetComponent<AudioSource>().Play();
        // A sorting order of 2 draws the moving piece above sprites with lower order in the same
        // layer.
        GameObject.Find("w11").transform.GetComponent<Renderer>().sortingOrder = 2;
        // First move reaches local (2.51, 1.19) in 0.5 s; the second starts after 1 s, so the
        // piece rests there 0.5 s before sliding to x 5.8.
        iTween.MoveTo(GameObject.Find("w11"), iTween.Hash("x", 2.51f, "y", 1.19f, "time", 0.5f, "islocal", true, "easeType", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("w11"), iTween.Hash("x", 5.8f, "y", 1.19f, "time", 0.5f, "delay", 1f, "islocal", true, "easeType", iTween.EaseType.linear));
        GameObject.Find("w22").AddComponent<Drag>();
        // Only w11 schedules strt, so dust and gas start once, as the first piece leaves the
        // shared spot.
        Invoke("strt", 1f);
        GameObject.Find("w22").AddComponent<ScaleBtnEffect>();
    }

    //--------------wool 2--------------//

    public void w22()
    {
        Invoke("playSwishSound", 0.5f);
        GameObject.Find("leaveSound").GetComponent<AudioSource>().Play();
        GameObject.Find("w22").transform.GetComponent<Renderer>().sortingOrder = 2;
        iTween.MoveTo(GameObject.Find("w22"), iTween.Hash("x", 2.51f, "y", 1.19f, "time", 0.5f, "islocal", true, "easeType", iTween.EaseType.linear));
        // Same timing as w11, ending at x 4.66.
        iTween.MoveTo(GameObject.Find("w22"), iTween.Hash("x", 4.66f, "y", 1.19f, "time", 0.5f, "delay", 1f, "islocal", true, "easeType", iTween.EaseType.linear));
        GameObject.Find("w33").AddComponent<Drag>();
        GameObject.Find("w33").AddComponent<ScaleBtnEffect>();
    }

    //--------------wool 3--------------//

    public void w33()
    {
        Invoke("playSwishSound", 0.5f);
        GameObject.Find("leaveSound").GetComponent<AudioSource>().Play();
        GameObject.Find("w33").transform.GetComponent<Renderer>().sortingOrder = 2;
        iTween.MoveTo(GameObject.Find("w33"), iTween.Hash("x", 2.51f, "y", 1.19f, "time", 0.5f, "islocal", true, "easeType", iTween.EaseType.linear));
        // Same timing as w11, ending at x 5.2; this last piece starts the finish instead of
        // unlocking another.
        iTween.MoveTo(GameObject.Find("w33"), iTween.Hash("x", 5.2f, "y", 1.19f, "time", 0.5f, "delay", 1f, "islocal", true, "easeType", iTween.EaseType.linear));
        StartCoroutine("final_action");
    }

    /// <summary>
    /// The bar stops at once; the 4 s wait outlasts w33's moves, which end 1.5 s after the handler,
    /// before stop runs.
    /// </summary>
    IEnumerator final_action()
    {
        StopCoroutine("bar_loop");
        yield return new WaitForSeconds(4f);
        stop();
        
    }


    //-------------rotation functions for wools as well as machine--------------
    void rotate()
    {
        // Shakes the machine's scale by 0.0025 every 0.15 s, looping until paused in stop.
        iTween.ShakeScale(GameObject.Find("machine"), iTween.Hash("x", 0.0025f, "y", 0.0025f, "time", 0.15f, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));
        
        // Each piece spins 1500 degrees per loop, w1 and w3 one way and w2 the other; w1 turns
        // about 429 degrees a second, w2 500, w3 750.
        iTween.RotateTo(GameObject.Find("w1"), iTween.Hash("z", -1500f, "time", 3.5f, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));
        iTween.RotateTo(GameObject.Find("w2"), iTween.Hash("z", 1500f, "time", 3f, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));
        iTween.RotateTo(GameObject.Find("w3"), iTween.Hash("z", -1500f, "time", 2f, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));
        iTween.Resume(GameObject.Find("w1"));
        iTween.Resume(GameObject.Find("w2"));
        iTween.Resume(GameObject.Find("w3"));
    }
    /// <summary>
    /// Pausing leaves the machine and pieces frozen in place before the success sequence in
    /// beforeNext.
    /// </summary>
    void stop()
    {
        GameObject.Find("gasLeakSound").GetComponent<AudioSource>().Stop();
        GameObject.Find("dust").transform.GetComponent<ParticleSystem>().Stop();
        iTween.Pause(GameObject.Find("machine"));
        iTween.Pause(GameObject.Find("w1"));
        iTween.Pause(GameObject.Find("w2"));
        iTween.Pause(GameObject.Find("w3"));
        StartCoroutine(beforeNext());
    }
    /// <summary>
    /// Timed finish: 0.3 s, task sound and particles; 0.5 s, the jado sound; 0.5 s, the dust sound;
    /// then a 2 s fade of the next button.
    /// </summary>
    IEnumerator beforeNext()
    {
        yield return new WaitForSeconds(0.3f);
        GameObject.Find("task_s").GetComponent<AudioSource>().Play();
        GameObject.Find("taskparticles").transform.GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(0.5f);

        GameObject.Find("jadoSound").GetComponent<AudioSource>().Play();

        yield return new WaitForSeconds(0.5f);
        GameObject.Find("dustSound").GetComponent<AudioSource>().Play();
        // Ten steps 0.2 s apart raise alpha by 0.1 each, 1.0 in total, with the colour forced to
        // white.
        for (int i = 0; i < 10; i++) {
            GameObject.Find("next").GetComponent<tk2dSprite>().color = new Color(1, 1, 1,GameObject.Find("next").GetComponent<tk2dSprite>().color.a+0.1f);
            yield return new WaitForSeconds(0.2f);
        }
        GameObject.Find("taskparticles").transform.GetComponent<ParticleSystem>().Stop();
        // The button is enabled only after the fade ends, so it cannot be pressed while still
        // fading in.
        GameObject.Find("next").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("next").AddComponent<ScaleBtnEffect>();
    }
    /// <summary>
    /// The button is disabled before the 0.8 s delay, after which nextAction loads the scene.
    /// </summary>
    void next()
    {
        GameObject.Find("next").GetComponent<tk2dButton>().enabled = false;
        Invoke("nextAction", 0.8f);
    }
    void nextAction()
    {
        // Loads the scene at build index 5.
        Application.LoadLevel(5);
    }
    void Update()
    {
    }               
}
