/*
 * Handles five dropped pieces, k_1_1 to k_1_5, on this trigger. On entry, the matching branch
 * hides indicator_1N, plays "drag", calls DestroyDrag and tweens the piece to the x and y of the
 * object with the same name plus " (1)". Branches for the first four pieces then wait a second,
 * call HorizontalItween on tk2dCamera, wait again, play "move_sound", call VerticalItween_bounce
 * on blue, yellow, red and green and disable side_collider. The k_1_5 branch instead ends with
 * nextItween(13f).
 */
using UnityEngine;
using System.Collections;
using welmedex_garririo_namespace;

public class position_collider_3 : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Unity runs this as a coroutine because it returns IEnumerator. Two pieces entering close
	/// together each start their own sequence, so their waits and tweens can overlap.
	/// </summary>
	IEnumerator OnTriggerEnter(Collider other) {
		if(other.gameObject.transform.name == "k_1_1") {
			
			Welmedex_Garririo.disable_Rnderer("indicator_11");
			Welmedex_Garririo.play_sound("drag");
			Welmedex_Garririo.DestroyDrag(other.gameObject);
			
			// The piece is found again by name rather than through other. Only x and y are set,
			// leaving z unchanged.
			iTween.MoveTo (GameObject.Find ("k_1_1"), iTween.Hash("x",GameObject.Find("k_1_1 (1)").transform.position.x, "y", GameObject.Find("k_1_1 (1)").transform.position.y));
			// iTween's default tween time is one second, so this wait lets the move finish before
			// the camera call.
			yield return new WaitForSeconds (1);
			Welmedex_Garririo.HorizontalItween ("tk2dCamera", 0.0f, 1.0f);
			
			yield return new WaitForSeconds (1);
			Welmedex_Garririo.play_sound("move_sound");
			// The values are 1.16 apart, from 1.70 down to -1.78, and are the same in every branch
			// that bounces.
			Welmedex_Garririo.VerticalItween_bounce("blue", 1.70f);
			Welmedex_Garririo.VerticalItween_bounce("yellow", 0.54f);
			Welmedex_Garririo.VerticalItween_bounce("red", -0.62f);
			Welmedex_Garririo.VerticalItween_bounce("green", -1.78f);
		
			// Runs only after both one-second waits, about two seconds after the piece entered.
			Welmedex_Garririo.disable_boxcollider("side_collider");
		}
		
		if(other.gameObject.transform.name == "k_1_2") {
			
			Welmedex_Garririo.disable_Rnderer("indicator_12");
			Welmedex_Garririo.play_sound("drag");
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
			Welmedex_Garririo.play_sound("drag");
			Welmedex_Garririo.DestroyDrag(other.gameObject);
			
			iTween.MoveTo (GameObject.Find ("k_1_3"), iTween.Hash("x",GameObject.Find("k_1_3 (1)").transform.position.x, "y", GameObject.Find("k_1_3 (1)").transform.position.y));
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
		
		if(other.gameObject.transform.name == "k_1_4") {
			
			Welmedex_Garririo.disable_Rnderer("indicator_14");
			Welmedex_Garririo.play_sound("drag");
			Welmedex_Garririo.DestroyDrag(other.gameObject);
			
			iTween.MoveTo (GameObject.Find ("k_1_4"), iTween.Hash("x",GameObject.Find("k_1_4 (1)").transform.position.x, "y", GameObject.Find("k_1_4 (1)").transform.position.y));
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
		
		if(other.gameObject.transform.name == "k_1_5") {
			
			Welmedex_Garririo.disable_Rnderer("indicator_15");
			Welmedex_Garririo.play_sound("drag");
			Welmedex_Garririo.DestroyDrag(other.gameObject);
			
			// The final piece follows the same drop steps but no camera or bounce steps.
			iTween.MoveTo (GameObject.Find ("k_1_5"), iTween.Hash("x",GameObject.Find("k_1_5 (1)").transform.position.x, "y", GameObject.Find("k_1_5 (1)").transform.position.y));
			yield return new WaitForSeconds (1);
			// Here nextItween runs before "move_sound" is played, the reverse of the last piece's
			// order in position_collider_2.
			Welmedex_Garririo.nextItween(13f);
			Welmedex_Garririo.play_sound("move_sound");

		}
	}
}
