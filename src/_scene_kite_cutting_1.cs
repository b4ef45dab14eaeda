/*
 * Runs a kite-making scene in which each colour button press tints the pieces not yet cut and arms
 * the next of four pieces for the cutter. Start reveals the kite picked through
 * GameManager.Instance.kite_numb and sets eight indicators moving to and fro. Update sends Escape
 * back to build index 2. counter and remaining act as stage numbers: each color_button call works
 * on piece k_1_{counter}, then advances both. next_button ends the scene with effects and hands
 * scene number 9 to LoadingScene.
 */
using UnityEngine;
using System.Collections;

public class _scene_kite_cutting_1 : MonoBehaviour
{
	/// <summary>
	/// Palette indexed by the 1-based num passed to color_button: num 1 reads color_[0], so num
	/// must lie between 1 and the array length.
	/// </summary>
	[SerializeField]
	Color32[] color_;

	/// <summary>
	/// Indexed by GameManager.Instance.kite_numb minus one, like kite_objects; Start activates only
	/// that entry, so both arrays need at least kite_numb entries.
	/// </summary>
	[SerializeField]
	GameObject[] kites_;

	[SerializeField]
	GameObject[] kite_objects;

	/// <summary>
	/// The first piece not yet cut; it starts at 1 on every visit, so a second visit tints its pieces
	/// as the first did.
	/// </summary>
	public int remaining = 1;

	/// <summary>
	/// Stage number 1 to 4 that decides which piece collider, particle and indicator color_button
	/// touches; at 5 or above those steps are skipped, but the rest of color_button still runs.
	/// </summary>
	[SerializeField]
	int counter = 1;

	void Start ()
	{
		iTween.MoveTo (GameObject.Find ("text"), iTween.Hash ("y", 0f, "easetype", iTween.EaseType.easeOutBounce));
		// The text drops to y 0 with a bounce, and 2.5 seconds later move_text_back raises it to y
		// 5.5.
		Invoke ("move_text_back", 2.5f);
		// kite_numb is 1-based: a value of 3 activates kites_[2] and kite_objects[2], while 0 or a
		// value past the array end throws.
		kites_ [GameManager.Instance.kite_numb - 1].SetActive (true);
		kite_objects [GameManager.Instance.kite_numb - 1].SetActive (true);
		StartCoroutine (start_working ());
		// Each indicator loops between where it stands and a target read once here: indicators 1
		// to 4 aim at the cut start points, and 5 to 8 at pieces k_1_1 to k_1_4. Moving a target
		// later does not change the loop.
		iTween.MoveTo (GameObject.Find ("indicator_1"), iTween.Hash ("x", GameObject.Find ("path_start_1").transform.position.x, "y", GameObject.Find ("path_start_1").transform.position.y, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		iTween.MoveTo (GameObject.Find ("indicator_2"), iTween.Hash ("x", GameObject.Find ("path_start_2").transform.position.x, "y", GameObject.Find ("path_start_2").transform.position.y, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		iTween.MoveTo (GameObject.Find ("indicator_3"), iTween.Hash ("x", GameObject.Find ("path_start_3").transform.position.x, "y", GameObject.Find ("path_start_3").transform.position.y, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		iTween.MoveTo (GameObject.Find ("indicator_4"), iTween.Hash ("x", GameObject.Find ("path_start_4").transform.position.x, "y", GameObject.Find ("path_start_4").transform.position.y, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		iTween.MoveTo (GameObject.Find ("indicator_5"), iTween.Hash ("x", GameObject.Find ("k_1_1").transform.position.x, "y", GameObject.Find ("k_1_1").transform.position.y, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		iTween.MoveTo (GameObject.Find ("indicator_6"), iTween.Hash ("x", GameObject.Find ("k_1_2").transform.position.x, "y", GameObject.Find ("k_1_2").transform.position.y, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		iTween.MoveTo (GameObject.Find ("indicator_7"), iTween.Hash ("x", GameObject.Find ("k_1_3").transform.position.x, "y", GameObject.Find ("k_1_3").transform.position.y, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		iTween.MoveTo (GameObject.Find ("indicator_8"), iTween.Hash ("x", GameObject.Find ("k_1_4").transform.position.x, "y", GameObject.Find ("k_1_4").transform.position.y, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
	}
	
	void move_text_back ()
	{
		iTween.MoveTo (GameObject.Find ("text"), iTween.Hash ("y", 5.5f, "easetype", iTween.EaseType.easeOutBounce));
	}

	void Update ()
	{
		// On Android the back button also arrives as Escape, so it too leads to build index 2.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.LoadLevel (2);
		}
	}

	IEnumerator start_working ()
	{
		yield return new WaitForSeconds(1f);
	}

	IEnumerator color_button (int num)
	{
		solberel_namespace.SolbeRel.play_sound ("button_sound");
		// counter chooses one stage: counter 2 plays button_particle_3 and enables the collider of
		// k_1_2.
		if (counter == 1) {
			solberel_namespace.SolbeRel.play_particle ("button_particle_2");
			solberel_namespace.SolbeRel.enable_boxcollider ("k_1_1");
		}
		if (counter == 2) {
			solberel_namespace.SolbeRel.play_particle ("button_particle_3");
			solberel_namespace.SolbeRel.enable_boxcollider ("k_1_2");
		}
		if (counter == 3) {
			solberel_namespace.SolbeRel.play_particle ("button_particle_4");
			solberel_namespace.SolbeRel.enable_boxcollider ("k_1_3");
		}
		if (counter == 4) {
			solberel_namespace.SolbeRel.play_particle ("button_particle_5");
			solberel_namespace.SolbeRel.enable_boxcollider ("k_1_4");
		}
		solberel_namespace.SolbeRel.enable_boxcollider ("cutter");
		solberel_namespace.SolbeRel.AddDrag ("cutter");
		// Counts down from piece 4 to remaining, so pieces already cut keep their colour. With
		// remaining 2, k_1_4, k_1_3 and k_1_2 are tinted and k_1_1 is not; at remaining 5 the loop
		// does not run.
		for (int i=4; i >= remaining; i--) {
			solberel_namespace.SolbeRel.change_color ("k_1_" + i, color_ [num - 1]);
		}
		solberel_namespace.SolbeRel.change_color ("back_sheet_1_1", color_ [num - 1]);
		// The cutter slides to x -4.66 and the four colour buttons rise to y 7; position_collider
		// later moves the buttons back down.
		solberel_namespace.SolbeRel.HorizontalItween_bounce ("cutter", -4.66f);
		solberel_namespace.SolbeRel.VerticalItween_bounce ("blue", 7f);
		solberel_namespace.SolbeRel.VerticalItween_bounce ("red", 7f);
		solberel_namespace.SolbeRel.VerticalItween_bounce ("green", 7f);
		solberel_namespace.SolbeRel.VerticalItween_bounce ("yellow", 7f);
		solberel_namespace.SolbeRel.play_sound ("drag");
		yield return new WaitForSeconds (0.5f);
		// Indicators 1 to 4 are the ones aimed at the cut start points in Start; the one for this
		// stage appears half a second after the tint.
		if (counter == 1) {
			solberel_namespace.SolbeRel.enable_Rnderer ("indicator_1");
		}
		if (counter == 2) {
			solberel_namespace.SolbeRel.enable_Rnderer ("indicator_2");
		}
		if (counter == 3) {
			solberel_namespace.SolbeRel.enable_Rnderer ("indicator_3");
		}
		if (counter == 4) {
			solberel_namespace.SolbeRel.enable_Rnderer ("indicator_4");
		}
		solberel_namespace.SolbeRel.enable_boxcollider ("side_collider");
		// Both values move on together, so the next call arms the following piece and tints one
		// piece fewer.
		counter = counter + 1;
		remaining = remaining + 1;
	}

	IEnumerator next_button ()
	{
		solberel_namespace.SolbeRel.disable_Rnderer ("6");
		solberel_namespace.SolbeRel.disable_Rnderer ("5");
		solberel_namespace.SolbeRel.disable_Rnderer ("7");
		solberel_namespace.SolbeRel.disable_Rnderer ("8");
		solberel_namespace.SolbeRel.play_sound ("button_sound");
		solberel_namespace.SolbeRel.play_sound ("compl_sound");
		// Bursts particles c_1 through c_8 together with the completion sound while fade_1 plays.
		for (int i = 1; i <= 8; i++) {
			solberel_namespace.SolbeRel.play_particle ("c_" + i);
		}
		solberel_namespace.SolbeRel.enable_animator ("fade_1");
		yield return new WaitForSeconds (1.9f);
		// SceneNumber is static, so the 9 set here survives the scene change into LoadingScene.
		LoadingScene.SceneNumber = 9;
		UnityEngine.SceneManagement.SceneManager.LoadScene("LoadingScene");
	}
}
