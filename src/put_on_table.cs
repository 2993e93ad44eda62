/*
 * Places the pieces of the colour held in GameManager.Instance.color. Start plays the rail sound
 * and flips the bar while the hat slides to the origin over 2 s. w8 then stops both and arms the
 * first piece. Each handler plays the leave sound, moves its piece to a slot in a row at y -0.851,
 * shrinks it and arms the next piece, so pieces go 1, 2, 3. The third starts final_action and, 1 s
 * later, celebrations, which fades in and enables next; next calls levelSelectScript.setLevel(13)
 * and loads build index 16.
 */
using UnityEngine;
using System.Collections;

public class put_on_table : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // railSound plays for the length of the hat slide; w8 stops it together with the bar
        // flipping.
        StartCoroutine("bar_loop");
        GameObject.Find("railSound").GetComponent<AudioSource>().Play();
        // As in packing, the tween time equals the Invoke delay, so w8 fires on arrival. A color
        // outside 1 to 3 leaves railSound and bar_loop running.
        if (GameManager.Instance.color == 1)
        {
            // -0f equals 0f, so the hat goes to the world origin.
            iTween.MoveTo(GameObject.Find("black_hat"), iTween.Hash("x", -0f, "y", 0f, "time", 2f, "easeType", iTween.EaseType.linear));
            Invoke("w8", 2f);
        }

        if (GameManager.Instance.color == 2)
        {
            iTween.MoveTo(GameObject.Find("red_hat"), iTween.Hash("x", -0f, "y", 0f, "time", 2f, "easeType", iTween.EaseType.linear));
            Invoke("w8", 2f);
        }

        if (GameManager.Instance.color == 3)
        {
            iTween.MoveTo(GameObject.Find("pink_hat"), iTween.Hash("x", -0f, "y", 0f, "time", 2f, "easeType", iTween.EaseType.linear));
            Invoke("w8", 2f);
        }

	}
    /// <summary>
    /// Flips the bar's x scale between 1 and -1 every 0.1 s and relaunches itself by name, so the
    /// StopCoroutine with the same string in w8 can end it.
    /// </summary>
    IEnumerator bar_loop()
    {
        GameObject.Find("bar").transform.localScale = new Vector2(1f, 1f);
        yield return new WaitForSeconds(0.1f);
        GameObject.Find("bar").transform.localScale = new Vector2(-1f, 1f);
        yield return new WaitForSeconds(0.1f);
        StartCoroutine("bar_loop");
    }
    /// <summary>
    /// Unlike packing, pieces here get ScaleBtnEffect instead of PlayButtonTween and are not raised
    /// in sorting order.
    /// </summary>
    void w8()
    {
        GameObject.Find("railSound").GetComponent<AudioSource>().Stop();
        StopCoroutine("bar_loop");
        if (GameManager.Instance.color == 1)
        {
            GameObject.Find("black1").AddComponent<Drag>();
            GameObject.Find("black1").AddComponent<ScaleBtnEffect>();
        }

        if (GameManager.Instance.color == 2)
        {
            GameObject.Find("red1").AddComponent<Drag>();
            GameObject.Find("red1").AddComponent<ScaleBtnEffect>();
        }

        if (GameManager.Instance.color == 3)
        {
            GameObject.Find("pink1").AddComponent<Drag>();
            GameObject.Find("pink1").AddComponent<ScaleBtnEffect>();
        }
    }

    //***********************************************BLACK**************
    public void black1()
    {
        GameObject.Find("leaveSound").GetComponent<AudioSource>().Play();
        // No islocal, so these are world positions. Pieces 1, 2 and 3 land at x 4.31, 3.23 and
        // 2.11, steps of 1.08 and 1.12 to the left, all at y -0.851.
        iTween.MoveTo(GameObject.Find("black1"), iTween.Hash("x", 4.31f, "y", -0.851f, "time", 1f, "easeType", iTween.EaseType.easeOutBack));
        // Move uses easeOutBack and scale uses easeOutBounce, the reverse of packing's pairing;
        // both last 1 s.
        iTween.ScaleTo(GameObject.Find("black1"), iTween.Hash("x", 0.7f, "y", 0.7f, "time", 1f, "easeType", iTween.EaseType.easeOutBounce));
        // black2 is armed only once black1 is handled, which keeps the pieces in order 1, 2, 3.
        GameObject.Find("black2").AddComponent<Drag>();
        GameObject.Find("black2").AddComponent<ScaleBtnEffect>();
    }

    public void black2()
    {
        GameObject.Find("leaveSound").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("black2"), iTween.Hash("x", 3.23f, "y", -0.851f, "time", 1f, "easeType", iTween.EaseType.easeOutBack));
        iTween.ScaleTo(GameObject.Find("black2"), iTween.Hash("x", 0.7f, "y", 0.7f, "time", 1f, "easeType", iTween.EaseType.easeOutBounce));
        GameObject.Find("black3").AddComponent<Drag>();
        GameObject.Find("black3").AddComponent<ScaleBtnEffect>();
    }

    public void black3()
    {
        GameObject.Find("leaveSound").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("black3"), iTween.Hash("x", 2.11f, "y", -0.851f, "time", 1f, "easeType", iTween.EaseType.easeOutBack));
        iTween.ScaleTo(GameObject.Find("black3"), iTween.Hash("x", 0.7f, "y", 0.7f, "time", 1f, "easeType", iTween.EaseType.easeOutBounce));
        // The third piece ends the chain; final_action's 1 s wait lets its tween finish.
        StartCoroutine("final_action");
    }

    //************************************************RED*******************

    public void red1()
    {
        // The red handlers repeat the black ones on red1 to red3 for color 2, using the same
        // slots.
        GameObject.Find("leaveSound").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("red1"), iTween.Hash("x", 4.31f, "y", -0.851f, "time", 1f, "easeType", iTween.EaseType.easeOutBack));
        iTween.ScaleTo(GameObject.Find("red1"), iTween.Hash("x", 0.7f, "y", 0.7f, "time", 1f, "easeType", iTween.EaseType.easeOutBounce));
        GameObject.Find("red2").AddComponent<Drag>();
        GameObject.Find("red2").AddComponent<ScaleBtnEffect>();
    }

    public void red2()
    {
        GameObject.Find("leaveSound").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("red2"), iTween.Hash("x", 3.23f, "y", -0.851f, "time", 1f, "easeType", iTween.EaseType.easeOutBack));
        iTween.ScaleTo(GameObject.Find("red2"), iTween.Hash("x", 0.7f, "y", 0.7f, "time", 1f, "easeType", iTween.EaseType.easeOutBounce));
        GameObject.Find("red3").AddComponent<Drag>();
        GameObject.Find("red3").AddComponent<ScaleBtnEffect>();
    }

    public void red3()
    {
        GameObject.Find("leaveSound").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("red3"), iTween.Hash("x", 2.11f, "y", -0.851f, "time", 1f, "easeType", iTween.EaseType.easeOutBack));
        iTween.ScaleTo(GameObject.Find("red3"), iTween.Hash("x", 0.7f, "y", 0.7f, "time", 1f, "easeType", iTween.EaseType.easeOutBounce));
        StartCoroutine("final_action");
    }
    //*************************************************PINK****************

    public void pink1()
    {
        // Pink, for color 3, uses the same slots, sounds and timing.
        GameObject.Find("leaveSound").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("pink1"), iTween.Hash("x", 4.31f, "y", -0.851f, "time", 1f, "easeType", iTween.EaseType.easeOutBack));
        iTween.ScaleTo(GameObject.Find("pink1"), iTween.Hash("x", 0.7f, "y", 0.7f, "time", 1f, "easeType", iTween.EaseType.easeOutBounce));
        GameObject.Find("pink2").AddComponent<Drag>();
        GameObject.Find("pink2").AddComponent<ScaleBtnEffect>();
    }

    public void pink2()
    {
        GameObject.Find("leaveSound").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("pink2"), iTween.Hash("x", 3.23f, "y", -0.851f, "time", 1f, "easeType", iTween.EaseType.easeOutBack));
        iTween.ScaleTo(GameObject.Find("pink2"), iTween.Hash("x", 0.7f, "y", 0.7f, "time", 1f, "easeType", iTween.EaseType.easeOutBounce));
        GameObject.Find("pink3").AddComponent<Drag>();
        GameObject.Find("pink3").AddComponent<ScaleBtnEffect>();
    }

    public void pink3()
    {
        GameObject.Find("leaveSound").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("pink3"), iTween.Hash("x", 2.11f, "y", -0.851f, "time", 1f, "easeType", iTween.EaseType.easeOutBack));
        iTween.ScaleTo(GameObject.Find("pink3"), iTween.Hash("x", 0.7f, "y", 0.7f, "time", 1f, "easeType", iTween.EaseType.easeOutBounce));
        StartCoroutine("final_action");
    }
	// Update is called once per frame
	void Update () {
	
	}

    IEnumerator final_action()
    {
        // Unlike packing, there is no box swap here; after the 1 s wait it goes straight to
        // celebrations.
        yield return new WaitForSeconds(1f);
        StartCoroutine(celebrations());
    }
    //--------------------Celebrations--------------------------
    IEnumerator celebrations()
    {
        // Timeline from the third piece: task sound and particles at 1 s, jado at 1.5 s, dust at 2
        // s, then the fade.
        GameObject.Find("task_s").GetComponent<AudioSource>().Play();
        GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("jadoSound").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("dustSound").GetComponent<AudioSource>().Play();

        for (int i = 0; i < 10; i++)
        {
            // Ten passes of +0.1 alpha, 0.2 s apart. From alpha 0 the button is fully opaque after
            // 2 s, which is 4 s after the third piece.
            GameObject.Find("next").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("next").GetComponent<tk2dSprite>().color.a + 0.1f);
            yield return new WaitForSeconds(0.2f);
        }

        GameObject.Find("next").AddComponent<ScaleBtnEffect>();
        GameObject.Find("next").GetComponent<tk2dButton>().enabled = true;
    }

    //------next
    void next()
    {
        levelSelectScript.setLevel(13);
        Application.LoadLevel(16);
    }

}
