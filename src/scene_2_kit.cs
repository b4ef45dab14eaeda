/*
 * Runs a short two-step scene. handle_1_button turns handle_2 and starts the chemical effects, and
 * 4 s later enables machine_button_1. machine_button_1 runs the thread machine and calls
 * nextItween 11 s later. Start bounces the title text in and out and starts the indicators and the
 * thread shaking. next_button loads the loading scene with scene number 4.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using welmedex_garririo_namespace;

public class scene_2_kit : MonoBehaviour 
{
	
	
	
	void Start () 
	{
		
		iTween.MoveTo (GameObject.Find ("text"), iTween.Hash ("y", 0.0f, "easetype", iTween.EaseType.easeOutBounce));
		// move_text_back is called by its string name, so renaming it means the text no longer
		// goes back up.
		Invoke ("move_text_back", 2.5f);
		Welmedex_Garririo.indicator_movement_y ("indicator_1");
		Welmedex_Garririo.indicator_movement_y ("indicator_2");
		Welmedex_Garririo.indicator_movement_y ("indicator_3");
		Welmedex_Garririo.Shake_Rotation ("white_thread",  1f);
		Welmedex_Garririo.Shake_Rotation ("gray_thread",  1f);
	}
	void move_text_back ()
	{
		iTween.MoveTo (GameObject.Find ("text"), iTween.Hash ("y", 5.5f, "easetype", iTween.EaseType.easeOutBounce));
	}
	
	
	void Update ()
	{
		
		// Escape loads build index 2 at any point, even during a sequence.
		if (Input.GetKeyDown (KeyCode.Escape)) 
		{
			Application.LoadLevel(2);
		}
	}
	
	
	
	/// <summary>
	/// The handle_2 tweens are halted 1 s after tyre_rotation starts, and only then does
	/// gray_layer's animator start. indicator_2 and machine_button_1 follow 3 s later.
	/// </summary>
	IEnumerator handle_1_button ()
	{
		Welmedex_Garririo.play_sound ("button_sound");
		Welmedex_Garririo.play_sound ("chemical_sound");
		Welmedex_Garririo.play_particle ("button_particle_2");
		Welmedex_Garririo.disable_Rnderer ("indicator_1");
		Welmedex_Garririo.play_particle ("particle_1");
		Welmedex_Garririo.play_particle ("particle_2");
		Welmedex_Garririo.disable_button ("handle_2");
		Welmedex_Garririo.tyre_rotation ("handle_2", 500.0f, 180f);
		yield return new WaitForSeconds (1f);
		iTween.Stop (GameObject.Find ("handle_2"));
		Welmedex_Garririo.enable_animator ("gray_layer");
		yield return new WaitForSeconds (3f);
		Welmedex_Garririo.enable_Rnderer ("indicator_2");
		Welmedex_Garririo.enable_button ("machine_button_1");
	}
	
	IEnumerator machine_button_1 ()
	{
		Welmedex_Garririo.play_sound ("button_sound");
		Welmedex_Garririo.play_sound ("thread_sound");
		Welmedex_Garririo.play_sound ("machine_sound");
		Welmedex_Garririo.stop_sound ("chemical_sound");
		Welmedex_Garririo.play_particle ("button_particle_3");
		Welmedex_Garririo.disable_Rnderer ("indicator_2");
		// The first machine button is both disabled and hidden, and machine_button_2 is shown in
		// its place, so this step runs once.
		Welmedex_Garririo.disable_button ("machine_button_1");
		Welmedex_Garririo.disable_Rnderer ("machine_button_1");
		Welmedex_Garririo.enable_Rnderer ("machine_button_2");
		Welmedex_Garririo.enable_animator ("white_thread");
		Welmedex_Garririo.enable_animator ("4");
		Welmedex_Garririo.enable_animator ("green");
		Welmedex_Garririo.enable_animator ("red");
		Welmedex_Garririo.enable_animator ("needle");
		Welmedex_Garririo.tyre_rotation ("handle", 500.0f, 180f);
		Welmedex_Garririo.tyre_rotation ("barrior_1", 500.0f, -180f);
		Welmedex_Garririo.tyre_rotation ("barrior_2", 500.0f, -180f);
		// gray_thread starts 3 s after the other animators, and nextItween follows 8 s after that.
		yield return new WaitForSeconds (3f);
		Welmedex_Garririo.enable_animator ("gray_thread");
		yield return new WaitForSeconds (8f);
		Welmedex_Garririo.nextItween (3.4f);
		Welmedex_Garririo.play_sound ("drag");
		
	}
	
	IEnumerator next_button ()
	{
		Welmedex_Garririo.play_sound ("button_sound");
		Welmedex_Garririo.play_sound ("compl_sound");
		
		for (int i = 1; i <= 8; i++) 
		{
			Welmedex_Garririo.play_particle ("c_"+i);
		}
		
		Welmedex_Garririo.enable_animator ("fade_1");
		yield return new WaitForSeconds (1.9f);
		// 4 is stored before LoadingScene is loaded.
		LoadingScene.SceneNumber = 4;
		SceneManager.LoadScene ("LoadingScene");
		
	}
	
}
