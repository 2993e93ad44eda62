/*
 * Runs a packing step for the colour held in GameManager.Instance.color, which painting's black,
 * red and pink set to 1, 2 and 3. Start slides the matching hat into place over 2 s while bar_loop
 * flips the bar. w8 then stops the flipping and arms the first piece of that colour. Each piece
 * handler tweens its piece to one shared local spot and arms the next piece, so pieces go in order
 * 1, 2, 3. The third handler starts final_action, which closes the box and hands on to
 * celebrations. celebrations fades in and enables the next button, and next loads build index 15.
 */
using UnityEngine;
using System.Collections;

public class packing : MonoBehaviour {

	void Start () {
        // bar_loop runs alongside the hat slide and is halted only in w8, which Invoke schedules
        // for the moment the slide ends.
        StartCoroutine("bar_loop");
        
        // The three branches differ only in the hat. Each shares the 2 s tween time with the
        // Invoke delay, so w8 fires as the hat arrives. A color outside 1 to 3 moves no hat and
        // never schedules w8, leaving bar_loop running.
        if (GameManager.Instance.color == 1)
        {
            // Without islocal, iTween moves the hat in world space to x -4.65, y 0, at constant
            // speed.
            iTween.MoveTo(GameObject.Find("black_hat"), iTween.Hash("x", -4.65f , "y",0f, "time", 2f, "easeType", iTween.EaseType.linear));
            Invoke("w8", 2f);
        }

        if (GameManager.Instance.color == 2)
        {
            iTween.MoveTo(GameObject.Find("red_hat"), iTween.Hash("x", -4.65f, "y", 0f, "time", 2f, "easeType", iTween.EaseType.linear));
            Invoke("w8", 2f);
        }

        if (GameManager.Instance.color == 3)
        {
            iTween.MoveTo(GameObject.Find("pink_hat"), iTween.Hash("x", -4.65f, "y", 0f, "time", 2f, "easeType", iTween.EaseType.linear));
            Invoke("w8", 2f);
        }

	}

    /// <summary>
    /// Mirrors the bar horizontally by swapping its x scale between 1 and -1 every 0.1 s, a full
    /// cycle each 0.2 s. It restarts itself by name instead of looping, so StopCoroutine with the
    /// same string can end it.
    /// </summary>
    IEnumerator bar_loop()
    {
        GameObject.Find("bar").transform.localScale = new Vector2(1f,1f);
        yield return new WaitForSeconds(0.1f);
        GameObject.Find("bar").transform.localScale = new Vector2(-1f, 1f);
        yield return new WaitForSeconds(0.1f);
        StartCoroutine("bar_loop");
    }

    /// <summary>
    /// Only the first piece of the chosen colour gets Drag and PlayButtonTween here; the handlers
    /// below arm the later pieces one at a time.
    /// </summary>
    void w8()
    {
        if (GameManager.Instance.color == 1)
        {
            GameObject.Find("black1").AddComponent<Drag>();
            GameObject.Find("black1").AddComponent<PlayButtonTween>();
        }

        if (GameManager.Instance.color == 2)
        {
            GameObject.Find("red1").AddComponent<Drag>();
            GameObject.Find("red1").AddComponent<PlayButtonTween>();
        }

        if (GameManager.Instance.color == 3)
        {
            GameObject.Find("pink1").AddComponent<Drag>();
            GameObject.Find("pink1").AddComponent<PlayButtonTween>();
        }

        // Stopping by name ends the bar_loop instance that is currently waiting, leaving the bar
        // at its last scale, 1 or -1.
        StopCoroutine("bar_loop");
    }

    //***********************************************BLACK**************
    public void black1()
    {
        // The nine handlers share these steps: play the swish, lift the piece to sorting order 8
        // so it draws over pieces with a lower order, then run move and scale together for 1 s.
        GameObject.Find("swishSound").GetComponent<AudioSource>().Play();
        GameObject.Find("black1").transform.GetComponent<Renderer>().sortingOrder = 8;
        // islocal makes 7.52, -2.33 a position relative to the parent, and every piece of every
        // colour goes to this same spot.
        iTween.MoveTo(GameObject.Find("black1"), iTween.Hash("x", 7.52f, "y", -2.33f, "time", 1f, "islocal", true, "easeType", iTween.EaseType.easeOutBounce));
        iTween.ScaleTo(GameObject.Find("black1"), iTween.Hash("x", 0.7f, "y", 0.7f, "time", 1f, "easeType", iTween.EaseType.easeOutBack));
        // black2 is armed only once black1 is handled, and black2 arms black3 in turn, which keeps
        // the pieces in order.
        GameObject.Find("black2").AddComponent<Drag>();
        GameObject.Find("black2").AddComponent<PlayButtonTween>();
    }

    public void black2()
    {
        GameObject.Find("swishSound").GetComponent<AudioSource>().Play();
        GameObject.Find("black2").transform.GetComponent<Renderer>().sortingOrder = 8;
        iTween.MoveTo(GameObject.Find("black2"), iTween.Hash("x", 7.52f, "y", -2.33f, "time", 1f, "islocal", true, "easeType", iTween.EaseType.easeOutBounce));
        iTween.ScaleTo(GameObject.Find("black2"), iTween.Hash("x", 0.7f, "y", 0.7f, "time", 1f, "easeType", iTween.EaseType.easeOutBack));
        GameObject.Find("black3").AddComponent<Drag>();
        GameObject.Find("black3").AddComponent<PlayButtonTween>();
    }

    public void black3()
    {
        GameObject.Find("swishSound").GetComponent<AudioSource>().Play();
        GameObject.Find("black3").transform.GetComponent<Renderer>().sortingOrder = 8;
        iTween.MoveTo(GameObject.Find("black3"), iTween.Hash("x", 7.52f, "y", -2.33f, "time", 1f, "islocal", true, "easeType", iTween.EaseType.easeOutBounce));
        iTween.ScaleTo(GameObject.Find("black3"), iTween.Hash("x", 0.7f, "y", 0.7f, "time", 1f, "easeType", iTween.EaseType.easeOutBack));
        // The third piece ends the chain; final_action's opening 1 s wait matches this piece's 1 s
        // tween.
        StartCoroutine("final_action");
    }

    //************************************************RED*******************

    public void red1()
    {
        // The red handlers repeat the black steps on red1 to red3 and are used when color is 2.
        GameObject.Find("swishSound").GetComponent<AudioSource>().Play();
        GameObject.Find("red1").transform.GetComponent<Renderer>().sortingOrder = 8;
        iTween.MoveTo(GameObject.Find("red1"), iTween.Hash("x", 7.52f, "y", -2.33f, "time", 1f, "islocal", true, "easeType", iTween.EaseType.easeOutBounce));
        iTween.ScaleTo(GameObject.Find("red1"), iTween.Hash("x", 0.7f, "y", 0.7f, "time", 1f, "easeType", iTween.EaseType.easeOutBack));
        GameObject.Find("red2").AddComponent<Drag>();
        GameObject.Find("red2").AddComponent<PlayButtonTween>();
    }

    public void red2()
    {
        GameObject.Find("swishSound").GetComponent<AudioSource>().Play();
        GameObject.Find("red2").transform.GetComponent<Renderer>().sortingOrder = 8;
        iTween.MoveTo(GameObject.Find("red2"), iTween.Hash("x", 7.52f, "y", -2.33f, "time", 1f, "islocal", true, "easeType", iTween.EaseType.easeOutBounce));
        iTween.ScaleTo(GameObject.Find("red2"), iTween.Hash("x", 0.7f, "y", 0.7f, "time", 1f, "easeType", iTween.EaseType.easeOutBack));
        GameObject.Find("red3").AddComponent<Drag>();
        GameObject.Find("red3").AddComponent<PlayButtonTween>();
    }

    public void red3()
    {
        GameObject.Find("swishSound").GetComponent<AudioSource>().Play();
        GameObject.Find("red3").transform.GetComponent<Renderer>().sortingOrder = 8;
        iTween.MoveTo(GameObject.Find("red3"), iTween.Hash("x", 7.52f, "y", -2.33f, "time", 1f, "islocal", true, "easeType", iTween.EaseType.easeOutBounce));
        iTween.ScaleTo(GameObject.Find("red3"), iTween.Hash("x", 0.7f, "y", 0.7f, "time", 1f, "easeType", iTween.EaseType.easeOutBack));
        StartCoroutine("final_action");
    }
    //*************************************************PINK****************

    public void pink1()
    {
        // The pink handlers do the same on pink1 to pink3 for color 3.
        GameObject.Find("swishSound").GetComponent<AudioSource>().Play();
        GameObject.Find("pink1").transform.GetComponent<Renderer>().sortingOrder = 8;
        iTween.MoveTo(GameObject.Find("pink1"), iTween.Hash("x", 7.52f, "y", -2.33f, "time", 1f, "islocal", true, "easeType", iTween.EaseType.easeOutBounce));
        iTween.ScaleTo(GameObject.Find("pink1"), iTween.Hash("x", 0.7f, "y", 0.7f, "time", 1f, "easeType", iTween.EaseType.easeOutBack));
        GameObject.Find("pink2").AddComponent<Drag>();
        GameObject.Find("pink2").AddComponent<PlayButtonTween>();
    }

    public void pink2()
    {
        GameObject.Find("swishSound").GetComponent<AudioSource>().Play();
        GameObject.Find("pink2").transform.GetComponent<Renderer>().sortingOrder = 8;
        iTween.MoveTo(GameObject.Find("pink2"), iTween.Hash("x", 7.52f, "y", -2.33f, "time", 1f, "islocal", true, "easeType", iTween.EaseType.easeOutBounce));
        iTween.ScaleTo(GameObject.Find("pink2"), iTween.Hash("x", 0.7f, "y", 0.7f, "time", 1f, "easeType", iTween.EaseType.easeOutBack));
        GameObject.Find("pink3").AddComponent<Drag>();
        GameObject.Find("pink3").AddComponent<PlayButtonTween>();
    }

    public void pink3()
    {
        GameObject.Find("swishSound").GetComponent<AudioSource>().Play();
        GameObject.Find("pink3").transform.GetComponent<Renderer>().sortingOrder = 8;
        iTween.MoveTo(GameObject.Find("pink3"), iTween.Hash("x", 7.52f, "y", -2.33f, "time", 1f, "islocal", true, "easeType", iTween.EaseType.easeOutBounce));
        iTween.ScaleTo(GameObject.Find("pink3"), iTween.Hash("x", 0.7f, "y", 0.7f, "time", 1f, "easeType", iTween.EaseType.easeOutBack));
        StartCoroutine("final_action");
    }

    //*****************************************************CELEBRATIONS!

    IEnumerator final_action()
    {
        // Timeline from the third piece: tada and the box swap at 1 s, celebrations at 2 s, jado
        // at 2.5 s, dust at 3 s.
        yield return new WaitForSeconds(1f);
        GameObject.Find("tadaSound").GetComponent<AudioSource>().Play();
        // Swaps the open box for the closed one by scale alone: close_box goes to full size and
        // box to zero.
        GameObject.Find("close_box").transform.localScale = new Vector2(1f, 1f);
        GameObject.Find("box").transform.localScale = new Vector2(0f, 0f);
        yield return  new WaitForSeconds(1f);
        StartCoroutine(celebrations());
    }

    //--------------------Celebrations--------------------------
    IEnumerator celebrations()
    {
        GameObject.Find("task_s").GetComponent<AudioSource>().Play();
        GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("jadoSound").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("dustSound").GetComponent<AudioSource>().Play();

        // Adds 0.1 alpha per pass, ten passes 0.2 s apart, so a next sprite starting at alpha 0
        // reaches 1 after 2 s. RGB is set to white on every pass.
        for (int i = 0; i < 10; i++)
        {
            GameObject.Find("next").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("next").GetComponent<tk2dSprite>().color.a + 0.1f);
            yield return new WaitForSeconds(0.2f);
        }

        // The pulse effect and the button are switched on only after the fade loop has finished.
        GameObject.Find("next").AddComponent<ScaleBtnEffect>();
        GameObject.Find("next").GetComponent<tk2dButton>().enabled = true;
    }

    //------next
    void next()
    {
        Application.LoadLevel(15);
    }

	void Update () {
	}
}
