/*
 * Runs a sheep-counting story. Only s1 gets Drag at first, and each of the public methods s1
 * through s6 shows the next count on the s11 sprite, shrinks the used item away and gives Drag to
 * the next item. After s6 the move and back objects appear. action hides them again and, after a
 * short delay, runs celebrations, which ends by enabling the next button so next can record level
 * 2 and load the following scene.
 */
using UnityEngine;
using System.Collections;

public class story1 : MonoBehaviour {

    /// <summary>
    /// Shown only after the sixth item is placed; Start and action keep them hidden.
    /// </summary>
    public GameObject move;
    public GameObject back;

	// Use this for initialization
	void Start () {
        // Only s1 gets Drag and ScaleBtnEffect at start. Each later item gets them from the
        // previous step's method, so the items become draggable strictly one after another.
        GameObject.Find("s1").AddComponent<Drag>();
        GameObject.Find("s1").AddComponent<ScaleBtnEffect>();
        move.SetActive(false);
        back.SetActive(false);
	}

    public void action() {
        GameObject.Find("leaveSound").GetComponent<AudioSource>().Play();
        move.SetActive(false);
        back.SetActive(false);
        StartCoroutine("final_action");
    }

    void playSheepSound() {
        GameObject.Find("sheepSound").GetComponent<AudioSource>().Play();
    }



    public void s1() {
        // The sheep sound is delayed 0.5 seconds through Invoke so it follows the leave sound.
        Invoke("playSheepSound", 0.5f);
        GameObject.Find("leaveSound").GetComponent<AudioSource>().Play();
        // Only s1 scales s11 up to 1, revealing it for the first time; the later methods just swap
        // its sprite to the next count.
        GameObject.Find("s11").transform.localScale = new Vector2(1f, 1f);
        GameObject.Find("s11").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("s11").GetComponent<tk2dSprite>().GetSpriteIdByName("1 sheep"));
        // Shrinking the used item to zero over 0.1 seconds removes it from view.
        iTween.ScaleTo(GameObject.Find("s1"), iTween.Hash("x", 0f, "y", 0f, "time", 0.1f, "easeType", iTween.EaseType.linear));
        GameObject.Find("s2").AddComponent<Drag>();
        GameObject.Find("s2").AddComponent<ScaleBtnEffect>();
    }
    public void s2() {
        Invoke("playSheepSound", 0.5f);
        GameObject.Find("leaveSound").GetComponent<AudioSource>().Play();
        GameObject.Find("s11").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("s11").GetComponent<tk2dSprite>().GetSpriteIdByName("2 sheep"));
        iTween.ScaleTo(GameObject.Find("s2"), iTween.Hash("x", 0f, "y", 0f, "time", 0.1f, "easeType", iTween.EaseType.linear));
        GameObject.Find("s3").AddComponent<Drag>();
        GameObject.Find("s3").AddComponent<ScaleBtnEffect>();
    }
    public void s3() {
        Invoke("playSheepSound", 0.5f);
        GameObject.Find("leaveSound").GetComponent<AudioSource>().Play();
        GameObject.Find("s11").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("s11").GetComponent<tk2dSprite>().GetSpriteIdByName("3 sheep"));
        iTween.ScaleTo(GameObject.Find("s3"), iTween.Hash("x", 0f, "y", 0f, "time", 0.1f, "easeType", iTween.EaseType.linear));
        GameObject.Find("s4").AddComponent<Drag>();
        GameObject.Find("s4").AddComponent<ScaleBtnEffect>();
    }
    public void s4() {
        Invoke("playSheepSound", 0.5f);
        GameObject.Find("leaveSound").GetComponent<AudioSource>().Play();
        GameObject.Find("s11").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("s11").GetComponent<tk2dSprite>().GetSpriteIdByName("4 sheep"));
        iTween.ScaleTo(GameObject.Find("s4"), iTween.Hash("x", 0f, "y", 0f, "time", 0.1f, "easeType", iTween.EaseType.linear));
        GameObject.Find("s5").AddComponent<Drag>();
        GameObject.Find("s5").AddComponent<ScaleBtnEffect>();
    }
    public void s5() {
        Invoke("playSheepSound", 0.5f);
        GameObject.Find("leaveSound").GetComponent<AudioSource>().Play();
        GameObject.Find("s11").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("s11").GetComponent<tk2dSprite>().GetSpriteIdByName("5 sheep"));
        iTween.ScaleTo(GameObject.Find("s5"), iTween.Hash("x", 0f, "y", 0f, "time", 0.1f, "easeType", iTween.EaseType.linear));
        GameObject.Find("s6").AddComponent<Drag>();
        GameObject.Find("s6").AddComponent<ScaleBtnEffect>();
    }
    public void s6() {
        Invoke("playSheepSound", 0.5f);
        GameObject.Find("leaveSound").GetComponent<AudioSource>().Play();
        GameObject.Find("s11").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("s11").GetComponent<tk2dSprite>().GetSpriteIdByName("6 sheep"));
        iTween.ScaleTo(GameObject.Find("s6"), iTween.Hash("x", 0f, "y", 0f, "time", 0.1f, "easeType", iTween.EaseType.linear));
        // The sixth item is the last, so instead of enabling another item it reveals move and
        // back.
        move.SetActive(true);
        back.SetActive(true);
    }


    IEnumerator final_action() {
        yield return new WaitForSeconds(0.5f);
        StartCoroutine(celebrations());
    }


    /// <summary>
    /// Unlike the fade in the other scenes, the next button's alpha is set straight to 1 after 3.5
    /// seconds, and the particles are stopped just before.
    /// </summary>
    IEnumerator celebrations()
    {
        GameObject.Find("task_s").GetComponent<AudioSource>().Play();
        GameObject.Find("swish_ding").GetComponent<AudioSource>().Play();
        GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(1f);
        GameObject.Find("jadoSound").GetComponent<AudioSource>().Play();
        GameObject.Find("dustSound").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(2.5f);
        GameObject.Find("taskparticles").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("next").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("next").GetComponent<tk2dButton>().enabled = true;
    }


    void next()
    {
        // Records level 2 with levelSelectScript before loading the scene at build index 16.
        levelSelectScript.setLevel(2);
        Application.LoadLevel(16);
    }
	// Update is called once per frame
	void Update () {
	
	}
}
