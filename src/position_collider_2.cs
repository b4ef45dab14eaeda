/*
 * Reacts to named pieces entering this object's trigger: each of k_1_1, k_1_2 and k_1_3 has a
 * branch that hides its indicator, plays a sound, calls DestroyDrag on the piece and tweens it
 * onto its "(1)" counterpart. The first two branches then call HorizontalItween on tk2dCamera,
 * call VerticalItween_bounce on four colored objects and disable side_collider; the third calls
 * nextItween. Every object is looked up by exact name.
 */
using UnityEngine;
using System.Collections;
using welmedex_garririo_namespace;

public class position_collider_2 : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Returning IEnumerator makes Unity run this trigger message as a coroutine, so each
	/// WaitForSeconds pauses only this sequence. Names are distinct, so at most one branch matches
	/// per entry.
	/// </summary>
	IEnumerator OnTriggerEnter(Collider other) {
		if(other.gameObject.transform.name == "k_1_1") {
			
			Welmedex_Garririo.disable_Rnderer("indicator_11");
			Welmedex_Garririo.play_sound("move_sound");
			Welmedex_Garririo.DestroyDrag(other.gameObject);
			
			// Only x and y are passed, so the piece keeps its z. If the "(1)" object is missing,
			// GameObject.Find returns null and the transform access throws.
			iTween.MoveTo (GameObject.Find ("k_1_1"), iTween.Hash("x",GameObject.Find("k_1_1 (1)").transform.position.x, "y", GameObject.Find("k_1_1 (1)").transform.position.y));
			yield return new WaitForSeconds (1);
			Welmedex_Garririo.HorizontalItween ("tk2dCamera", 0.0f, 1.0f);
			
			yield return new WaitForSeconds (1);
			Welmedex_Garririo.play_sound("move_sound");
			// The four values step down evenly by 1.16: 1.70 to 0.54 to -0.62 to -1.78.
			Welmedex_Garririo.VerticalItween_bounce("blue", 1.70f);
			Welmedex_Garririo.VerticalItween_bounce("yellow", 0.54f);
			Welmedex_Garririo.VerticalItween_bounce("red", -0.62f);
			Welmedex_Garririo.VerticalItween_bounce("green", -1.78f);
			
			Welmedex_Garririo.disable_boxcollider("side_collider");
			
		}
		
		if(other.gameObject.transform.name == "k_1_2") {
			
			Welmedex_Garririo.disable_Rnderer("indicator_12");
			Welmedex_Garririo.play_sound("move_sound");
			Welmedex_Garririo.DestroyDrag(other.gameObject);
			
			iTween.MoveTo (GameObject.Find ("k_1_2"), iTween.Hash("x",GameObject.Find("k_1_2 (1)").transform.position.x, "y", GameObject.Find("k_1_2 (1)").transform.position.y));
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
			Welmedex_Garririo.play_sound("move_sound");
			Welmedex_Garririo.DestroyDrag(other.gameObject);
			
			// For the last piece, the camera move, bounce and side_collider steps are replaced by
			// nextItween(13f) after the one-second wait.
			iTween.MoveTo (GameObject.Find ("k_1_3"), iTween.Hash("x",GameObject.Find("k_1_3 (1)").transform.position.x, "y", GameObject.Find("k_1_3 (1)").transform.position.y));
			yield return new WaitForSeconds (1);
			Welmedex_Garririo.play_sound("move_sound");
			Welmedex_Garririo.nextItween(13f);
			
		}
	}
}
