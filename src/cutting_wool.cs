/*
 * Runs a wool-cutting scene as a chain. Start slides the cutter in and makes it draggable. Then
 * cutter, w1, w2 and w3 run in turn; each moves the current piece into place and makes the next
 * piece draggable and pulsing. After w3, final_action parents the three pieces to the bucket and
 * slides the bucket off, then celebrations enables the next button, which loads level 3.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class cutting_wool : MonoBehaviour {

	// Use this for initialization
	void Start () {
		iTween.MoveTo(GameObject.Find ("cutter"), iTween.Hash("x",3.04f, "y",-1.677f,"time",0.7f,"easeType",iTween.EaseType.easeOutBack));
		GameObject.Find ("cutter").AddComponent<Drag>();
		// LeftArrowEffect bobs the cutter sideways from its position at the moment the component
		// is added.
		GameObject.Find ("cutter").AddComponent<LeftArrowEffect>();
	}
		
	public void cutter()
	{
		// Delays stagger the moves: the cutter leaves after 0.5 seconds and the bucket enters
		// after 1 second.
		iTween.MoveTo(GameObject.Find ("cutter"), iTween.Hash("x",-7f, "y",-1.677f,"time",0.5f,"delay",0.5f,"easeType",iTween.EaseType.easeInBack));
		iTween.MoveTo(GameObject.Find ("bucket"), iTween.Hash("x",3.1f, "y",-2.34f,"time",0.5f,"delay",1f,"easeType",iTween.EaseType.easeOutBack));
		GameObject.Find ("w1").AddComponent<Drag>();
		GameObject.Find ("w1").AddComponent<ScaleBtnEffect>();
	}

	public void w1()
	{
		GameObject.Find("leaveSound").GetComponent<AudioSource>().Play();
		// Sorting order 3 draws this piece in front of sprites with a lower order in its layer.
		GameObject.Find ("w1").GetComponent<Renderer>().sortingOrder=3;
		iTween.MoveTo(GameObject.Find ("w1"), iTween.Hash("x",2.73f, "y",-1.833f,"time",0.5f,"delay",0.5f,"easeType",iTween.EaseType.easeInBack));
		GameObject.Find ("w2").AddComponent<Drag>();
		GameObject.Find ("w2").AddComponent<ScaleBtnEffect>();
	}

	public void w2()
	{
		GameObject.Find("leaveSound").GetComponent<AudioSource>().Play();
		GameObject.Find ("w2").GetComponent<Renderer>().sortingOrder=3;
		iTween.MoveTo(GameObject.Find ("w2"), iTween.Hash("x",3.35f, "y",-1.92f,"time",0.5f,"delay",0.5f,"easeType",iTween.EaseType.easeInBack));
		GameObject.Find ("w3").AddComponent<Drag>();
		GameObject.Find ("w3").AddComponent<ScaleBtnEffect>();
	}

	public void w3()
	{
		GameObject.Find("leaveSound").GetComponent<AudioSource>().Play();
		GameObject.Find ("w3").GetComponent<Renderer>().sortingOrder=3;
		iTween.MoveTo(GameObject.Find ("w3"), iTween.Hash("x",3.72f, "y",-1.78f,"time",0.5f,"delay",0.5f,"easeType",iTween.EaseType.easeInBack));
		StartCoroutine("final_action");
	}

	IEnumerator final_action()
	{
		// The 1 second wait matches w3's 0.5 second delay plus its 0.5 second move, so the last
		// piece has landed before parenting.
		yield return new WaitForSeconds(1); 
		// Once parented to the bucket, the pieces move with it when it slides out.
		GameObject.Find ("w1").transform.parent = GameObject.Find ("bucket").transform;
		GameObject.Find ("w2").transform.parent = GameObject.Find ("bucket").transform;
		GameObject.Find ("w3").transform.parent = GameObject.Find ("bucket").transform;
		// Assigning a Vector2 sets the z scale to 0; x and y of 1 are now relative to the bucket.
		GameObject.Find("w1").transform.localScale = new Vector2(1,1);
		GameObject.Find("w2").transform.localScale = new Vector2(1,1);
		GameObject.Find("w3").transform.localScale = new Vector2(1,1);
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("swishSound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find ("bucket"), iTween.Hash("x",8f,"y",-2.34f,"time",0.5f,"easeType",iTween.EaseType.easeInBack));
		yield return new WaitForSeconds(0.7f);
		StartCoroutine(celebrations());
	}
	
	IEnumerator celebrations()
	{
		GameObject.Find("task_s").GetComponent<AudioSource>().Play();
		GameObject.Find("swish_ding").GetComponent<AudioSource>().Play();
		GameObject.Find ("taskparticles").GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(1);
		GameObject.Find("jadoSound").GetComponent<AudioSource>().Play();
		GameObject.Find("dustSound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(2.5f);
		GameObject.Find ("taskparticles").GetComponent<ParticleSystem>().Stop();
		// next becomes fully opaque at once and pressable 3.5 seconds after celebrations starts.
		GameObject.Find("next").GetComponent<tk2dSprite>().color = new Color
			(1,1,1,1);
		GameObject.Find("next").GetComponent<tk2dButton>().enabled=true;
	}

	void next()
	{
		Application.LoadLevel(3);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
