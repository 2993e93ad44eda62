/*
 * Drives a truck back and forth on press and release calls. press and back_press start or resume a
 * linear move toward one of two x targets, start looping spins on t1 and t2, and play truck_s. The
 * two unpress methods pause those tweens and the sound. Update watches the truck's x and, once it
 * reaches 0.9, calls story1's action and halts the wheels and the sound.
 */
using UnityEngine;

public class truck_move : MonoBehaviour {

	void Start () 
	{
	
	}
	
	public void press()
	{
		// The move is linear at speed 8. From x = -18.09, the back_press target, the run to 0.95
		// covers 19.04 units in about 2.4 s.
		iTween.MoveTo (GameObject.Find ("truck"), iTween.Hash ("x", 0.95f, "speed", 8f, "easeType", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("t1"), iTween.Hash ("z", -1500f, "time", 2.5f, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop ));
		iTween.RotateTo (GameObject.Find ("t2"), iTween.Hash ("z", -1500f, "time", 2.5f, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop ));
		// Resume also wakes any tweens that an earlier unpress left paused on these objects.
		iTween.Resume(GameObject.Find("truck"));//truck_move
		iTween.Resume(GameObject.Find("t1"));
		iTween.Resume(GameObject.Find("t2"));

		GameObject.Find("truck_s").GetComponent<AudioSource>().Play();
	}

	public void unpress()
	{
		iTween.Pause(GameObject.Find("truck"));//truck_move
		iTween.Pause(GameObject.Find("t1"));
		iTween.Pause(GameObject.Find("t2"));

		GameObject.Find("truck_s").GetComponent<AudioSource>().Pause();

	}


	public void back_press()
	{
		iTween.MoveTo (GameObject.Find ("truck"), iTween.Hash ("x", -18.09f, "speed", 8f, "easeType", iTween.EaseType.linear));
		// The wheels use the same 2.5 s loop as press with the sign flipped, so they spin the
		// other way while the truck reverses.
		iTween.RotateTo (GameObject.Find ("t1"), iTween.Hash ("z", 1500f, "time", 2.5f, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop ));
		iTween.RotateTo (GameObject.Find ("t2"), iTween.Hash ("z", 1500f, "time", 2.5f, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop ));
		iTween.Resume(GameObject.Find("truck"));//truck_move
		iTween.Resume(GameObject.Find("t1"));
		iTween.Resume(GameObject.Find("t2"));
		
		GameObject.Find("truck_s").GetComponent<AudioSource>().Play();
	}
	
	public void back_unpress()
	{
		iTween.Pause(GameObject.Find("truck"));//truck_move
		iTween.Pause(GameObject.Find("t1"));
		iTween.Pause(GameObject.Find("t2"));
		
		GameObject.Find("truck_s").GetComponent<AudioSource>().Pause();
		
	}
	void Update () 
	{
		// This check runs every frame, so the calls below repeat each frame while x stays at or
		// past 0.9. That threshold is reached before the 0.95 target.
		if(GameObject.Find("truck").transform.position.x>=0.9f)
		{
			GameObject.Find("story1").GetComponent<story1>().action();
			iTween.Pause(GameObject.Find("t1"));
			iTween.Pause(GameObject.Find("t2"));
			GameObject.Find("truck_s").GetComponent<AudioSource>().Stop();
		}

	}
}
