/*
 * Opens the colour choice. strt scales in the bars, the three colour buttons and the pes figure in
 * a timed sequence, then enables the buttons. Each button handler stores its choice in
 * GameManager.Instance.color (black 1, red 2, pink 3), which packing and put_on_table read. It
 * then swaps the plain pes for the coloured one and starts final_action. After 2 s final_action
 * stops the celebration effects and runs celebrations, which restarts them, fades in next and
 * enables it; next loads build index 10.
 */
using UnityEngine;
using System.Collections;

public class painting : MonoBehaviour {

	// Use this for initialization
	void Start () {

        // StartCoroutine runs strt up to its first yield at once, so swish_ding plays before the
        // color reset below.
        StartCoroutine("strt");
        // Clears any earlier choice; 0 matches none of the 1 to 3 branches in packing or
        // put_on_table.
        GameManager.Instance.color = 0;
    }

    IEnumerator strt()
    {
        GameObject.Find("swish_ding").GetComponent<AudioSource>().Play();

        // Cumulative timeline: bar1 at 0.2 s, bar2 at 0.7 s, black at 1.2 s, red at 1.5 s, pink at
        // 1.8 s, pes at 2.6 s, buttons at 3.6 s. The 0.3 s gaps are shorter than the 0.75 s colour
        // tweens, so those three pops overlap.
        yield return new WaitForSeconds(0.2f);
        iTween.ScaleTo(GameObject.Find("bar1"), iTween.Hash("x", 1f, "y", 1f, "time", 0.5f, "easeType", iTween.EaseType.easeOutBack));
        yield return new WaitForSeconds(0.5f);
        iTween.ScaleTo(GameObject.Find("bar2"), iTween.Hash("x", 1f, "y", 1f, "time", 0.5f, "easeType", iTween.EaseType.easeOutBounce));
        yield return new WaitForSeconds(0.5f);
        iTween.ScaleTo(GameObject.Find("black"), iTween.Hash("x", 1f, "y", 1f, "time", 0.75f, "easeType", iTween.EaseType.easeOutBack));
        yield return new WaitForSeconds(0.3f);
        iTween.ScaleTo(GameObject.Find("red"), iTween.Hash("x", 1f, "y", 1f, "time", 0.75f, "easeType", iTween.EaseType.easeOutBack));
        yield return new WaitForSeconds(0.3f);
        iTween.ScaleTo(GameObject.Find("pink"), iTween.Hash("x", 1f, "y", 1f, "time", 0.75f, "easeType", iTween.EaseType.easeOutBack));
        yield return new WaitForSeconds(0.8f);
        iTween.ScaleTo(GameObject.Find("pes"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easeType", iTween.EaseType.easeOutBack));
        yield return new WaitForSeconds(1f);

        GameObject.Find("black").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("red").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("pink").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("black").AddComponent<PlayButtonTween>();
        GameObject.Find("red").AddComponent<PlayButtonTween>();
        GameObject.Find("pink").AddComponent<PlayButtonTween>();

    }

    /// <summary>
    /// A later press overwrites color, so packing and put_on_table see the last colour chosen.
    /// </summary>
    void black()
    {
        GameManager.Instance.color = 1;
        // Zeroing the plain figure and the other two coloured ones leaves only black_pes showing,
        // which grows with an elastic overshoot in 0.3 s.
        GameObject.Find("pes").transform.localScale = new Vector2(0f, 0f);
        GameObject.Find("pink_pes").transform.localScale = new Vector2(0f, 0f);
        GameObject.Find("red_pes").transform.localScale = new Vector2(0f, 0f);
        iTween.ScaleTo(GameObject.Find("black_pes"), iTween.Hash("x", 1f, "y", 1f, "time", 0.3f, "easeType", iTween.EaseType.easeOutElastic));
        // This is started by name on each press, so several presses run several final_action
        // instances, each 2 s after its own press.
        StartCoroutine("final_action");
    }

    void red()
    {
        GameManager.Instance.color = 2;
        GameObject.Find("pes").transform.localScale = new Vector2(0f, 0f);
        GameObject.Find("pink_pes").transform.localScale = new Vector2(0f, 0f);
        GameObject.Find("black_pes").transform.localScale = new Vector2(0f, 0f);
        iTween.ScaleTo(GameObject.Find("red_pes"), iTween.Hash("x", 1f, "y", 1f, "time", 0.3f, "easeType", iTween.EaseType.easeOutElastic));
        StartCoroutine("final_action");
    }

    void pink()
    {
        GameManager.Instance.color = 3;
        GameObject.Find("pes").transform.localScale = new Vector2(0f, 0f);
        GameObject.Find("black_pes").transform.localScale = new Vector2(0f, 0f);
        GameObject.Find("red_pes").transform.localScale = new Vector2(0f, 0f);
        iTween.ScaleTo(GameObject.Find("pink_pes"), iTween.Hash("x", 1f, "y", 1f, "time", 0.3f, "easeType", iTween.EaseType.easeOutElastic));
        StartCoroutine("final_action");
    }

    //---------------------Final Action-----------
    IEnumerator final_action()
    {
        // Stopping the sounds and particles here means the isPlaying checks in celebrations, 1 s
        // later, find them stopped and replay them for this press.
        yield return new WaitForSeconds(2f);
        //Celebrations
        GameObject.Find("task_s").GetComponent<AudioSource>().Stop();
        GameObject.Find("dustSound").GetComponent<AudioSource>().Stop();
        GameObject.Find("jadoSound").GetComponent<AudioSource>().Stop();
        GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Stop();
        StartCoroutine(celebrations());

    }

    IEnumerator celebrations()
    {
        // With final_action's 2 s, this puts task_s 3 s after a press, jado at 3.5 s and dust at 4
        // s.
        yield return new WaitForSeconds(1f);

        if (!GameObject.Find("task_s").GetComponent<AudioSource>().isPlaying)
        {
            GameObject.Find("task_s").GetComponent<AudioSource>().Play();
        }
        if (!GameObject.Find("taskparticles").GetComponent<ParticleSystem>().isPlaying)
        {
            GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Play();
        }
        yield return new WaitForSeconds(0.5f);
        if (!GameObject.Find("jadoSound").GetComponent<AudioSource>().isPlaying)
        {
            GameObject.Find("jadoSound").GetComponent<AudioSource>().Play();
        }
        yield return new WaitForSeconds(0.5f);
        if (!GameObject.Find("dustSound").GetComponent<AudioSource>().isPlaying)
        {
            GameObject.Find("dustSound").GetComponent<AudioSource>().Play();
        }

        // Each pass raises alpha to its own step and never lowers it, so an overlapping celebration
        // keeps to the first one's 2 s fade and stops at 1.
        for (int i = 0; i < 10; i++)
        {
            GameObject.Find("next").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, Mathf.Max(GameObject.Find("next").GetComponent<tk2dSprite>().color.a, (i + 1) * 0.1f));
            yield return new WaitForSeconds(0.2f);
        }
    
        // Only the first celebration starts next's pulse: a second one would start from the pulsed
        // scale and pulse above it.
        if (GameObject.Find("next").GetComponent<ScaleBtnEffect>() == null)
        {
            GameObject.Find("next").AddComponent<ScaleBtnEffect>();
        }
        GameObject.Find("next").GetComponent<tk2dButton>().enabled = true;
    }
    
    //-------Next
    void next()
    {
        Application.LoadLevel(10);
    }

	// Update is called once per frame
	void Update () {
	
	}
}
