/*
 * Drives the title menu: Start shows a banner at the bottom centre, bounces the text in and back
 * out, and starts an intro that brings the menu pieces on screen one at a time. more_games and
 * rate_us open store pages, and next_button leaves through LoadingScene with scene number 1.
 */
using UnityEngine;
using System.Collections;
using solberel_namespace;

[HelpURL("https://www.facebook.com/")]
public class menu_kit : MonoBehaviour
{
	void Start ()
	{
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.BottomCenter);
		iTween.MoveTo (GameObject.Find ("text"), iTween.Hash ("y", 0f, "easetype", iTween.EaseType.easeOutBounce));
		Invoke ("move_text_back", 2.5f);
		StartCoroutine (start_scene ());
	}
	
	void move_text_back ()
	{
		iTween.MoveTo (GameObject.Find ("text"), iTween.Hash ("y", 5.5f, "easetype", iTween.EaseType.easeOutBounce));
	}
	
	void Update ()
	{
		
	}
	
	/// <summary>
	/// Each wait equals the duration of the tween before it, so char_1, char_2, title, play,
	/// more_games and rate_us arrive in turn; the four bounce moves get one-second waits.
	/// </summary>
	IEnumerator start_scene ()
	{
		SolbeRel.Shake_Rotation ("more_games", 10);
		SolbeRel.Shake_Rotation ("rate_us", 10);
		yield return new WaitForSeconds (0.5f);
		SolbeRel.ItweenSizeIncrease_xy ("Game_Manager_OBJ", 1, 1f);
		yield return new WaitForSeconds (1f);
		SolbeRel.HorizontalItween ("char_1", -3.11f, 1.5f);
		yield return new WaitForSeconds (1.5f);
		SolbeRel.HorizontalItween ("char_2", -0.64f, 1.5f);
		yield return new WaitForSeconds (1.5f);
		SolbeRel.play_sound ("move_sound");
		SolbeRel.VerticalItween_bounce ("title", 1.78f);
		yield return new WaitForSeconds (1f);
		SolbeRel.play_sound ("move_sound");
		SolbeRel.VerticalItween_bounce ("play", -1.07f);
		yield return new WaitForSeconds (1f);
		SolbeRel.play_sound ("move_sound");
		SolbeRel.HorizontalItween_bounce ("more_games", 1.74f);
		yield return new WaitForSeconds (1f);
		SolbeRel.play_sound ("move_sound");
		SolbeRel.HorizontalItween_bounce ("rate_us", 3.8f);
		yield return new WaitForSeconds (1f);
	}
	
	void more_games ()
	{
		SolbeRel.play_sound ("button_sound");
		// Application.OpenURL hands the address to the device, which opens it in a browser or
		// store app outside the game.
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=QuavoLor%20Studio&hl=en");
	}
	
	void rate_us ()
	{
		SolbeRel.play_sound ("button_sound");
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.kite.flaying.kite.making");
	}
	
	IEnumerator next_button ()
	{
		SolbeRel.play_sound ("button_sound");
		SolbeRel.play_sound ("compl_sound");
		for (int i = 1; i <= 8; i++) {
			SolbeRel.play_particle ("c_" + i);
		}
		SolbeRel.enable_animator ("fade_1");
		yield return new WaitForSeconds (1.9f);
		// Scene number 1 is stored in a static value before LoadingScene loads, so it survives the
		// scene change.
		LoadingScene.SceneNumber = 1;
		UnityEngine.SceneManagement.SceneManager.LoadScene ("LoadingScene");
	}
}
