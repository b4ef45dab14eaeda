/*
 * Handles six dropped pieces, k_1_1 to k_1_6. Each branch hides indicator_1N, plays "drag", calls
 * DestroyDrag, and tweens the piece to both the x and y position and the z rotation of its " (1)"
 * counterpart. The k_1_3 to k_1_6 branches also copy the counterpart's full rotation after the
 * one-second wait. The first five branches then call HorizontalItween on tk2dCamera, bounce blue,
 * yellow, red and green and disable side_collider. The k_1_6 branch calls nextItween(13f) instead.
 * Update logs a value every frame.
 */
using UnityEngine;
using System.Collections;
using welmedex_garririo_namespace;

public class position_collider_4 : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Runs once per frame and prints the z component of the rotation quaternion, which is not
		// an angle in degrees. If "k_1_3 (1)" is inactive or absent, Find returns null and this
		// throws every frame.
		print (GameObject.Find ("k_1_3 (1)").transform.rotation.z);
	}
	/// <summary>
	/// This trigger handler runs as a coroutine because it returns IEnumerator. At most one branch
	/// matches, since each compares the entering object's name to a different literal.
	/// </summary>
	IEnumerator OnTriggerEnter(Collider other) {
		if(other.gameObject.transform.name == "k_1_1") {
			
			Welmedex_Garririo.disable_Rnderer("indicator_11");
			Welmedex_Garririo.play_sound("drag");
			Welmedex_Garririo.DestroyDrag(other.gameObject);
			
			// Position and rotation tweens start together, so both are in progress during the
			// following one-second wait.
			iTween.MoveTo (GameObject.Find ("k_1_1"), iTween.Hash("x",GameObject.Find("k_1_1 (1)").transform.position.x, "y", GameObject.Find("k_1_1 (1)").transform.position.y));
			// Only the z Euler angle is passed, so this is a rotation in the 2D plane. Here the
			// tweened value is left as the final rotation, with no snap afterwards.
			iTween.RotateTo (GameObject.Find ("k_1_1"), iTween.Hash("z",GameObject.Find("k_1_1 (1)").transform.rotation.eulerAngles.z));
			yield return new WaitForSeconds (1);
			Welmedex_Garririo.HorizontalItween ("tk2dCamera", 0.0f, 1.0f);
			
			yield return new WaitForSeconds (1);
			Welmedex_Garririo.play_sound("move_sound");
			Welmedex_Garririo.VerticalItween_bounce("blue", 1.70f);
			Welmedex_Garririo.VerticalItween_bounce("yellow", 0.54f);
			Welmedex_Garririo.VerticalItween_bounce("red", -0.62f);
			Welmedex_Garririo.VerticalItween_bounce("green", -1.78f);
			
			// In every branch that reaches it, this call happens after both waits, about two
			// seconds after entry.
			Welmedex_Garririo.disable_boxcollider("side_collider");
		}
		
		if(other.gameObject.transform.name == "k_1_2") {
			
			Welmedex_Garririo.disable_Rnderer("indicator_12");
			Welmedex_Garririo.play_sound("drag");
			Welmedex_Garririo.DestroyDrag(other.gameObject);
			
			iTween.MoveTo (GameObject.Find ("k_1_2"), iTween.Hash("x",GameObject.Find("k_1_2 (1)").transform.position.x, "y", GameObject.Find("k_1_2 (1)").transform.position.y));
			iTween.RotateTo (GameObject.Find ("k_1_2"), iTween.Hash("z",GameObject.Find("k_1_2 (1)").transform.rotation.eulerAngles.z));
			yield return new WaitForSeconds (1);
			Welmedex_Garririo.HorizontalItween ("tk2dCamera", 0.0f, 1.0f);
			
			yield return new WaitForSeconds (1);
			Welmedex_Garririo.play_sound("move_sound");
			Welmedex_Garririo.VerticalItween_bounce("blue", 1.70f);
			Welmedex_Garririo.VerticalItween_bounce("yellow", 0.54f);
			Welmedex_Garririo.VerticalItween_bounce("red", -0.62f);
			Welmedex_Garririo.VerticalItween_bounce("green", -1.78f);
			
			Welmedex_Garririo.disable_boxcollider("side_collider");
			
		}
		
		if(other.gameObject.transform.name == "k_1_3") {
			
			Welmedex_Garririo.disable_Rnderer("indicator_13");
			Welmedex_Garririo.play_sound("drag");
			Welmedex_Garririo.DestroyDrag(other.gameObject);
			
			iTween.MoveTo (GameObject.Find ("k_1_3"), iTween.Hash("x",GameObject.Find("k_1_3 (1)").transform.position.x, "y", GameObject.Find("k_1_3 (1)").transform.position.y));
			// Euler z comes from the counterpart as a value from 0 to 360. The tween's final angle
			// is followed by an exact copy two lines below.
			iTween.RotateTo (GameObject.Find ("k_1_3"), iTween.Hash("z",GameObject.Find("k_1_3 (1)").transform.rotation.eulerAngles.z));
			yield return new WaitForSeconds (1);
			// Replaces the tweened rotation with the counterpart's whole quaternion, so x and y
			// rotation are matched too, not only z.
			GameObject.Find ("k_1_3").transform.rotation = GameObject.Find ("k_1_3 (1)").transform.rotation;
			Welmedex_Garririo.HorizontalItween ("tk2dCamera", 0.0f, 1.0f);
			
			yield return new WaitForSeconds (1);
			Welmedex_Garririo.play_sound("move_sound");
			Welmedex_Garririo.VerticalItween_bounce("blue", 1.70f);
			Welmedex_Garririo.VerticalItween_bounce("yellow", 0.54f);
			Welmedex_Garririo.VerticalItween_bounce("red", -0.62f);
			Welmedex_Garririo.VerticalItween_bounce("green", -1.78f);
			
			Welmedex_Garririo.disable_boxcollider("side_collider");

		}
		
		if(other.gameObject.transform.name == "k_1_4") {
			
			Welmedex_Garririo.disable_Rnderer("indicator_14");
			Welmedex_Garririo.play_sound("drag");
			Welmedex_Garririo.DestroyDrag(other.gameObject);
			
			iTween.MoveTo (GameObject.Find ("k_1_4"), iTween.Hash("x",GameObject.Find("k_1_4 (1)").transform.position.x, "y", GameObject.Find("k_1_4 (1)").transform.position.y));
			iTween.RotateTo (GameObject.Find ("k_1_4"), iTween.Hash("z",GameObject.Find("k_1_4 (1)").transform.rotation.eulerAngles.z));
			yield return new WaitForSeconds (1);
			// The same snap as for k_1_3, run after the one-second wait so it comes after the
			// rotation tween.
			GameObject.Find ("k_1_4").transform.rotation = GameObject.Find ("k_1_4 (1)").transform.rotation;
			Welmedex_Garririo.HorizontalItween ("tk2dCamera", 0.0f, 1.0f);
			
			yield return new WaitForSeconds (1);
			Welmedex_Garririo.play_sound("move_sound");
			Welmedex_Garririo.VerticalItween_bounce("blue", 1.70f);
			Welmedex_Garririo.VerticalItween_bounce("yellow", 0.54f);
			Welmedex_Garririo.VerticalItween_bounce("red", -0.62f);
			Welmedex_Garririo.VerticalItween_bounce("green", -1.78f);
			
			Welmedex_Garririo.disable_boxcollider("side_collider");

		}
		
		if(other.gameObject.transform.name == "k_1_5") {
			
			Welmedex_Garririo.disable_Rnderer("indicator_15");
			Welmedex_Garririo.play_sound("drag");
			Welmedex_Garririo.DestroyDrag(other.gameObject);
			
			iTween.MoveTo (GameObject.Find ("k_1_5"), iTween.Hash("x",GameObject.Find("k_1_5 (1)").transform.position.x, "y", GameObject.Find("k_1_5 (1)").transform.position.y));
			iTween.RotateTo (GameObject.Find ("k_1_5"), iTween.Hash("z",GameObject.Find("k_1_5 (1)").transform.rotation.eulerAngles.z));
			yield return new WaitForSeconds (1);
			// Copies the full quaternion so the piece ends exactly on the counterpart's
			// orientation before the camera call.
			GameObject.Find ("k_1_5").transform.rotation = GameObject.Find ("k_1_5 (1)").transform.rotation;
			Welmedex_Garririo.HorizontalItween ("tk2dCamera", 0.0f, 1.0f);
			
			yield return new WaitForSeconds (1);
			Welmedex_Garririo.play_sound("move_sound");
			// The four values are evenly spaced 1.16 apart: 1.70, 0.54, -0.62, -1.78.
			Welmedex_Garririo.VerticalItween_bounce("blue", 1.70f);
			Welmedex_Garririo.VerticalItween_bounce("yellow", 0.54f);
			Welmedex_Garririo.VerticalItween_bounce("red", -0.62f);
			Welmedex_Garririo.VerticalItween_bounce("green", -1.78f);
			
			Welmedex_Garririo.disable_boxcollider("side_collider");

		}
		
		// The sixth piece is the last one. It snaps into place like the others but then hands off
		// to nextItween rather than moving the camera.
		if(other.gameObject.transform.name == "k_1_6") {
			
			Welmedex_Garririo.disable_Rnderer("indicator_16");
			Welmedex_Garririo.play_sound("drag");
			Welmedex_Garririo.DestroyDrag(other.gameObject);
			
			iTween.MoveTo (GameObject.Find ("k_1_6"), iTween.Hash("x",GameObject.Find("k_1_6 (1)").transform.position.x, "y", GameObject.Find("k_1_6 (1)").transform.position.y));
			iTween.RotateTo (GameObject.Find ("k_1_6"), iTween.Hash("z",GameObject.Find("k_1_6 (1)").transform.rotation.eulerAngles.z));
			yield return new WaitForSeconds (1);
			// The piece gets its exact orientation before nextItween runs on the next line.
			GameObject.Find ("k_1_6").transform.rotation = GameObject.Find ("k_1_6 (1)").transform.rotation;
	
			// Called with 13f. side_collider is not disabled on this path, unlike the earlier
			// branches.
			Welmedex_Garririo.nextItween(13f);
			Welmedex_Garririo.play_sound("move_sound");
			
		}
	}
}
