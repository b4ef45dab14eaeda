/*
 * Runs the cut of one kite piece when the cutter meets it; the piece's name, k_1_1 to k_1_6, picks
 * which start point, path and indicators are used. Each branch hides the piece's indicator and
 * turns off the cutter's dragging and collider. It then moves the cutter to the start point,
 * shakes it along the path for five seconds, parks it at (-7.8, 0.6), makes the cut piece
 * draggable and shows a new indicator. The drag sound plays on every entry, whether the name
 * matches or not.
 */
using UnityEngine;
using System.Collections;
using solberel_namespace;

public class cutter_trigger : MonoBehaviour
{
	void Start ()
	{
		
	}
	
	void Update ()
	{
		
	}

	/// <summary>
	/// Returning IEnumerator lets Unity run this handler as a coroutine, so the waits below pause
	/// only this sequence and not the frame.
	/// </summary>
	IEnumerator OnTriggerEnter (Collider other)
	{
		SolbeRel.play_sound ("drag");
		if (other.gameObject.transform.name == "k_1_1") {
			SolbeRel.disable_Rnderer ("indicator_1");
			SolbeRel.play_sound ("move_sound");
			// DestroyDrag receives this object, not the entering piece, while AddDrag later gives
			// dragging to the piece.
			SolbeRel.DestroyDrag (gameObject);
			// With the cutter collider off, the cutter raises no further trigger contacts during
			// the cut; color_button enables it again for the next piece.
			SolbeRel.disable_boxcollider ("cutter");
			iTween.MoveTo (GameObject.Find ("cutter"), iTween.Hash ("x", GameObject.Find ("path_start_1").transform.position.x, "y", GameObject.Find ("path_start_1").transform.position.y));
			// iTween's default move time is one second, so this wait lets the cutter reach
			// path_start_1 before the cut begins.
			yield return new WaitForSeconds (1f);
			SolbeRel.Shake_Rotation ("cutter", 3f);
			SolbeRel.play_sound ("cutting_sound");
			SolbeRel.PathItween ("cutter", "path_1", 5f);
			yield return new WaitForSeconds (5f);
			// iTween.Stop ends every tween on the cutter, including the shake started above, once
			// the five-second path is done.
			iTween.Stop (GameObject.Find ("cutter"));
			SolbeRel.stop_sound ("cutting_sound");
			SolbeRel.ItweenXY ("cutter", -7.8f, 0.6f, 1f);
			// The cut piece becomes draggable and indicator_5 points at it; pieces 2 to 4 show
			// indicator_6 to indicator_8 the same way.
			SolbeRel.AddDrag ("k_1_1");
			SolbeRel.enable_Rnderer ("indicator_5");		
		}
		if (other.gameObject.transform.name == "k_1_2") {
			SolbeRel.disable_Rnderer ("indicator_2");
			SolbeRel.play_sound ("move_sound");
			SolbeRel.DestroyDrag (gameObject);
			SolbeRel.disable_boxcollider ("cutter");
			iTween.MoveTo (GameObject.Find ("cutter"), iTween.Hash ("x", GameObject.Find ("path_start_2").transform.position.x, "y", GameObject.Find ("path_start_2").transform.position.y));
			yield return new WaitForSeconds (1f);
			SolbeRel.Shake_Rotation ("cutter", 3f);
			SolbeRel.play_sound ("cutting_sound");
			SolbeRel.PathItween ("cutter", "path_2", 5f);
			yield return new WaitForSeconds (5f);
			iTween.Stop (GameObject.Find ("cutter"));
			SolbeRel.stop_sound ("cutting_sound");
			SolbeRel.ItweenXY ("cutter", -7.8f, 0.6f, 1f);
			SolbeRel.AddDrag ("k_1_2");
			SolbeRel.enable_Rnderer ("indicator_6");	
		}
		if (other.gameObject.transform.name == "k_1_3") {
			SolbeRel.disable_Rnderer ("indicator_3");
			SolbeRel.play_sound ("move_sound");
			SolbeRel.DestroyDrag (gameObject);
			SolbeRel.disable_boxcollider ("cutter");
			iTween.MoveTo (GameObject.Find ("cutter"), iTween.Hash ("x", GameObject.Find ("path_start_3").transform.position.x, "y", GameObject.Find ("path_start_3").transform.position.y));
			yield return new WaitForSeconds (1f);
			SolbeRel.Shake_Rotation ("cutter", 3f);
			SolbeRel.play_sound ("cutting_sound");
			SolbeRel.PathItween ("cutter", "path_3", 5f);
			yield return new WaitForSeconds (5f);
			iTween.Stop (GameObject.Find ("cutter"));
			SolbeRel.stop_sound ("cutting_sound");
			SolbeRel.ItweenXY ("cutter", -7.8f, 0.6f, 1f);
			SolbeRel.AddDrag ("k_1_3");
			SolbeRel.enable_Rnderer ("indicator_7");	
		}
		if (other.gameObject.transform.name == "k_1_4") {
			SolbeRel.disable_Rnderer ("indicator_4");
			SolbeRel.play_sound ("move_sound");
			SolbeRel.DestroyDrag (gameObject);
			SolbeRel.disable_boxcollider ("cutter");
			iTween.MoveTo (GameObject.Find ("cutter"), iTween.Hash ("x", GameObject.Find ("path_start_4").transform.position.x, "y", GameObject.Find ("path_start_4").transform.position.y));
			yield return new WaitForSeconds (1f);
			SolbeRel.Shake_Rotation ("cutter", 3f);
			SolbeRel.play_sound ("cutting_sound");
			SolbeRel.PathItween ("cutter", "path_4", 5f);
			yield return new WaitForSeconds (5f);
			iTween.Stop (GameObject.Find ("cutter"));
			SolbeRel.stop_sound ("cutting_sound");
			SolbeRel.ItweenXY ("cutter", -7.8f, 0.6f, 1f);
			SolbeRel.AddDrag ("k_1_4");
			SolbeRel.enable_Rnderer ("indicator_8");	
		}
		// Pieces 5 and 6 use different indicators: k_1_5 hides indicator_20 and shows indicator_9,
		// and k_1_6 hides indicator_21 and shows indicator_10.
		if (other.gameObject.transform.name == "k_1_5") {
			SolbeRel.disable_Rnderer ("indicator_20");
			SolbeRel.play_sound ("move_sound");
			SolbeRel.DestroyDrag (gameObject);
			SolbeRel.disable_boxcollider ("cutter");
			iTween.MoveTo (GameObject.Find ("cutter"), iTween.Hash ("x", GameObject.Find ("path_start_5").transform.position.x, "y", GameObject.Find ("path_start_5").transform.position.y));
			yield return new WaitForSeconds (1f);
			SolbeRel.Shake_Rotation ("cutter", 3f);
			SolbeRel.play_sound ("cutting_sound");
			SolbeRel.PathItween ("cutter", "path_5", 5f);
			yield return new WaitForSeconds (5f);
			iTween.Stop (GameObject.Find ("cutter"));
			SolbeRel.stop_sound ("cutting_sound");
			SolbeRel.ItweenXY ("cutter", -7.8f, 0.6f, 1f);
			SolbeRel.AddDrag ("k_1_5");
			SolbeRel.enable_Rnderer ("indicator_9");	
		}
		// Same steps as above with path_start_6 and path_6.
		if (other.gameObject.transform.name == "k_1_6") {
			SolbeRel.disable_Rnderer ("indicator_21");
			SolbeRel.play_sound ("move_sound");
			SolbeRel.DestroyDrag (gameObject);
			SolbeRel.disable_boxcollider ("cutter");
			iTween.MoveTo (GameObject.Find ("cutter"), iTween.Hash ("x", GameObject.Find ("path_start_6").transform.position.x, "y", GameObject.Find ("path_start_6").transform.position.y));
			yield return new WaitForSeconds (1f);
			SolbeRel.Shake_Rotation ("cutter", 3f);
			SolbeRel.play_sound ("cutting_sound");
			SolbeRel.PathItween ("cutter", "path_6", 5f);
			yield return new WaitForSeconds (5f);
			iTween.Stop (GameObject.Find ("cutter"));
			SolbeRel.stop_sound ("cutting_sound");
			SolbeRel.ItweenXY ("cutter", -7.8f, 0.6f, 1f);
			SolbeRel.AddDrag ("k_1_6");
			SolbeRel.enable_Rnderer ("indicator_10");	
		}
	}
}
