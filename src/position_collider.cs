/*
 * Snaps each cut piece into place on the kite when the piece is dragged into this trigger. For
 * k_1_1 to k_1_3, the piece loses its drag and moves onto its matching k_1_n (1) marker. The
 * camera then pans to x 0, the four colour buttons drop back down, and side_collider, which
 * color_button enabled, is switched off again. The fourth piece ends with nextItween(13f) instead.
 */
using UnityEngine;
using System.Collections;
using solberel_namespace;

public class position_collider : MonoBehaviour
{
	void Start ()
	{
		
	}
	
	void Update ()
	{
		
	}

	/// <summary>
	/// Runs as a coroutine; each one-second wait covers the one-second move before it.
	/// </summary>
	IEnumerator OnTriggerEnter (Collider other)
	{
		if (other.gameObject.transform.name == "k_1_1") {
			SolbeRel.disable_Rnderer ("indicator_11");
			SolbeRel.play_sound ("move_sound");
			SolbeRel.DestroyDrag (other.gameObject);
			// The target is read from the marker's position at this moment, using iTween's default
			// one-second time.
			iTween.MoveTo (GameObject.Find ("k_1_1"), iTween.Hash ("x", GameObject.Find ("k_1_1 (1)").transform.position.x, "y", GameObject.Find ("k_1_1 (1)").transform.position.y));
			yield return new WaitForSeconds (1f);
			SolbeRel.HorizontalItween ("tk2dCamera", 0, 1f);
			yield return new WaitForSeconds (1f);
			SolbeRel.play_sound ("drag");
			// The buttons return from y 7, where color_button sent them, to y 1.7, 0.54, -0.62 and
			// -1.78.
			SolbeRel.VerticalItween_bounce ("blue", 1.7f);
			SolbeRel.VerticalItween_bounce ("yellow", .54f);
			SolbeRel.VerticalItween_bounce ("red", -.62f);
			SolbeRel.VerticalItween_bounce ("green", -1.78f);
			SolbeRel.disable_boxcollider ("side_collider");
		}
		if (other.gameObject.transform.name == "k_1_2") {
			SolbeRel.disable_Rnderer ("indicator_12");
			SolbeRel.play_sound ("move_sound");
			SolbeRel.DestroyDrag (other.gameObject);
			iTween.MoveTo (GameObject.Find ("k_1_2"), iTween.Hash ("x", GameObject.Find ("k_1_2 (1)").transform.position.x, "y", GameObject.Find ("k_1_2 (1)").transform.position.y));
			yield return new WaitForSeconds (1f);
			SolbeRel.HorizontalItween ("tk2dCamera", 0, 1f);
			yield return new WaitForSeconds (1f);
			SolbeRel.play_sound ("drag");
			SolbeRel.VerticalItween_bounce ("blue", 1.7f);
			SolbeRel.VerticalItween_bounce ("yellow", .54f);
			SolbeRel.VerticalItween_bounce ("red", -.62f);
			SolbeRel.VerticalItween_bounce ("green", -1.78f);
			SolbeRel.disable_boxcollider ("side_collider");
		}
		if (other.gameObject.transform.name == "k_1_3") {
			SolbeRel.disable_Rnderer ("indicator_13");
			SolbeRel.play_sound ("move_sound");
			SolbeRel.DestroyDrag (other.gameObject);
			iTween.MoveTo (GameObject.Find ("k_1_3"), iTween.Hash ("x", GameObject.Find ("k_1_3 (1)").transform.position.x, "y", GameObject.Find ("k_1_3 (1)").transform.position.y));
			yield return new WaitForSeconds (1f);
			SolbeRel.HorizontalItween ("tk2dCamera", 0, 1f);
			yield return new WaitForSeconds (1f);
			SolbeRel.play_sound ("drag");
			SolbeRel.VerticalItween_bounce ("blue", 1.7f);
			SolbeRel.VerticalItween_bounce ("yellow", .54f);
			SolbeRel.VerticalItween_bounce ("red", -.62f);
			SolbeRel.VerticalItween_bounce ("green", -1.78f);
			SolbeRel.disable_boxcollider ("side_collider");
		}
		if (other.gameObject.transform.name == "k_1_4") {
			SolbeRel.disable_Rnderer ("indicator_14");
			SolbeRel.play_sound ("move_sound");
			SolbeRel.DestroyDrag (other.gameObject);
			iTween.MoveTo (GameObject.Find ("k_1_4"), iTween.Hash ("x", GameObject.Find ("k_1_4 (1)").transform.position.x, "y", GameObject.Find ("k_1_4 (1)").transform.position.y));
			yield return new WaitForSeconds (1f);
			// After the last piece no colour buttons return and side_collider is left as it is;
			// nextItween(13f) is called instead.
			SolbeRel.nextItween (13f);
			SolbeRel.play_sound ("drag");
		}
	}
}
