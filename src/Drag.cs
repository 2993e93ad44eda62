/*
 * Makes a sprite draggable with the mouse or a single touch and, depending on the sprite's name,
 * turns certain drags into scene steps. A press records where the sprite was, its scale and its
 * sorting order, pauses its iTween animation, draws it on top, shows a hint object and plays a
 * pick sound. Each drag frame moves the sprite with the pointer. When the sprite's position enters
 * a named target rectangle, the code removes the sprite's Drag, ScaleBtnEffect and collider and
 * calls a per-item method on a scene controller found by name; the sprite named cutter instead
 * fades one sprite out and others in while it is held inside its rectangle. A release that was not
 * consumed this way puts the sprite back where it was pressed, resumes its animation, hides the
 * hint and plays a drop sound. The three public events fire at the end of each handler.
 */
using UnityEngine;

/// <summary>
/// Unity only sends OnMouseDown, OnMouseDrag and OnMouseUp to objects that have a collider, so this
/// attribute adds a BoxCollider2D whenever Drag is added. Destroying that collider, as the drop
/// handling below does, is what stops an item from taking further input.
/// </summary>
[RequireComponent (typeof (BoxCollider2D))]
public class Drag : MonoBehaviour
{
	/// <summary>
	/// Sorting order that the tk2dSprite reports when Start runs. The mouse handlers below save and
	/// restore the Renderer's sortingOrder through sortOrd, not through this field.
	/// </summary>
	int orginal_order;
	public GameObject Rect1;
	/// <summary>
	/// Nothing in this class writes to this field, so its z stays at the default 0. Every
	/// ScreenToWorldPoint call here therefore converts the pointer at depth 0 from the camera.
	/// </summary>
	private Vector3 screenPoint;
	/// <summary>
	/// World-space gap between the sprite's position and the pointer at press time. OnMouseDrag
	/// adds it back each frame so the sprite does not jump to centre on the pointer.
	/// </summary>
	private Vector3 offset;
	/// <summary>
	/// Position the sprite had when it was pressed, restored in OnMouseUp. The field is static, so
	/// every Drag instance shares it and each press overwrites it. Restoring the right position
	/// depends on only one Drag being pressed at a time, which Start helps enforce by turning off
	/// multi-touch.
	/// </summary>
	public static Vector2 setPosOnUP;
	public GameObject scn4_gameObject;
	/// <summary>
	/// Local scale from before the press. OnMouseDown sets the scale to 1,1, and OnMouseUp puts
	/// this value back.
	/// </summary>
	private Vector2 size;
	/// <summary>
	/// Renderer sorting order from before the press. OnMouseUp restores it, but any name-specific
	/// branch there then overwrites it with a fixed value.
	/// </summary>
	private int sortOrd;
	private int childSortOrd;
	private Transform[] children;
	
	/// <summary>
	/// Runs once before the first mouse event, so orginal_order and the input setting are in place
	/// before any drag begins.
	/// </summary>
	void Start ()
	{
		// Needs a tk2dSprite on the same object. If GetComponent finds none, reading SortingOrder
		// on the null result throws.
		orginal_order = gameObject.GetComponent <tk2dSprite> ().SortingOrder;
		// This is a global Input setting, so it affects every script in the game, not just this
		// object. With only one touch treated as the mouse, two sprites cannot be dragged at once.
		// The shared setPosOnUP relies on that.
		Input.multiTouchEnabled = false;
	}

	/// <summary>
	/// Starts a drag. The generic steps run first for every sprite. The name checks then add a hint
	/// object, the pick sound and a per-level sorting order. At the end, ActionDownEvent fires.
	/// </summary>
	void OnMouseDown ()
	{
		// The order is saved before it is raised to 10 a few lines later. Reordering these two
		// lines would make OnMouseUp restore 10 instead of the original value.
		sortOrd = gameObject.GetComponent <Renderer> ().sortingOrder;
		// Worked example: sprite at (2,1,0) and pointer at world (1.5,0.5,camera z) give offset
		// (0.5,0.5,-camera z). If the pointer later moves to (3,2), OnMouseDrag places the sprite
		// at (3.5,2.5,0). The z parts cancel, so the sprite keeps its depth as long as the camera
		// does not move.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		// Captured here, at the same moment as the offset, so a release with no target puts the
		// sprite back exactly where the press found it.
		setPosOnUP = gameObject.transform.position;
		
		// Saved before the scale is forced to 1,1 below; the order matters so the real scale is
		// the one restored on release.
		size = gameObject.transform.localScale;
		// The tween is paused before the scale is set. Otherwise a running scale or pulse tween
		// could overwrite the 1,1 on its next update. OnMouseUp calls Resume to restart it.
		iTween.Pause (gameObject);
		// The sprite is dragged at unit scale whatever size its idle animation had left it at.
		gameObject.transform.localScale = new Vector2 (1, 1);
		// Raises the sprite to order 10 so it draws over the scene while held. The branches below
		// may set the same or a higher value.
		gameObject.GetComponent <Renderer> ().sortingOrder = 10;
		
		// The cutter shows its hint by enabling the MeshRenderer of ind_cutter. The truck,
		// machine, hat and box groups show their hints by scaling them to 1,1 instead, and hide
		// them with scale 0,0.
		if (gameObject.transform.name == "cutter") {
			// GameObject.Find only searches active objects and returns null when no match exists.
			// Each named object used here (ind_cutter, cutter, pick) must be present and active,
			// or the chained GetComponent call throws.
			GameObject.Find ("ind_cutter").GetComponent <MeshRenderer>().enabled= true;
			transform.GetComponent <Renderer> ().sortingOrder = 10;
			// Looks the sprite up by name rather than using gameObject. If two active objects
			// share the name cutter, Find may return the other one.
			iTween.Pause (GameObject.Find ("cutter"));
			GameObject.Find ("cutter").transform.localScale = new Vector2 (1, 1);
			// The pick sound plays on press for every named sprite. The drop sound in OnMouseUp is
			// its counterpart.
			GameObject.Find ("pick").GetComponent <AudioSource> ().Play ();
			
		}
		// w1, w2 and w3 share the ind_bucket hint and the same steps. They differ only in which
		// object Find looks up.
		if (gameObject.transform.name == "w1") {
			GameObject.Find ("ind_bucket").GetComponent <MeshRenderer>().enabled= true;
			transform.GetComponent <Renderer> ().sortingOrder = 10;
			iTween.Pause (GameObject.Find ("w1"));
			GameObject.Find ("w1").transform.localScale = new Vector2 (1, 1);
			GameObject.Find ("pick").GetComponent <AudioSource> ().Play ();
			
		}
		// Same steps as w1, for the object named w2.
		if (gameObject.transform.name == "w2") {
			GameObject.Find ("ind_bucket").GetComponent <MeshRenderer>().enabled= true;
			transform.GetComponent <Renderer> ().sortingOrder = 10;
			iTween.Pause (GameObject.Find ("w2"));
			GameObject.Find ("w2").transform.localScale = new Vector2 (1, 1);
			GameObject.Find ("pick").GetComponent <AudioSource> ().Play ();
			
		}
		// Same steps as w1, for the object named w3.
		if (gameObject.transform.name == "w3") {
			GameObject.Find ("ind_bucket").GetComponent <MeshRenderer> ().enabled = true;
			transform.GetComponent <Renderer> ().sortingOrder = 10;
			iTween.Pause (GameObject.Find ("w3"));
			GameObject.Find ("w3").transform.localScale = new Vector2 (1, 1);
			GameObject.Find ("pick").GetComponent <AudioSource> ().Play ();
			
		}
		// s1 to s6 show the ind_truck hint by scaling it to 1,1. OnMouseDrag and OnMouseUp hide it
		// again with scale 0,0.
		if (gameObject.transform.name == "s1") {
			GameObject.Find ("ind_truck").transform.localScale = new Vector2 (1, 1);
			transform.GetComponent <Renderer> ().sortingOrder = 10;
			iTween.Pause (GameObject.Find ("s1"));
			GameObject.Find ("s1").transform.localScale = new Vector2 (1, 1);
			GameObject.Find ("pick").GetComponent <AudioSource> ().Play ();
			
		}
		// Same steps as s1, for s2.
		if (gameObject.transform.name == "s2") {
			GameObject.Find ("ind_truck").transform.localScale = new Vector2 (1, 1);
			transform.GetComponent <Renderer> ().sortingOrder = 10;
			iTween.Pause (GameObject.Find ("s2"));
			GameObject.Find ("s2").transform.localScale = new Vector2 (1, 1);
			GameObject.Find ("pick").GetComponent <AudioSource> ().Play ();
			
		}
		// Same steps as s1, for s3.
		if (gameObject.transform.name == "s3") {
			GameObject.Find ("ind_truck").transform.localScale = new Vector2 (1, 1);
			transform.GetComponent <Renderer> ().sortingOrder = 10;
			iTween.Pause (GameObject.Find ("s3"));
			GameObject.Find ("s3").transform.localScale = new Vector2 (1, 1);
			GameObject.Find ("pick").GetComponent <AudioSource> ().Play ();
			
		}
		// Same steps as s1, for s4.
		if (gameObject.transform.name == "s4") {
			GameObject.Find ("ind_truck").transform.localScale = new Vector2 (1, 1);
			transform.GetComponent <Renderer> ().sortingOrder = 10;
			iTween.Pause (GameObject.Find ("s4"));
			GameObject.Find ("s4").transform.localScale = new Vector2 (1, 1);
			GameObject.Find ("pick").GetComponent <AudioSource> ().Play ();
			
		}
		// Same steps as s1, for s5.
		if (gameObject.transform.name == "s5") {
			GameObject.Find ("ind_truck").transform.localScale = new Vector2 (1, 1);
			transform.GetComponent <Renderer> ().sortingOrder = 10;
			iTween.Pause (GameObject.Find ("s5"));
			GameObject.Find ("s5").transform.localScale = new Vector2 (1, 1);
			GameObject.Find ("pick").GetComponent <AudioSource> ().Play ();
			
		}
		// Same steps as s1, for s6.
		if (gameObject.transform.name == "s6") {
			GameObject.Find ("ind_truck").transform.localScale = new Vector2 (1, 1);
			transform.GetComponent <Renderer> ().sortingOrder = 10;
			iTween.Pause (GameObject.Find ("s6"));
			GameObject.Find ("s6").transform.localScale = new Vector2 (1, 1);
			GameObject.Find ("pick").GetComponent <AudioSource> ().Play ();
			
		}
		// w11, w22 and w33 use the ind_machine hint. On release they drop to sorting order 3
		// rather than 5.
		if (gameObject.transform.name == "w11") {
			GameObject.Find ("ind_machine").transform.localScale = new Vector2 (1, 1);
			transform.GetComponent <Renderer> ().sortingOrder = 10;
			iTween.Pause (GameObject.Find ("w11"));
			GameObject.Find ("w11").transform.localScale = new Vector2 (1, 1);
			GameObject.Find ("pick").GetComponent <AudioSource> ().Play ();
			
		}
		// Same steps as w11, for w22.
		if (gameObject.transform.name == "w22") {
			GameObject.Find ("ind_machine").transform.localScale = new Vector2 (1, 1);
			transform.GetComponent <Renderer> ().sortingOrder = 10;
			iTween.Pause (GameObject.Find ("w22"));
			GameObject.Find ("w22").transform.localScale = new Vector2 (1, 1);
			GameObject.Find ("pick").GetComponent <AudioSource> ().Play ();
			
		}
		// Same steps as w11, for w33.
		if (gameObject.transform.name == "w33") {
			GameObject.Find ("ind_machine").transform.localScale = new Vector2 (1, 1);
			transform.GetComponent <Renderer> ().sortingOrder = 10;
			iTween.Pause (GameObject.Find ("w33"));
			GameObject.Find ("w33").transform.localScale = new Vector2 (1, 1);
			GameObject.Find ("pick").GetComponent <AudioSource> ().Play ();
			
		}
		// Application.loadedLevel is the build index of the loaded scene. The names black1 to
		// pink3 are reused in scenes 12 and 14, so the scene index decides which hint they show:
		// ind_hat here, ind_box in scene 14. In any other scene these names get only the generic
		// steps above.
		if (Application.loadedLevel == 12) {
			// Each of the nine colour items in scene 12 repeats the same steps with its own name.
			if (gameObject.transform.name == "black1") {
				GameObject.Find ("ind_hat").transform.localScale = new Vector2 (1, 1);
				transform.GetComponent <Renderer> ().sortingOrder = 10;
				iTween.Pause (GameObject.Find ("black1"));
				GameObject.Find ("black1").transform.localScale = new Vector2 (1, 1);
				GameObject.Find ("pick").GetComponent <AudioSource> ().Play ();
				
			}
			// Same hat hint and order 10 as black1.
			if (gameObject.transform.name == "black2") {
				GameObject.Find ("ind_hat").transform.localScale = new Vector2 (1, 1);
				transform.GetComponent <Renderer> ().sortingOrder = 10;
				iTween.Pause (GameObject.Find ("black2"));
				GameObject.Find ("black2").transform.localScale = new Vector2 (1, 1);
				GameObject.Find ("pick").GetComponent <AudioSource> ().Play ();
				
			}
			// Same steps, for black3.
			if (gameObject.transform.name == "black3") {
				GameObject.Find ("ind_hat").transform.localScale = new Vector2 (1, 1);
				transform.GetComponent <Renderer> ().sortingOrder = 10;
				iTween.Pause (GameObject.Find ("black3"));
				GameObject.Find ("black3").transform.localScale = new Vector2 (1, 1);
				GameObject.Find ("pick").GetComponent <AudioSource> ().Play ();
				
			}
			// Same steps, for red1.
			if (gameObject.transform.name == "red1") {
				GameObject.Find ("ind_hat").transform.localScale = new Vector2 (1, 1);
				transform.GetComponent <Renderer> ().sortingOrder = 10;
				iTween.Pause (GameObject.Find ("red1"));
				GameObject.Find ("red1").transform.localScale = new Vector2 (1, 1);
				GameObject.Find ("pick").GetComponent <AudioSource> ().Play ();
				
			}
			// Same steps, for red2.
			if (gameObject.transform.name == "red2") {
				GameObject.Find ("ind_hat").transform.localScale = new Vector2 (1, 1);
				transform.GetComponent <Renderer> ().sortingOrder = 10;
				iTween.Pause (GameObject.Find ("red2"));
				GameObject.Find ("red2").transform.localScale = new Vector2 (1, 1);
				GameObject.Find ("pick").GetComponent <AudioSource> ().Play ();
				
			}
			// Same steps, for red3.
			if (gameObject.transform.name == "red3") {
				GameObject.Find ("ind_hat").transform.localScale = new Vector2 (1, 1);
				transform.GetComponent <Renderer> ().sortingOrder = 10;
				iTween.Pause (GameObject.Find ("red3"));
				GameObject.Find ("red3").transform.localScale = new Vector2 (1, 1);
				GameObject.Find ("pick").GetComponent <AudioSource> ().Play ();
				
			}
			// Same steps, for pink1.
			if (gameObject.transform.name == "pink1") {
				GameObject.Find ("ind_hat").transform.localScale = new Vector2 (1, 1);
				transform.GetComponent <Renderer> ().sortingOrder = 10;
				iTween.Pause (GameObject.Find ("pink1"));
				GameObject.Find ("pink1").transform.localScale = new Vector2 (1, 1);
				GameObject.Find ("pick").GetComponent <AudioSource> ().Play ();
				
			}
			// Same steps, for pink2.
			if (gameObject.transform.name == "pink2") {
				GameObject.Find ("ind_hat").transform.localScale = new Vector2 (1, 1);
				transform.GetComponent <Renderer> ().sortingOrder = 10;
				iTween.Pause (GameObject.Find ("pink2"));
				GameObject.Find ("pink2").transform.localScale = new Vector2 (1, 1);
				GameObject.Find ("pick").GetComponent <AudioSource> ().Play ();
				
			}
			// Same steps, for pink3.
			if (gameObject.transform.name == "pink3") {
				GameObject.Find ("ind_hat").transform.localScale = new Vector2 (1, 1);
				transform.GetComponent <Renderer> ().sortingOrder = 10;
				iTween.Pause (GameObject.Find ("pink3"));
				GameObject.Find ("pink3").transform.localScale = new Vector2 (1, 1);
				GameObject.Find ("pick").GetComponent <AudioSource> ().Play ();
				
			}
		}
		if (Application.loadedLevel == 14) {
			// Repeated for each of the nine scene-14 items, with only the name changing.
			if (gameObject.transform.name == "black1") {
				GameObject.Find ("ind_box").transform.localScale = new Vector2 (1, 1);
				transform.GetComponent <Renderer> ().sortingOrder = 12;
				iTween.Pause (GameObject.Find ("black1"));
				GameObject.Find ("black1").transform.localScale = new Vector2 (1, 1);
				GameObject.Find ("pick").GetComponent <AudioSource> ().Play ();
				
			}
			// Same box hint and order 12, for black2.
			if (gameObject.transform.name == "black2") {
				GameObject.Find ("ind_box").transform.localScale = new Vector2 (1, 1);
				transform.GetComponent <Renderer> ().sortingOrder = 12;
				iTween.Pause (GameObject.Find ("black2"));
				GameObject.Find ("black2").transform.localScale = new Vector2 (1, 1);
				GameObject.Find ("pick").GetComponent <AudioSource> ().Play ();
				
			}
			// Same steps, for black3.
			if (gameObject.transform.name == "black3") {
				GameObject.Find ("ind_box").transform.localScale = new Vector2 (1, 1);
				transform.GetComponent <Renderer> ().sortingOrder = 12;
				iTween.Pause (GameObject.Find ("black3"));
				GameObject.Find ("black3").transform.localScale = new Vector2 (1, 1);
				GameObject.Find ("pick").GetComponent <AudioSource> ().Play ();
				
			}
			// Same steps, for red1.
			if (gameObject.transform.name == "red1") {
				GameObject.Find ("ind_box").transform.localScale = new Vector2 (1, 1);
				transform.GetComponent <Renderer> ().sortingOrder = 12;
				iTween.Pause (GameObject.Find ("red1"));
				GameObject.Find ("red1").transform.localScale = new Vector2 (1, 1);
				GameObject.Find ("pick").GetComponent <AudioSource> ().Play ();
				
			}
			// Same steps, for red2.
			if (gameObject.transform.name == "red2") {
				GameObject.Find ("ind_box").transform.localScale = new Vector2 (1, 1);
				transform.GetComponent <Renderer> ().sortingOrder = 12;
				iTween.Pause (GameObject.Find ("red2"));
				GameObject.Find ("red2").transform.localScale = new Vector2 (1, 1);
				GameObject.Find ("pick").GetComponent <AudioSource> ().Play ();
				
			}
			// Same steps, for red3.
			if (gameObject.transform.name == "red3") {
				GameObject.Find ("ind_box").transform.localScale = new Vector2 (1, 1);
				transform.GetComponent <Renderer> ().sortingOrder = 12;
				iTween.Pause (GameObject.Find ("red3"));
				GameObject.Find ("red3").transform.localScale = new Vector2 (1, 1);
				GameObject.Find ("pick").GetComponent <AudioSource> ().Play ();
				
			}
			// Same steps, for pink1.
			if (gameObject.transform.name == "pink1") {
				GameObject.Find ("ind_box").transform.localScale = new Vector2 (1, 1);
				transform.GetComponent <Renderer> ().sortingOrder = 12;
				iTween.Pause (GameObject.Find ("pink1"));
				GameObject.Find ("pink1").transform.localScale = new Vector2 (1, 1);
				GameObject.Find ("pick").GetComponent <AudioSource> ().Play ();
				
			}
			// Same steps, for pink2.
			if (gameObject.transform.name == "pink2") {
				GameObject.Find ("ind_box").transform.localScale = new Vector2 (1, 1);
				transform.GetComponent <Renderer> ().sortingOrder = 12;
				iTween.Pause (GameObject.Find ("pink2"));
				GameObject.Find ("pink2").transform.localScale = new Vector2 (1, 1);
				GameObject.Find ("pick").GetComponent <AudioSource> ().Play ();
				
			}
			// Same steps, for pink3.
			if (gameObject.transform.name == "pink3") {
				GameObject.Find ("ind_box").transform.localScale = new Vector2 (1, 1);
				transform.GetComponent <Renderer> ().sortingOrder = 12;
				iTween.Pause (GameObject.Find ("pink3"));
				GameObject.Find ("pink3").transform.localScale = new Vector2 (1, 1);
				GameObject.Find ("pick").GetComponent <AudioSource> ().Play ();
				
			}
		}
		// b1 to b6 are checked in every scene, not only 12 or 14. They share the ind_box hint with
		// the scene-14 items.
		if (gameObject.transform.name == "b1") {
			GameObject.Find ("ind_box").transform.localScale = new Vector2 (1, 1);
			transform.GetComponent <Renderer> ().sortingOrder = 10;
			iTween.Pause (GameObject.Find ("b1"));
			GameObject.Find ("b1").transform.localScale = new Vector2 (1, 1);
			GameObject.Find ("pick").GetComponent <AudioSource> ().Play ();
			
		}
		// Same steps as b1, for b2.
		if (gameObject.transform.name == "b2") {
			GameObject.Find ("ind_box").transform.localScale = new Vector2 (1, 1);
			transform.GetComponent <Renderer> ().sortingOrder = 10;
			iTween.Pause (GameObject.Find ("b2"));
			GameObject.Find ("b2").transform.localScale = new Vector2 (1, 1);
			GameObject.Find ("pick").GetComponent <AudioSource> ().Play ();
			
		}
		// Same steps as b1, for b3.
		if (gameObject.transform.name == "b3") {
			GameObject.Find ("ind_box").transform.localScale = new Vector2 (1, 1);
			transform.GetComponent <Renderer> ().sortingOrder = 10;
			iTween.Pause (GameObject.Find ("b3"));
			GameObject.Find ("b3").transform.localScale = new Vector2 (1, 1);
			GameObject.Find ("pick").GetComponent <AudioSource> ().Play ();
			
		}
		// Same steps as b1, for b4.
		if (gameObject.transform.name == "b4") {
			GameObject.Find ("ind_box").transform.localScale = new Vector2 (1, 1);
			transform.GetComponent <Renderer> ().sortingOrder = 10;
			iTween.Pause (GameObject.Find ("b4"));
			GameObject.Find ("b4").transform.localScale = new Vector2 (1, 1);
			GameObject.Find ("pick").GetComponent <AudioSource> ().Play ();
			
		}
		// Same steps as b1, for b5.
		if (gameObject.transform.name == "b5") {
			GameObject.Find ("ind_box").transform.localScale = new Vector2 (1, 1);
			transform.GetComponent <Renderer> ().sortingOrder = 10;
			iTween.Pause (GameObject.Find ("b5"));
			GameObject.Find ("b5").transform.localScale = new Vector2 (1, 1);
			GameObject.Find ("pick").GetComponent <AudioSource> ().Play ();
			
		}
		// Same steps as b1, for b6.
		if (gameObject.transform.name == "b6") {
			GameObject.Find ("ind_box").transform.localScale = new Vector2 (1, 1);
			transform.GetComponent <Renderer> ().sortingOrder = 10;
			iTween.Pause (GameObject.Find ("b6"));
			GameObject.Find ("b6").transform.localScale = new Vector2 (1, 1);
			GameObject.Find ("pick").GetComponent <AudioSource> ().Play ();
			
		}
		// Fires after all built-in press handling, so subscribers see the raised order and the
		// saved state. The null check lets the event go unsubscribed.
		if (ActionDownEvent != null)
			ActionDownEvent.Invoke ();
	}

	/// <summary>
	/// Called every frame while the pointer stays held after a press on this collider. The sprite
	/// is moved first. The name checks then test its new position against a target rectangle, and
	/// ActionMoveEvent fires last, including on the frame an item is dropped.
	/// </summary>
	void OnMouseDrag ()
	{
		// Uses the same depth as OnMouseDown so that the offset saved at press time still lines
		// up.
		Vector3 curScreenPoint = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint (curScreenPoint) + offset;
		// The sprite's own position, not the raw pointer, is what every target test below
		// compares. An item therefore counts as delivered when its pivot, shifted by the grab
		// offset, enters the rectangle.
		gameObject.transform.position = curPosition;
		
		// The cutter is a tool rather than an item. It completes only after being held inside rct
		// for many frames, and its sound and particles run only while it is inside.
		if (gameObject.transform.name == "cutter") {
			// Checked before the rectangle test. Once the wool has faded past the threshold, the
			// cutter hint shrinks away even if the cutter is outside rct.
			if (GameObject.Find ("wool_sheep").GetComponent <tk2dSprite> ().color.a < 0.1f) {
				GameObject.Find ("ind_cutter").transform.localScale = new Vector2 (0, 0);
			}
			if (GameObject.Find ("cutter_s").GetComponent <AudioSource> ().isPlaying)
				GameObject.Find ("cutter_s").GetComponent <AudioSource> ().Pause ();
			
			if (GameObject.Find ("wool_p").GetComponent <ParticleSystem> ().isPlaying)
				GameObject.Find ("wool_p").GetComponent <ParticleSystem> ().Stop ();
			
			if (GameObject.Find ("dust").GetComponent <ParticleSystem> ().isPlaying)
				GameObject.Find ("dust").GetComponent <ParticleSystem> ().Stop ();
			
			// Renderer.bounds is a world-space axis-aligned box. The four strict comparisons
			// exclude the edges. Example: with rct spanning x 2 to 4 and y -1 to 1, a cutter at
			// (3,0) is inside, while one at (4,0) or (3,1) is not.
			if (curPosition.x > GameObject.Find ("rct").GetComponent <Renderer> ().bounds.min.x) {
				if (curPosition.x < GameObject.Find ("rct").GetComponent <Renderer> ().bounds.max.x) {
					if (curPosition.y > GameObject.Find ("rct").GetComponent <Renderer> ().bounds.min.y) {
						if (curPosition.y < GameObject.Find ("rct").GetComponent <Renderer> ().bounds.max.y) {
							// Runs on every frame the cutter is inside, immediately after the stop
							// calls above.
							GameObject.Find ("cutter_s").GetComponent <AudioSource> ().Play ();
							GameObject.Find ("wool_p").GetComponent <ParticleSystem> ().Play ();
							GameObject.Find ("dust").GetComponent <ParticleSystem> ().Play ();
							// Fading continues only while the wool's alpha is above 0.1. A frame
							// that finds it below 0.1 takes the completion branch instead.
							if (GameObject.Find ("wool_sheep").GetComponent <tk2dSprite> ().color.a > 0.1f) {
								// Each frame inside the rectangle removes 0.005 of alpha and
								// forces the tint to white. Starting from alpha 1, it takes about
								// 180 such frames to reach 0.1. The fade therefore depends on
								// frame rate, not on elapsed time.
								GameObject.Find ("wool_sheep").GetComponent <tk2dSprite> ().color = new Color (1, 1, 1, GameObject.Find ("wool_sheep").GetComponent <tk2dSprite> ().color.a - 0.005f);
								// The sheep sprite and the w1, w2 and w3 sprites each gain 0.005
								// per frame in step with the wool's loss. Over those 180 frames
								// they gain about 0.9 alpha between them, so the items that are
								// dragged next fade into view as the shearing progresses.
								GameObject.Find ("sheep").GetComponent <tk2dSprite> ().color = new Color (1, 1, 1, GameObject.Find ("sheep").GetComponent <tk2dSprite> ().color.a + 0.005f);
								GameObject.Find ("w1").GetComponent <tk2dSprite> ().color = new Color (1, 1, 1, GameObject.Find ("w1").GetComponent <tk2dSprite> ().color.a + 0.005f);
								GameObject.Find ("w2").GetComponent <tk2dSprite> ().color = new Color (1, 1, 1, GameObject.Find ("w2").GetComponent <tk2dSprite> ().color.a + 0.005f);
								GameObject.Find ("w3").GetComponent <tk2dSprite> ().color = new Color (1, 1, 1, GameObject.Find ("w3").GetComponent <tk2dSprite> ().color.a + 0.005f);
								
							} else if (GameObject.Find ("wool_sheep").GetComponent <tk2dSprite> ().color.a < 0.1f) {
								// Completion: the wool is snapped fully transparent and the sheep
								// fully opaque, so leftover fractions from the 0.005 steps do not
								// show.
								GameObject.Find ("wool_sheep").GetComponent <tk2dSprite> ().color = new Color (1, 1, 1, 0);
								GameObject.Find ("dust").GetComponent <ParticleSystem> ().Stop ();
								GameObject.Find ("sheep").GetComponent <tk2dSprite> ().color = new Color (1, 1, 1, 1);
								GameObject.Find ("cutter_s").GetComponent <AudioSource> ().Pause ();
								GameObject.Find ("wool_p").GetComponent <ParticleSystem> ().Stop ();
								// star_s signals completion. The cutter sound is paused and both
								// particle systems are stopped so nothing keeps running after the
								// tool is removed.
								GameObject.Find ("star_s").GetComponent <AudioSource> ().Play ();
								GameObject.Find ("ind_cutter").transform.localScale = new Vector2 (0, 0);
								// Object.Destroy takes effect at the end of the frame, so the rest
								// of this OnMouseDrag call, including ActionMoveEvent, still runs.
								// From the next frame on, the missing Drag and collider mean no
								// more mouse messages reach the cutter and OnMouseUp never
								// restores it. As far as this class goes, the cutter stays where
								// it was with the pressed scale and order.
								Destroy (GameObject.Find ("cutter").GetComponent <Drag> ());
								Destroy (GameObject.Find ("cutter").GetComponent <BoxCollider2D> ());
								// Hands control to the cutting_wool component on the object of the
								// same name. It must exist in the scene, or this call throws.
								GameObject.Find ("cutting_wool").GetComponent <cutting_wool> ().cutter ();
							}
							
						}
					}
				}
			}
		}
		// Items in every group share one drop pattern. When the sprite's position is strictly
		// inside rct1's renderer bounds, its Drag, ScaleBtnEffect and BoxCollider2D are destroyed,
		// its hint is hidden, and a named method on the scene's controller is called.
		if (gameObject.transform.name == "w1") {
			
			// Same strict bounds test as the cutter, but against rct1. Being inside for a single
			// frame is enough, so a quick pass over the rectangle also counts as a drop.
			if (curPosition.x > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.x) {
				if (curPosition.x < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.x) {
					if (curPosition.y > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.y) {
						if (curPosition.y < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.y) {
							// Removing Drag ends this object's input handling. OnMouseUp will not
							// run for it, so the item is left at its drop position instead of
							// snapping back.
							Destroy (GameObject.Find ("w1").GetComponent <Drag> ());
							// ScaleBtnEffect is removed as well, so nothing else on the item
							// reacts to it after the drop.
							Destroy (GameObject.Find ("w1").GetComponent <ScaleBtnEffect> ());
							Destroy (GameObject.Find ("w1").GetComponent <BoxCollider2D> ());
							// The bucket hint is turned off here because OnMouseUp, which normally
							// hides it, will not run for this item.
							GameObject.Find ("ind_bucket").GetComponent <MeshRenderer>().enabled= false;
							// Each of w1, w2 and w3 calls its own method on cutting_wool, so the
							// controller can tell which piece arrived.
							GameObject.Find ("cutting_wool").GetComponent <cutting_wool> ().w1 ();
						}
					}
				}
			}
		}
		// Identical drop handling for w2, calling cutting_wool.w2.
		if (gameObject.transform.name == "w2") {
			if (curPosition.x > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.x) {
				if (curPosition.x < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.x) {
					if (curPosition.y > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.y) {
						if (curPosition.y < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.y) {
							Destroy (GameObject.Find ("w2").GetComponent <Drag> ());
							Destroy (GameObject.Find ("w2").GetComponent <ScaleBtnEffect> ());
							Destroy (GameObject.Find ("w2").GetComponent <BoxCollider2D> ());
							GameObject.Find ("ind_bucket").GetComponent <MeshRenderer>().enabled= false;
							GameObject.Find ("cutting_wool").GetComponent <cutting_wool> ().w2 ();
						}
					}
				}
			}
		}
		// Identical drop handling for w3, calling cutting_wool.w3.
		if (gameObject.transform.name == "w3") {
			
			if (curPosition.x > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.x) {
				if (curPosition.x < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.x) {
					if (curPosition.y > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.y) {
						if (curPosition.y < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.y) {
							Destroy (GameObject.Find ("w3").GetComponent <Drag> ());
							Destroy (GameObject.Find ("w3").GetComponent <ScaleBtnEffect> ());
							Destroy (GameObject.Find ("w3").GetComponent <BoxCollider2D> ());
							GameObject.Find ("ind_bucket").GetComponent <MeshRenderer> ().enabled = false;
							GameObject.Find ("cutting_wool").GetComponent <cutting_wool> ().w3 ();
						}
					}
				}
			}
		}
		// Truck items s1 to s6 drop on rct1 and call the matching method on the story1 component
		// of the object named story1.
		if (gameObject.transform.name == "s1") {
			
			if (curPosition.x > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.x) {
				if (curPosition.x < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.x) {
					if (curPosition.y > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.y) {
						if (curPosition.y < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.y) {
							
							// The Destroy calls are deferred to the end of the frame. The story1
							// call below therefore runs while this component still exists.
							Destroy (GameObject.Find ("s1").GetComponent <Drag> ());
							Destroy (GameObject.Find ("s1").GetComponent <ScaleBtnEffect> ());
							Destroy (GameObject.Find ("s1").GetComponent <BoxCollider2D> ());
							// The truck hint is hidden by scaling it to zero, the same way it was
							// shown on press.
							GameObject.Find ("ind_truck").transform.localScale = new Vector2 (0, 0);
							// Each s name maps to the story1 method with the same name.
							GameObject.Find ("story1").GetComponent <story1> ().s1 ();
							
						}
					}
				}
			}
		}
		
		// s4 is checked before s2 and s3, but names are unique per object, so at most one of these
		// blocks runs and their order does not matter.
		if (gameObject.transform.name == "s4") {
			
			if (curPosition.x > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.x) {
				if (curPosition.x < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.x) {
					if (curPosition.y > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.y) {
						if (curPosition.y < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.y) {
							Destroy (GameObject.Find ("s4").GetComponent <Drag> ());
							Destroy (GameObject.Find ("s4").GetComponent <ScaleBtnEffect> ());
							Destroy (GameObject.Find ("s4").GetComponent <BoxCollider2D> ());
							GameObject.Find ("ind_truck").transform.localScale = new Vector2 (0, 0);
							GameObject.Find ("story1").GetComponent <story1> ().s4 ();
						}
					}
				}
			}
		}
		// Same drop handling for s2, calling story1.s2.
		if (gameObject.transform.name == "s2") {
			
			if (curPosition.x > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.x) {
				if (curPosition.x < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.x) {
					if (curPosition.y > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.y) {
						if (curPosition.y < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.y) {
							Destroy (GameObject.Find ("s2").GetComponent <Drag> ());
							Destroy (GameObject.Find ("s2").GetComponent <ScaleBtnEffect> ());
							Destroy (GameObject.Find ("s2").GetComponent <BoxCollider2D> ());
							GameObject.Find ("ind_truck").transform.localScale = new Vector2 (0, 0);
							GameObject.Find ("story1").GetComponent <story1> ().s2 ();
						}
					}
				}
			}
		}
		// Same drop handling for s3, calling story1.s3.
		if (gameObject.transform.name == "s3") {
			
			if (curPosition.x > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.x) {
				if (curPosition.x < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.x) {
					if (curPosition.y > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.y) {
						if (curPosition.y < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.y) {
							Destroy (GameObject.Find ("s3").GetComponent <Drag> ());
							Destroy (GameObject.Find ("s3").GetComponent <ScaleBtnEffect> ());
							Destroy (GameObject.Find ("s3").GetComponent <BoxCollider2D> ());
							GameObject.Find ("ind_truck").transform.localScale = new Vector2 (0, 0);
							GameObject.Find ("story1").GetComponent <story1> ().s3 ();
						}
					}
				}
			}
		}
		// Same drop handling for s5, calling story1.s5.
		if (gameObject.transform.name == "s5") {
			
			if (curPosition.x > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.x) {
				if (curPosition.x < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.x) {
					if (curPosition.y > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.y) {
						if (curPosition.y < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.y) {
							Destroy (GameObject.Find ("s5").GetComponent <Drag> ());
							Destroy (GameObject.Find ("s5").GetComponent <ScaleBtnEffect> ());
							Destroy (GameObject.Find ("s5").GetComponent <BoxCollider2D> ());
							GameObject.Find ("ind_truck").transform.localScale = new Vector2 (0, 0);
							GameObject.Find ("story1").GetComponent <story1> ().s5 ();
						}
					}
				}
			}
		}
		// Same drop handling for s6, calling story1.s6.
		if (gameObject.transform.name == "s6") {
			
			if (curPosition.x > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.x) {
				if (curPosition.x < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.x) {
					if (curPosition.y > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.y) {
						if (curPosition.y < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.y) {
							Destroy (GameObject.Find ("s6").GetComponent <Drag> ());
							Destroy (GameObject.Find ("s6").GetComponent <ScaleBtnEffect> ());
							Destroy (GameObject.Find ("s6").GetComponent <BoxCollider2D> ());
							GameObject.Find ("ind_truck").transform.localScale = new Vector2 (0, 0);
							GameObject.Find ("story1").GetComponent <story1> ().s6 ();
						}
					}
				}
			}
		}
		// Machine items drop on rct1 and report to the wool_refinment component on the object
		// named wool_refinement. Note that the object name and the component type are spelled
		// differently.
		if (gameObject.transform.name == "w11") {
			
			if (curPosition.x > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.x) {
				if (curPosition.x < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.x) {
					if (curPosition.y > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.y) {
						if (curPosition.y < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.y) {
							Destroy (GameObject.Find ("w11").GetComponent <Drag> ());
							Destroy (GameObject.Find ("w11").GetComponent <ScaleBtnEffect> ());
							Destroy (GameObject.Find ("w11").GetComponent <BoxCollider2D> ());
							GameObject.Find ("ind_machine").transform.localScale = new Vector2 (0, 0);
							// The scene must have an active object named wool_refinement that
							// carries a wool_refinment component.
							GameObject.Find ("wool_refinement").GetComponent <wool_refinment> ().w11 ();
						}
					}
				}
			}
		}
		// Same drop handling for w22, calling wool_refinment.w22.
		if (gameObject.transform.name == "w22") {
			
			if (curPosition.x > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.x) {
				if (curPosition.x < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.x) {
					if (curPosition.y > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.y) {
						if (curPosition.y < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.y) {
							Destroy (GameObject.Find ("w22").GetComponent <Drag> ());
							Destroy (GameObject.Find ("w22").GetComponent <ScaleBtnEffect> ());
							Destroy (GameObject.Find ("w22").GetComponent <BoxCollider2D> ());
							GameObject.Find ("ind_machine").transform.localScale = new Vector2 (0, 0);
							GameObject.Find ("wool_refinement").GetComponent <wool_refinment> ().w22 ();
						}
					}
				}
			}
		}
		
		// Same drop handling for w33, calling wool_refinment.w33.
		if (gameObject.transform.name == "w33") {
			
			if (curPosition.x > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.x) {
				if (curPosition.x < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.x) {
					if (curPosition.y > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.y) {
						if (curPosition.y < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.y) {
							Destroy (GameObject.Find ("w33").GetComponent <Drag> ());
							Destroy (GameObject.Find ("w33").GetComponent <ScaleBtnEffect> ());
							Destroy (GameObject.Find ("w33").GetComponent <BoxCollider2D> ());
							GameObject.Find ("ind_machine").transform.localScale = new Vector2 (0, 0);
							GameObject.Find ("wool_refinement").GetComponent <wool_refinment> ().w33 ();
						}
					}
				}
			}
		}
		// In scene 12 the nine colour items report to put_on_table. The same names in scene 14
		// report to packing, so the scene index alone decides which controller receives the call.
		if (Application.loadedLevel == 12) {
			if (gameObject.transform.name == "black1") {
				
				if (curPosition.x > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.x) {
					if (curPosition.x < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.x) {
						if (curPosition.y > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.y) {
							if (curPosition.y < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.y) {
								Destroy (GameObject.Find ("black1").GetComponent <Drag> ());
								Destroy (GameObject.Find ("black1").GetComponent <ScaleBtnEffect> ());
								Destroy (GameObject.Find ("black1").GetComponent <BoxCollider2D> ());
								GameObject.Find ("ind_hat").transform.localScale = new Vector2 (0, 0);
								// Each colour name maps to the put_on_table method with the same
								// name.
								GameObject.Find ("put_on_table").GetComponent <put_on_table> ().black1 ();
							}
						}
					}
				}
			}
			// Same scene-12 drop handling for black2.
			if (gameObject.transform.name == "black2") {
				
				if (curPosition.x > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.x) {
					if (curPosition.x < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.x) {
						if (curPosition.y > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.y) {
							if (curPosition.y < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.y) {
								Destroy (GameObject.Find ("black2").GetComponent <Drag> ());
								Destroy (GameObject.Find ("black2").GetComponent <ScaleBtnEffect> ());
								Destroy (GameObject.Find ("black2").GetComponent <BoxCollider2D> ());
								GameObject.Find ("ind_hat").transform.localScale = new Vector2 (0, 0);
								GameObject.Find ("put_on_table").GetComponent <put_on_table> ().black2 ();
							}
						}
					}
				}
			}
			// Same scene-12 drop handling for black3.
			if (gameObject.transform.name == "black3") {
				
				if (curPosition.x > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.x) {
					if (curPosition.x < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.x) {
						if (curPosition.y > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.y) {
							if (curPosition.y < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.y) {
								Destroy (GameObject.Find ("black3").GetComponent <Drag> ());
								Destroy (GameObject.Find ("black3").GetComponent <ScaleBtnEffect> ());
								Destroy (GameObject.Find ("black3").GetComponent <BoxCollider2D> ());
								GameObject.Find ("ind_hat").transform.localScale = new Vector2 (0, 0);
								GameObject.Find ("put_on_table").GetComponent <put_on_table> ().black3 ();
							}
						}
					}
				}
			}
			// Same scene-12 drop handling for red1.
			if (gameObject.transform.name == "red1") {
				
				if (curPosition.x > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.x) {
					if (curPosition.x < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.x) {
						if (curPosition.y > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.y) {
							if (curPosition.y < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.y) {
								Destroy (GameObject.Find ("red1").GetComponent <Drag> ());
								Destroy (GameObject.Find ("red1").GetComponent <ScaleBtnEffect> ());
								Destroy (GameObject.Find ("red1").GetComponent <BoxCollider2D> ());
								GameObject.Find ("ind_hat").transform.localScale = new Vector2 (0, 0);
								GameObject.Find ("put_on_table").GetComponent <put_on_table> ().red1 ();
							}
						}
					}
				}
			}
			// Same scene-12 drop handling for red2.
			if (gameObject.transform.name == "red2") {
				
				if (curPosition.x > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.x) {
					if (curPosition.x < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.x) {
						if (curPosition.y > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.y) {
							if (curPosition.y < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.y) {
								Destroy (GameObject.Find ("red2").GetComponent <Drag> ());
								Destroy (GameObject.Find ("red2").GetComponent <ScaleBtnEffect> ());
								Destroy (GameObject.Find ("red2").GetComponent <BoxCollider2D> ());
								GameObject.Find ("ind_hat").transform.localScale = new Vector2 (0, 0);
								GameObject.Find ("put_on_table").GetComponent <put_on_table> ().red2 ();
							}
						}
					}
				}
			}
			// Same scene-12 drop handling for red3.
			if (gameObject.transform.name == "red3") {
				
				if (curPosition.x > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.x) {
					if (curPosition.x < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.x) {
						if (curPosition.y > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.y) {
							if (curPosition.y < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.y) {
								Destroy (GameObject.Find ("red3").GetComponent <Drag> ());
								Destroy (GameObject.Find ("red3").GetComponent <ScaleBtnEffect> ());
								Destroy (GameObject.Find ("red3").GetComponent <BoxCollider2D> ());
								GameObject.Find ("ind_hat").transform.localScale = new Vector2 (0, 0);
								GameObject.Find ("put_on_table").GetComponent <put_on_table> ().red3 ();
							}
						}
					}
				}
			}
			// Same scene-12 drop handling for pink1.
			if (gameObject.transform.name == "pink1") {
				
				if (curPosition.x > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.x) {
					if (curPosition.x < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.x) {
						if (curPosition.y > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.y) {
							if (curPosition.y < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.y) {
								Destroy (GameObject.Find ("pink1").GetComponent <Drag> ());
								Destroy (GameObject.Find ("pink1").GetComponent <ScaleBtnEffect> ());
								Destroy (GameObject.Find ("pink1").GetComponent <BoxCollider2D> ());
								GameObject.Find ("ind_hat").transform.localScale = new Vector2 (0, 0);
								GameObject.Find ("put_on_table").GetComponent <put_on_table> ().pink1 ();
							}
						}
					}
				}
			}
			// Same scene-12 drop handling for pink2.
			if (gameObject.transform.name == "pink2") {
				
				if (curPosition.x > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.x) {
					if (curPosition.x < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.x) {
						if (curPosition.y > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.y) {
							if (curPosition.y < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.y) {
								Destroy (GameObject.Find ("pink2").GetComponent <Drag> ());
								Destroy (GameObject.Find ("pink2").GetComponent <ScaleBtnEffect> ());
								Destroy (GameObject.Find ("pink2").GetComponent <BoxCollider2D> ());
								GameObject.Find ("ind_hat").transform.localScale = new Vector2 (0, 0);
								GameObject.Find ("put_on_table").GetComponent <put_on_table> ().pink2 ();
							}
						}
					}
				}
			}
			// Same scene-12 drop handling for pink3.
			if (gameObject.transform.name == "pink3") {
				
				if (curPosition.x > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.x) {
					if (curPosition.x < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.x) {
						if (curPosition.y > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.y) {
							if (curPosition.y < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.y) {
								Destroy (GameObject.Find ("pink3").GetComponent <Drag> ());
								Destroy (GameObject.Find ("pink3").GetComponent <ScaleBtnEffect> ());
								Destroy (GameObject.Find ("pink3").GetComponent <BoxCollider2D> ());
								GameObject.Find ("ind_hat").transform.localScale = new Vector2 (0, 0);
								GameObject.Find ("put_on_table").GetComponent <put_on_table> ().pink3 ();
							}
						}
					}
				}
			}
		}
		// Scene 14 uses the same rct1 target but hides ind_box and calls packing instead.
		if (Application.loadedLevel == 14) {
			if (gameObject.transform.name == "black1") {
				
				if (curPosition.x > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.x) {
					if (curPosition.x < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.x) {
						if (curPosition.y > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.y) {
							if (curPosition.y < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.y) {
								Destroy (GameObject.Find ("black1").GetComponent <Drag> ());
								Destroy (GameObject.Find ("black1").GetComponent <ScaleBtnEffect> ());
								Destroy (GameObject.Find ("black1").GetComponent <BoxCollider2D> ());
								GameObject.Find ("ind_box").transform.localScale = new Vector2 (0, 0);
								// The scene needs an active object named packing with a packing
								// component, or this call throws.
								GameObject.Find ("packing").GetComponent <packing> ().black1 ();
							}
						}
					}
				}
			}
			// Same scene-14 drop handling for black2.
			if (gameObject.transform.name == "black2") {
				
				if (curPosition.x > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.x) {
					if (curPosition.x < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.x) {
						if (curPosition.y > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.y) {
							if (curPosition.y < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.y) {
								Destroy (GameObject.Find ("black2").GetComponent <Drag> ());
								Destroy (GameObject.Find ("black2").GetComponent <ScaleBtnEffect> ());
								Destroy (GameObject.Find ("black2").GetComponent <BoxCollider2D> ());
								GameObject.Find ("ind_box").transform.localScale = new Vector2 (0, 0);
								GameObject.Find ("packing").GetComponent <packing> ().black2 ();
							}
						}
					}
				}
			}
			// Same scene-14 drop handling for black3.
			if (gameObject.transform.name == "black3") {
				
				if (curPosition.x > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.x) {
					if (curPosition.x < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.x) {
						if (curPosition.y > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.y) {
							if (curPosition.y < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.y) {
								Destroy (GameObject.Find ("black3").GetComponent <Drag> ());
								Destroy (GameObject.Find ("black3").GetComponent <ScaleBtnEffect> ());
								Destroy (GameObject.Find ("black3").GetComponent <BoxCollider2D> ());
								GameObject.Find ("ind_box").transform.localScale = new Vector2 (0, 0);
								GameObject.Find ("packing").GetComponent <packing> ().black3 ();
							}
						}
					}
				}
			}
			// Same scene-14 drop handling for red1.
			if (gameObject.transform.name == "red1") {
				
				if (curPosition.x > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.x) {
					if (curPosition.x < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.x) {
						if (curPosition.y > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.y) {
							if (curPosition.y < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.y) {
								Destroy (GameObject.Find ("red1").GetComponent <Drag> ());
								Destroy (GameObject.Find ("red1").GetComponent <ScaleBtnEffect> ());
								Destroy (GameObject.Find ("red1").GetComponent <BoxCollider2D> ());
								GameObject.Find ("ind_box").transform.localScale = new Vector2 (0, 0);
								GameObject.Find ("packing").GetComponent <packing> ().red1 ();
							}
						}
					}
				}
			}
			// Same scene-14 drop handling for red2.
			if (gameObject.transform.name == "red2") {
				
				if (curPosition.x > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.x) {
					if (curPosition.x < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.x) {
						if (curPosition.y > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.y) {
							if (curPosition.y < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.y) {
								Destroy (GameObject.Find ("red2").GetComponent <Drag> ());
								Destroy (GameObject.Find ("red2").GetComponent <ScaleBtnEffect> ());
								Destroy (GameObject.Find ("red2").GetComponent <BoxCollider2D> ());
								GameObject.Find ("ind_box").transform.localScale = new Vector2 (0, 0);
								GameObject.Find ("packing").GetComponent <packing> ().red2 ();
							}
						}
					}
				}
			}
			// Same scene-14 drop handling for red3.
			if (gameObject.transform.name == "red3") {
				
				if (curPosition.x > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.x) {
					if (curPosition.x < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.x) {
						if (curPosition.y > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.y) {
							if (curPosition.y < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.y) {
								Destroy (GameObject.Find ("red3").GetComponent <Drag> ());
								Destroy (GameObject.Find ("red3").GetComponent <ScaleBtnEffect> ());
								Destroy (GameObject.Find ("red3").GetComponent <BoxCollider2D> ());
								GameObject.Find ("ind_box").transform.localScale = new Vector2 (0, 0);
								GameObject.Find ("packing").GetComponent <packing> ().red3 ();
							}
						}
					}
				}
			}
			// Same scene-14 drop handling for pink1.
			if (gameObject.transform.name == "pink1") {
				
				if (curPosition.x > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.x) {
					if (curPosition.x < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.x) {
						if (curPosition.y > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.y) {
							if (curPosition.y < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.y) {
								Destroy (GameObject.Find ("pink1").GetComponent <Drag> ());
								Destroy (GameObject.Find ("pink1").GetComponent <ScaleBtnEffect> ());
								Destroy (GameObject.Find ("pink1").GetComponent <BoxCollider2D> ());
								GameObject.Find ("ind_box").transform.localScale = new Vector2 (0, 0);
								GameObject.Find ("packing").GetComponent <packing> ().pink1 ();
							}
						}
					}
				}
			}
			// Same scene-14 drop handling for pink2.
			if (gameObject.transform.name == "pink2") {
				
				if (curPosition.x > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.x) {
					if (curPosition.x < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.x) {
						if (curPosition.y > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.y) {
							if (curPosition.y < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.y) {
								Destroy (GameObject.Find ("pink2").GetComponent <Drag> ());
								Destroy (GameObject.Find ("pink2").GetComponent <ScaleBtnEffect> ());
								Destroy (GameObject.Find ("pink2").GetComponent <BoxCollider2D> ());
								GameObject.Find ("ind_box").transform.localScale = new Vector2 (0, 0);
								GameObject.Find ("packing").GetComponent <packing> ().pink2 ();
							}
						}
					}
				}
			}
			// Same scene-14 drop handling for pink3.
			if (gameObject.transform.name == "pink3") {
				
				if (curPosition.x > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.x) {
					if (curPosition.x < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.x) {
						if (curPosition.y > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.y) {
							if (curPosition.y < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.y) {
								Destroy (GameObject.Find ("pink3").GetComponent <Drag> ());
								Destroy (GameObject.Find ("pink3").GetComponent <ScaleBtnEffect> ());
								Destroy (GameObject.Find ("pink3").GetComponent <BoxCollider2D> ());
								GameObject.Find ("ind_box").transform.localScale = new Vector2 (0, 0);
								GameObject.Find ("packing").GetComponent <packing> ().pink3 ();
							}
						}
					}
				}
			}
		}
		// Box items b1 to b6 are tested in any scene and report to the delivery component on the
		// object named delivery.
		if (gameObject.transform.name == "b1") {
			if (curPosition.x > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.x) {
				if (curPosition.x < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.x) {
					if (curPosition.y > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.y) {
						if (curPosition.y < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.y) {
							Destroy (GameObject.Find ("b1").GetComponent <Drag> ());
							Destroy (GameObject.Find ("b1").GetComponent <ScaleBtnEffect> ());
							Destroy (GameObject.Find ("b1").GetComponent <BoxCollider2D> ());
							GameObject.Find ("ind_box").transform.localScale = new Vector2 (0, 0);
							// Each b name maps to the delivery method with the same name.
							GameObject.Find ("delivery").GetComponent <delivery> ().b1 ();
						}
					}
				}
			}
		}
		// Same drop handling for b2.
		if (gameObject.transform.name == "b2") {
			if (curPosition.x > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.x) {
				if (curPosition.x < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.x) {
					if (curPosition.y > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.y) {
						if (curPosition.y < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.y) {
							Destroy (GameObject.Find ("b2").GetComponent <Drag> ());
							Destroy (GameObject.Find ("b2").GetComponent <ScaleBtnEffect> ());
							Destroy (GameObject.Find ("b2").GetComponent <BoxCollider2D> ());
							GameObject.Find ("ind_box").transform.localScale = new Vector2 (0, 0);
							GameObject.Find ("delivery").GetComponent <delivery> ().b2 ();
						}
					}
				}
			}
		}
		// Same drop handling for b3.
		if (gameObject.transform.name == "b3") {
			if (curPosition.x > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.x) {
				if (curPosition.x < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.x) {
					if (curPosition.y > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.y) {
						if (curPosition.y < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.y) {
							Destroy (GameObject.Find ("b3").GetComponent <Drag> ());
							Destroy (GameObject.Find ("b3").GetComponent <ScaleBtnEffect> ());
							Destroy (GameObject.Find ("b3").GetComponent <BoxCollider2D> ());
							GameObject.Find ("ind_box").transform.localScale = new Vector2 (0, 0);
							GameObject.Find ("delivery").GetComponent <delivery> ().b3 ();
						}
					}
				}
			}
		}
		// Same drop handling for b4.
		if (gameObject.transform.name == "b4") {
			if (curPosition.x > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.x) {
				if (curPosition.x < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.x) {
					if (curPosition.y > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.y) {
						if (curPosition.y < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.y) {
							Destroy (GameObject.Find ("b4").GetComponent <Drag> ());
							Destroy (GameObject.Find ("b4").GetComponent <ScaleBtnEffect> ());
							Destroy (GameObject.Find ("b4").GetComponent <BoxCollider2D> ());
							GameObject.Find ("ind_box").transform.localScale = new Vector2 (0, 0);
							GameObject.Find ("delivery").GetComponent <delivery> ().b4 ();
						}
					}
				}
			}
		}
		// Same drop handling for b5.
		if (gameObject.transform.name == "b5") {
			if (curPosition.x > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.x) {
				if (curPosition.x < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.x) {
					if (curPosition.y > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.y) {
						if (curPosition.y < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.y) {
							Destroy (GameObject.Find ("b5").GetComponent <Drag> ());
							Destroy (GameObject.Find ("b5").GetComponent <ScaleBtnEffect> ());
							Destroy (GameObject.Find ("b5").GetComponent <BoxCollider2D> ());
							GameObject.Find ("ind_box").transform.localScale = new Vector2 (0, 0);
							GameObject.Find ("delivery").GetComponent <delivery> ().b5 ();
						}
					}
				}
			}
		}
		// Same drop handling for b6.
		if (gameObject.transform.name == "b6") {
			if (curPosition.x > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.x) {
				if (curPosition.x < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.x) {
					if (curPosition.y > GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.min.y) {
						if (curPosition.y < GameObject.Find ("rct1").GetComponent <Renderer> ().bounds.max.y) {
							Destroy (GameObject.Find ("b6").GetComponent <Drag> ());
							Destroy (GameObject.Find ("b6").GetComponent <ScaleBtnEffect> ());
							Destroy (GameObject.Find ("b6").GetComponent <BoxCollider2D> ());
							GameObject.Find ("ind_box").transform.localScale = new Vector2 (0, 0);
							GameObject.Find ("delivery").GetComponent <delivery> ().b6 ();
						}
					}
				}
			}
		}
		
		// Fires on every drag frame, after any drop handling. On the frame an item is consumed,
		// subscribers still receive this final move.
		if (ActionMoveEvent != null)
			ActionMoveEvent.Invoke ();
		
	}

	/// <summary>
	/// Runs only for items that were not consumed during the drag, since a consumed item's Drag is
	/// already gone. The generic restore runs first. The name branches then hide hints, set a fixed
	/// sorting order, and play the drop sound.
	/// </summary>
	void OnMouseUp ()
	{
		// Shows the cursor unconditionally. Nothing in this class hides it, so this only matters
		// if other code does.
		Cursor.visible = true;
		// Snaps the item back to the press position held in the shared static. Any unfinished drag
		// therefore returns to its start.
		gameObject.transform.position = setPosOnUP;
		// Puts back the scale saved on press, undoing the 1,1 set in OnMouseDown.
		gameObject.transform.localScale = size;
		// Resumes the tween paused on press, after position and scale are restored, so the idle
		// animation continues from the restored state.
		iTween.Resume (gameObject);
		// Restores the saved order. For every name handled below, this value is then replaced by a
		// fixed order, so the restore only lasts for sprites that match no branch.
		gameObject.GetComponent <Renderer> ().sortingOrder = sortOrd;
		// The cutter stops its sound and particles here too, because a release can come while it
		// is inside rct and they are running.
		if (gameObject.transform.name == "cutter") {
			if (GameObject.Find ("cutter_s").GetComponent <AudioSource> ().isPlaying)
				GameObject.Find ("cutter_s").GetComponent <AudioSource> ().Pause ();
			
			if (GameObject.Find ("wool_p").GetComponent <ParticleSystem> ().isPlaying)
				GameObject.Find ("wool_p").GetComponent <ParticleSystem> ().Stop ();
			
			if (GameObject.Find ("dust").GetComponent <ParticleSystem> ().isPlaying)
				GameObject.Find ("dust").GetComponent <ParticleSystem> ().Stop ();
			
			// Hides the cutter hint in the same way it was shown on press, by disabling the
			// MeshRenderer.
			GameObject.Find ("ind_cutter").GetComponent <MeshRenderer> ().enabled = false;
			// The cutter goes back to a fixed order of 5, whatever order it had before the press.
			transform.GetComponent <Renderer> ().sortingOrder = 5;
			iTween.Resume (GameObject.Find ("cutter"));
			// drop is the release counterpart of the pick sound. Every named branch plays it.
			GameObject.Find ("drop").GetComponent <AudioSource> ().Play ();
		}
		// w1 to w3 hide the bucket hint, return to order 5, and resume their tween by name.
		if (gameObject.transform.name == "w1") {
			GameObject.Find ("ind_bucket").GetComponent <MeshRenderer>().enabled= false;
			transform.GetComponent <Renderer> ().sortingOrder = 5;
			iTween.Resume (GameObject.Find ("w1"));
			GameObject.Find ("drop").GetComponent <AudioSource> ().Play ();			
		}
		// Same release steps as w1, for w2.
		if (gameObject.transform.name == "w2") {
			GameObject.Find ("ind_bucket").GetComponent <MeshRenderer>().enabled= false;
			transform.GetComponent <Renderer> ().sortingOrder = 5;
			iTween.Resume (GameObject.Find ("w2"));
			GameObject.Find ("drop").GetComponent <AudioSource> ().Play ();			
		}
		// Same release steps as w1, for w3.
		if (gameObject.transform.name == "w3") {
			GameObject.Find ("ind_bucket").GetComponent <MeshRenderer> ().enabled = false;
			transform.GetComponent <Renderer> ().sortingOrder = 5;
			iTween.Resume (GameObject.Find ("w3"));
			GameObject.Find ("drop").GetComponent <AudioSource> ().Play ();			
		}
		// Truck items hide ind_truck by scaling it to zero and return to order 5.
		if (gameObject.transform.name == "s1") {
			GameObject.Find ("ind_truck").transform.localScale = new Vector2 (0, 0);
			transform.GetComponent <Renderer> ().sortingOrder = 5;
			iTween.Resume (GameObject.Find ("s1"));
			GameObject.Find ("drop").GetComponent <AudioSource> ().Play ();			
		}
		// Same release steps, for s2.
		if (gameObject.transform.name == "s2") {
			GameObject.Find ("ind_truck").transform.localScale = new Vector2 (0, 0);
			transform.GetComponent <Renderer> ().sortingOrder = 5;
			iTween.Resume (GameObject.Find ("s2"));
			GameObject.Find ("drop").GetComponent <AudioSource> ().Play ();			
		}
		// Same release steps, for s3.
		if (gameObject.transform.name == "s3") {
			GameObject.Find ("ind_truck").transform.localScale = new Vector2 (0, 0);
			transform.GetComponent <Renderer> ().sortingOrder = 5;
			iTween.Resume (GameObject.Find ("s3"));
			GameObject.Find ("drop").GetComponent <AudioSource> ().Play ();			
		}
		// Same release steps, for s4.
		if (gameObject.transform.name == "s4") {
			GameObject.Find ("ind_truck").transform.localScale = new Vector2 (0, 0);
			transform.GetComponent <Renderer> ().sortingOrder = 5;
			iTween.Resume (GameObject.Find ("s4"));
			GameObject.Find ("drop").GetComponent <AudioSource> ().Play ();			
		}
		// Same release steps, for s5.
		if (gameObject.transform.name == "s5") {
			GameObject.Find ("ind_truck").transform.localScale = new Vector2 (0, 0);
			transform.GetComponent <Renderer> ().sortingOrder = 5;
			iTween.Resume (GameObject.Find ("s5"));
			GameObject.Find ("drop").GetComponent <AudioSource> ().Play ();			
		}
		// Same release steps, for s6.
		if (gameObject.transform.name == "s6") {
			GameObject.Find ("ind_truck").transform.localScale = new Vector2 (0, 0);
			transform.GetComponent <Renderer> ().sortingOrder = 5;
			iTween.Resume (GameObject.Find ("s6"));
			GameObject.Find ("drop").GetComponent <AudioSource> ().Play ();			
		}
		// Machine items return to order 3, below the order 5 used for the bucket and truck items.
		if (gameObject.transform.name == "w11") {
			GameObject.Find ("ind_machine").transform.localScale = new Vector2 (0, 0);
			transform.GetComponent <Renderer> ().sortingOrder = 3;
			iTween.Resume (GameObject.Find ("w11"));
			GameObject.Find ("drop").GetComponent <AudioSource> ().Play ();			
		}
		// Same release steps as w11, for w22.
		if (gameObject.transform.name == "w22") {
			GameObject.Find ("ind_machine").transform.localScale = new Vector2 (0, 0);
			transform.GetComponent <Renderer> ().sortingOrder = 3;
			iTween.Resume (GameObject.Find ("w22"));
			GameObject.Find ("drop").GetComponent <AudioSource> ().Play ();			
		}
		// Same release steps as w11, for w33.
		if (gameObject.transform.name == "w33") {
			GameObject.Find ("ind_machine").transform.localScale = new Vector2 (0, 0);
			transform.GetComponent <Renderer> ().sortingOrder = 3;
			iTween.Resume (GameObject.Find ("w33"));
			GameObject.Find ("drop").GetComponent <AudioSource> ().Play ();			
		}
		// Scene-12 colour items hide ind_hat and settle at order 3.
		if (Application.loadedLevel == 12) {
			// All nine scene-12 items release the same way, with only the name changing.
			if (gameObject.transform.name == "black1") {
				GameObject.Find ("ind_hat").transform.localScale = new Vector2 (0, 0);
				transform.GetComponent <Renderer> ().sortingOrder = 3;
				iTween.Resume (GameObject.Find ("black1"));
				GameObject.Find ("drop").GetComponent <AudioSource> ().Play ();			
			}
			// Same release, for black2.
			if (gameObject.transform.name == "black2") {
				GameObject.Find ("ind_hat").transform.localScale = new Vector2 (0, 0);
				transform.GetComponent <Renderer> ().sortingOrder = 3;
				iTween.Resume (GameObject.Find ("black2"));
				GameObject.Find ("drop").GetComponent <AudioSource> ().Play ();			
			}
			// Same release, for black3.
			if (gameObject.transform.name == "black3") {
				GameObject.Find ("ind_hat").transform.localScale = new Vector2 (0, 0);
				transform.GetComponent <Renderer> ().sortingOrder = 3;
				iTween.Resume (GameObject.Find ("black3"));
				GameObject.Find ("drop").GetComponent <AudioSource> ().Play ();			
			}
			// Same release, for red1.
			if (gameObject.transform.name == "red1") {
				GameObject.Find ("ind_hat").transform.localScale = new Vector2 (0, 0);
				transform.GetComponent <Renderer> ().sortingOrder = 3;
				iTween.Resume (GameObject.Find ("red1"));
				GameObject.Find ("drop").GetComponent <AudioSource> ().Play ();			
			}
			// Same release, for red2.
			if (gameObject.transform.name == "red2") {
				GameObject.Find ("ind_hat").transform.localScale = new Vector2 (0, 0);
				transform.GetComponent <Renderer> ().sortingOrder = 3;
				iTween.Resume (GameObject.Find ("red2"));
				GameObject.Find ("drop").GetComponent <AudioSource> ().Play ();			
			}
			// Same release, for red3.
			if (gameObject.transform.name == "red3") {
				GameObject.Find ("ind_hat").transform.localScale = new Vector2 (0, 0);
				transform.GetComponent <Renderer> ().sortingOrder = 3;
				iTween.Resume (GameObject.Find ("red3"));
				GameObject.Find ("drop").GetComponent <AudioSource> ().Play ();			
			}
			// Same release, for pink1.
			if (gameObject.transform.name == "pink1") {
				GameObject.Find ("ind_hat").transform.localScale = new Vector2 (0, 0);
				transform.GetComponent <Renderer> ().sortingOrder = 3;
				iTween.Resume (GameObject.Find ("pink1"));
				GameObject.Find ("drop").GetComponent <AudioSource> ().Play ();			
			}
			// Same release, for pink2.
			if (gameObject.transform.name == "pink2") {
				GameObject.Find ("ind_hat").transform.localScale = new Vector2 (0, 0);
				transform.GetComponent <Renderer> ().sortingOrder = 3;
				iTween.Resume (GameObject.Find ("pink2"));
				GameObject.Find ("drop").GetComponent <AudioSource> ().Play ();			
			}
			// Same release, for pink3.
			if (gameObject.transform.name == "pink3") {
				GameObject.Find ("ind_hat").transform.localScale = new Vector2 (0, 0);
				transform.GetComponent <Renderer> ().sortingOrder = 3;
				iTween.Resume (GameObject.Find ("pink3"));
				GameObject.Find ("drop").GetComponent <AudioSource> ().Play ();			
			}
		}
		// Scene-14 colour items hide ind_box and also settle at order 3. The order 12 they had
		// while held is dropped.
		if (Application.loadedLevel == 14) {
			// All nine scene-14 items release the same way, with only the name changing.
			if (gameObject.transform.name == "black1") {
				GameObject.Find ("ind_box").transform.localScale = new Vector2 (0, 0);
				transform.GetComponent <Renderer> ().sortingOrder = 3;
				iTween.Resume (GameObject.Find ("black1"));
				GameObject.Find ("drop").GetComponent <AudioSource> ().Play ();			
			}
			// Same release, for black2.
			if (gameObject.transform.name == "black2") {
				GameObject.Find ("ind_box").transform.localScale = new Vector2 (0, 0);
				transform.GetComponent <Renderer> ().sortingOrder = 3;
				iTween.Resume (GameObject.Find ("black2"));
				GameObject.Find ("drop").GetComponent <AudioSource> ().Play ();			
			}
			// Same release, for black3.
			if (gameObject.transform.name == "black3") {
				GameObject.Find ("ind_box").transform.localScale = new Vector2 (0, 0);
				transform.GetComponent <Renderer> ().sortingOrder = 3;
				iTween.Resume (GameObject.Find ("black3"));
				GameObject.Find ("drop").GetComponent <AudioSource> ().Play ();			
			}
			// Same release, for red1.
			if (gameObject.transform.name == "red1") {
				GameObject.Find ("ind_box").transform.localScale = new Vector2 (0, 0);
				transform.GetComponent <Renderer> ().sortingOrder = 3;
				iTween.Resume (GameObject.Find ("red1"));
				GameObject.Find ("drop").GetComponent <AudioSource> ().Play ();			
			}
			// Same release, for red2.
			if (gameObject.transform.name == "red2") {
				GameObject.Find ("ind_box").transform.localScale = new Vector2 (0, 0);
				transform.GetComponent <Renderer> ().sortingOrder = 3;
				iTween.Resume (GameObject.Find ("red2"));
				GameObject.Find ("drop").GetComponent <AudioSource> ().Play ();			
			}
			// Same release, for red3.
			if (gameObject.transform.name == "red3") {
				GameObject.Find ("ind_box").transform.localScale = new Vector2 (0, 0);
				transform.GetComponent <Renderer> ().sortingOrder = 3;
				iTween.Resume (GameObject.Find ("red3"));
				GameObject.Find ("drop").GetComponent <AudioSource> ().Play ();			
			}
			// Same release, for pink1.
			if (gameObject.transform.name == "pink1") {
				GameObject.Find ("ind_box").transform.localScale = new Vector2 (0, 0);
				transform.GetComponent <Renderer> ().sortingOrder = 3;
				iTween.Resume (GameObject.Find ("pink1"));
				GameObject.Find ("drop").GetComponent <AudioSource> ().Play ();			
			}
			// Same release, for pink2.
			if (gameObject.transform.name == "pink2") {
				GameObject.Find ("ind_box").transform.localScale = new Vector2 (0, 0);
				transform.GetComponent <Renderer> ().sortingOrder = 3;
				iTween.Resume (GameObject.Find ("pink2"));
				GameObject.Find ("drop").GetComponent <AudioSource> ().Play ();			
			}
			// Same release, for pink3.
			if (gameObject.transform.name == "pink3") {
				GameObject.Find ("ind_box").transform.localScale = new Vector2 (0, 0);
				transform.GetComponent <Renderer> ().sortingOrder = 3;
				iTween.Resume (GameObject.Find ("pink3"));
				GameObject.Find ("drop").GetComponent <AudioSource> ().Play ();			
			}
		}
		// b1 to b3 settle at order 3. b4 and b5 use 4, and b6 uses 5, so the boxes land in a fixed
		// stacking order.
		if (gameObject.transform.name == "b1") {GameObject.Find ("ind_box").transform.localScale = new Vector2 (0, 0);
			transform.GetComponent <Renderer> ().sortingOrder = 3;
			iTween.Resume (GameObject.Find ("b1"));
			GameObject.Find ("drop").GetComponent <AudioSource> ().Play ();			
		}
		// Same release as b1, at order 3.
		if (gameObject.transform.name == "b2") {GameObject.Find ("ind_box").transform.localScale = new Vector2 (0, 0);
			transform.GetComponent <Renderer> ().sortingOrder = 3;
			iTween.Resume (GameObject.Find ("b2"));
			GameObject.Find ("drop").GetComponent <AudioSource> ().Play ();			
		}
		// Same release as b1, at order 3.
		if (gameObject.transform.name == "b3") {GameObject.Find ("ind_box").transform.localScale = new Vector2 (0, 0);
			transform.GetComponent <Renderer> ().sortingOrder = 3;
			iTween.Resume (GameObject.Find ("b3"));
			GameObject.Find ("drop").GetComponent <AudioSource> ().Play ();			
		}
		// b4 and b5 return to order 4, one above b1 to b3.
		if (gameObject.transform.name == "b4") {GameObject.Find ("ind_box").transform.localScale = new Vector2 (0, 0);
			transform.GetComponent <Renderer> ().sortingOrder = 4;
			iTween.Resume (GameObject.Find ("b4"));
			GameObject.Find ("drop").GetComponent <AudioSource> ().Play ();			
		}
		// Same as b4, at order 4.
		if (gameObject.transform.name == "b5") {GameObject.Find ("ind_box").transform.localScale = new Vector2 (0, 0);
			transform.GetComponent <Renderer> ().sortingOrder = 4;
			iTween.Resume (GameObject.Find ("b5"));
			GameObject.Find ("drop").GetComponent <AudioSource> ().Play ();			
		}
		// b6 returns to order 5, the highest of the box items.
		if (gameObject.transform.name == "b6") {GameObject.Find ("ind_box").transform.localScale = new Vector2 (0, 0);
			transform.GetComponent <Renderer> ().sortingOrder = 5;
			iTween.Resume (GameObject.Find ("b6"));
			GameObject.Find ("drop").GetComponent <AudioSource> ().Play ();			
		}
		
		
		// Fires last, after the position, scale, order and sounds have been settled. It does not
		// fire for items consumed during the drag, because their Drag no longer exists.
		if (ActionUpEvent != null)
			ActionUpEvent.Invoke ();
	}
	
	/// <summary>
	/// Raised at the end of OnMouseDown, once per press.
	/// </summary>
	public event System.Action ActionDownEvent;
	
	/// <summary>
	/// Raised at the end of every OnMouseDrag call, so handlers run once per frame while the item
	/// is held.
	/// </summary>
	public event System.Action ActionMoveEvent;
	
	/// <summary>
	/// Raised at the end of OnMouseUp, only for releases that reach a still-present Drag.
	/// </summary>
	public event System.Action ActionUpEvent;
}
