/*
 * Runs a step-by-step scene in which each press advances one stage and then shows the indicator
 * and enables the button for the next stage. Start bounces the title text in, schedules
 * move_text_back to lift it again, and starts the motion of all nine indicators. The counters
 * count, count_2, count_3 and count_4 let a repeated press of the same control do a different
 * step. Each coroutine increments its counter only after all of its timed steps. Stages unlock
 * each other in chains: handle_1 leads to kanch_machine, and mix_machine_button leads through
 * handle_2, the stove and handle_3 to handle_7.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using welmedex_garririo_namespace;

public class scene_1_kite : MonoBehaviour
{
	
	/// <summary>
	/// Press counters, one per multi-press stage, each starting at 1. Each is incremented at the
	/// end of its coroutine, so while a sequence runs its counter holds that press's number. count
	/// belongs to handle_1_Func.
	/// </summary>
	[Header("Variables")]
	[SerializeField] int count = 1;
	/// <summary>
	/// Press number for kanch_machine: values 1 to 3 choose which kanch pieces are carried, and
	/// value 3 ends the stage.
	/// </summary>
	[SerializeField] int count_2 = 1;
	/// <summary>
	/// Press number for mix_machine_button: 1 starts the mixer, 2 stops it and moves on to
	/// handle_2.
	/// </summary>
	[SerializeField] int count_3 = 1;
	/// <summary>
	/// Press number for stove_button: 1 lights the fire, 2 puts it out and unlocks handle_3.
	/// </summary>
	[SerializeField] int count_4 = 1;
	
	
	
	/// <summary>
	/// Invoke finds move_text_back by its string name 2.5 s after the text drops to y 0, so
	/// renaming that method means the text no longer goes back up.
	/// </summary>
	void Start () 
	{
		DorbeVan.HideAddBanner ();

		iTween.MoveTo (GameObject.Find ("text"), iTween.Hash ("y", 0.0f, "easetype", iTween.EaseType.easeOutBounce));
		Invoke ("move_text_back", 2.5f);

		// Indicator motion is started only here; later steps just show or hide the indicators with
		// enable_Rnderer and disable_Rnderer.
		Welmedex_Garririo.indicator_movement_y ("indicator_1");
		Welmedex_Garririo.indicator_movement_y ("indicator_2");
		Welmedex_Garririo.indicator_movement_y ("indicator_3");
		Welmedex_Garririo.indicator_movement_y ("indicator_4");
		Welmedex_Garririo.indicator_movement_y ("indicator_5");
		Welmedex_Garririo.indicator_movement_y ("indicator_6");
		Welmedex_Garririo.indicator_movement_y ("indicator_7");
		Welmedex_Garririo.indicator_movement_xy ("indicator_8", 2.65f, 2.31f, 4.0f);
		Welmedex_Garririo.indicator_movement_xy ("indicator_9", 2.69f, 2.31f, 4.0f);
	}
	/// <summary>
	/// Bounces the title text back up to y 5.5, undoing the drop made in Start.
	/// </summary>
	void move_text_back ()
	{
		iTween.MoveTo (GameObject.Find ("text"), iTween.Hash ("y", 5.5f, "easetype", iTween.EaseType.easeOutBounce));
	}


	void Update () 
	{
		// Escape loads build index 2 at any time, even in the middle of a running sequence.
		if (Input.GetKeyDown (KeyCode.Escape)) 
		{
			Application.LoadLevel (2);
		}
	}
	
	
	
	/// <summary>
	/// On the first press, the handle turns, the water effects start and the water object grows,
	/// and the handle is enabled again after about 7 s (1.5 + 1.5 + 4). On the second press, those
	/// effects stop, water_pipe and kanch_machine slide into place, and indicator_3 appears after
	/// about 5 s, while handle_1 stays disabled. Any later call only increments count.
	/// </summary>
	IEnumerator handle_1_Func ()
	{
		
		 
		if (count == 1) 
		{
			Welmedex_Garririo.play_sound ("button_sound");
			Welmedex_Garririo.play_particle ("button_particle_2");
			Welmedex_Garririo.play_sound ("water_sound");
			Welmedex_Garririo.disable_Rnderer ("indicator_1");
			// The handle is disabled before the first yield and enabled again only at the end, so
			// no second press can start while this sequence still holds the same count value.
			Welmedex_Garririo.disable_button ("handle_1");
			Welmedex_Garririo.tyre_rotation ("handle_1", 500.0f, 180f);
			Welmedex_Garririo.play_particle ("water_particle_1");
			Welmedex_Garririo.play_particle ("water_particle_2");
			yield return new WaitForSeconds (1.5f);
			// Halts any tweens on handle_1 1.5 s after the turn started.
			iTween.Stop (GameObject.Find ("handle_1"));
			yield return new WaitForSeconds (1.5f);
			Welmedex_Garririo.ItweenSizeIncrease_xy ("water", 1.0f, 4f);
			yield return new WaitForSeconds (4f);
			Welmedex_Garririo.enable_Rnderer ("indicator_1");
			Welmedex_Garririo.enable_button ("handle_1");

		}



		if (count == 2) 
		{
			Welmedex_Garririo.play_sound ("button_sound");
			Welmedex_Garririo.play_particle ("button_particle_2");
			Welmedex_Garririo.stop_sound ("water_sound");
			Welmedex_Garririo.disable_Rnderer ("indicator_1");
			Welmedex_Garririo.disable_button ("handle_1");
			Welmedex_Garririo.tyre_rotation ("handle_1", 500.0f, 180f);
			Welmedex_Garririo.stop_particle ("water_particle_1");
			Welmedex_Garririo.stop_particle ("water_particle_2");
			yield return new WaitForSeconds (1f);
			iTween.Stop (GameObject.Find ("handle_1"));
			yield return new WaitForSeconds (1f);
			Welmedex_Garririo.HorizontalItween ("water_pipe", -7.8f, 1.5f);
			Welmedex_Garririo.play_sound ("slide");
			yield return new WaitForSeconds (1.5f);
			Welmedex_Garririo.VerticalItween ("kanch_machine", 0.0f, 1.5f);
			Welmedex_Garririo.play_sound ("slide");
			yield return new WaitForSeconds (1.5f);
			Welmedex_Garririo.enable_Rnderer ("indicator_3");
		}
		
		
		
		
		// Runs after every wait, so the value tested above stays fixed for the whole sequence. On
		// a third call neither branch matches and count simply grows.
		count++;
		
	} 
		
		
	/// <summary>
	/// Carries kanch pieces through the machine. The chosen pieces are parented to kanch_button so
	/// they move with it while the button and machine rotate and slide. They are then dropped by
	/// reparenting them to Game_Manager_OBJ and moving them down to y -1.6. Press 1 carries
	/// kanch_3, press 2 carries kanch_5, and press 3 carries both kanch_6 and kanch_4.
	/// </summary>
	IEnumerator kanch_machine ()
	{
		Welmedex_Garririo.play_sound ("button_sound");
		Welmedex_Garririo.disable_Rnderer ("indicator_3");
		Welmedex_Garririo.disable_button ("kanch_button");
		Welmedex_Garririo.rotation ("kanch_button", 0.0f, 1.0f);
		yield return new WaitForSeconds (1.0f);
		Welmedex_Garririo.rotation ("node_1", 7.9f, 1.0f);
		Welmedex_Garririo.rotation ("node_2", -4.2f, 1.0f);
		yield return new WaitForSeconds (1.0f);
		
		// Parenting has to happen before the following rotation to 90 so that the piece turns and
		// slides together with kanch_button.
		if (count_2 == 1) 
		{
			Welmedex_Garririo.change_Parent ("kanch_3", "kanch_button");
		}

		if (count_2 == 2) 
		{
			Welmedex_Garririo.change_Parent ("kanch_5", "kanch_button");
		}

		if (count_2 == 3) 
		{
			Welmedex_Garririo.change_Parent ("kanch_6", "kanch_button");
			Welmedex_Garririo.change_Parent ("kanch_4", "kanch_button");
		}
		
		Welmedex_Garririo.rotation ("kanch_button", 90f, 1.0f);
		
		yield return new WaitForSeconds (1.0f);
		Welmedex_Garririo.rotation ("kanch_rotator", 90.0f, 1f);
		yield return new WaitForSeconds (1.0f);
		Welmedex_Garririo.HorizontalItween ("kanch_machine", 0.7f, 1.0f);
		Welmedex_Garririo.play_sound ("slide");
		yield return new WaitForSeconds (1.0f);
		Welmedex_Garririo.stop_sound ("slide");
		Welmedex_Garririo.rotation ("kanch_button", 45.0f, 1.0f);
		yield return new WaitForSeconds (1.0f);
		Welmedex_Garririo.rotation ("node_1", 16.81f, 1.0f);
		Welmedex_Garririo.rotation ("node_2", 84.6f, 1.0f);
		yield return new WaitForSeconds (1.0f);
		
		// Reparenting to Game_Manager_OBJ detaches the piece, so it stays behind when the button
		// turns on to 180. The same count_2 value picks the same pieces as the attach step above.
		if (count_2 == 1) 
		{
			Welmedex_Garririo.change_Parent ("kanch_3", "Game_Manager_OBJ");
			Welmedex_Garririo.VerticalItween ("kanch_3", -1.6f, 0.5f);
		}
		
		if (count_2 == 2)
		{
			Welmedex_Garririo.change_Parent ("kanch_5", "Game_Manager_OBJ");
			Welmedex_Garririo.VerticalItween ("kanch_5", -1.6f, 0.5f);
		}
		
		if (count_2 == 3) 
		{
			Welmedex_Garririo.change_Parent ("kanch_6", "Game_Manager_OBJ");
			Welmedex_Garririo.VerticalItween ("kanch_6", -1.6f, 0.5f);
			Welmedex_Garririo.change_Parent ("kanch_4", "Game_Manager_OBJ");
			Welmedex_Garririo.VerticalItween ("kanch_4", -1.6f, 0.5f);
		}
		
		Welmedex_Garririo.rotation ("kanch_button", 180f, 1.0f);
		yield return new WaitForSeconds (0.5f);
		Welmedex_Garririo.play_sound ("metal_drop");
		yield return new WaitForSeconds (0.5f);
		Welmedex_Garririo.HorizontalItween ("kanch_machine", -0.42f, 1.0f);
		Welmedex_Garririo.play_sound ("slide");
		yield return new WaitForSeconds (1.0f);
		Welmedex_Garririo.stop_sound ("slide");
		Welmedex_Garririo.rotation ("kanch_rotator", 0.0f, 1f);
		
		// Presses 1 and 2 enable the button again and show indicator_3 one second later. Press 3
		// moves chemical and seasor, lifts kanch_machine to y 4.83 and shows indicator_8, leaving
		// kanch_button disabled for good.
		if (count_2 == 1 || count_2 == 2)
		{
			Welmedex_Garririo.enable_button ("kanch_button");
			yield return new WaitForSeconds (1.0f);
			Welmedex_Garririo.enable_Rnderer ("indicator_3");
		}
		
		else if (count_2 == 3) 
		{
			Welmedex_Garririo.play_sound ("move_sound");
			Welmedex_Garririo.HorizontalItween_bounce ("chemical", 3.54f);
			Welmedex_Garririo.HorizontalItween_bounce ("seasor", -3.38f);
			Welmedex_Garririo.VerticalItween ("kanch_machine", 4.83f, 1f);
			Welmedex_Garririo.enable_Rnderer ("indicator_8");
		}
		
		count_2++;
		
	}
	
	
	/// <summary>
	/// The first press starts the mixer sound and animator and enables the button again 4 s later.
	/// The second press stops the mixer, moves mixture_machine up to y 4, and hands over to
	/// handle_2 by showing indicator_4 and enabling its button. The button sound plays on every
	/// press, including later ones that match no branch.
	/// </summary>
	IEnumerator mix_machine_button ()
	{
		Welmedex_Garririo.play_sound ("button_sound");
		
		if (count_3 == 1)
		{
			Welmedex_Garririo.play_sound ("mix_machine");
			Welmedex_Garririo.disable_Rnderer ("indicator_2");
			Welmedex_Garririo.disable_button ("mix_button");
			Welmedex_Garririo.rotation ("2", -50f, 1f);
			yield return new WaitForSeconds (1f);
			Welmedex_Garririo.enable_animator ("mixture_machine");
			yield return new WaitForSeconds (3f);
			Welmedex_Garririo.enable_button ("mix_button");
			Welmedex_Garririo.enable_Rnderer ("indicator_2");
		}

		if (count_3 == 2) 
		{
			Welmedex_Garririo.stop_sound ("mix_machine");
			Welmedex_Garririo.disable_Rnderer ("indicator_2");
			Welmedex_Garririo.disable_button ("mix_button");
			Welmedex_Garririo.disable_animator ("mixture_machine");
			Welmedex_Garririo.VerticalItween ("mixture_machine", 4f, 1f);
			Welmedex_Garririo.play_sound ("slide");
			yield return new WaitForSeconds (1f);
			Welmedex_Garririo.enable_Rnderer ("indicator_4");
			Welmedex_Garririo.enable_button ("handle_2");


		}	
		
		
		count_3++;
	}
	
	/// <summary>
	/// One-shot step: it shows indicator_5 and enables stove_button immediately, then halts the
	/// handle's tweens after 1 s.
	/// </summary>
	IEnumerator handle_2_Func ()
	{
		Welmedex_Garririo.play_sound ("button_sound");
		Welmedex_Garririo.play_particle ("button_particle_3");
		Welmedex_Garririo.disable_Rnderer ("indicator_4");
		Welmedex_Garririo.enable_Rnderer ("indicator_5");
		Welmedex_Garririo.disable_button ("handle_2");
		Welmedex_Garririo.tyre_rotation ("handle_2", 500.0f, 180f);
		Welmedex_Garririo.enable_button ("stove_button");
		yield return new WaitForSeconds (1f);
		iTween.Stop (GameObject.Find ("handle_2"));
	}

	/// <summary>
	/// The first press lights wood_fire and enables the stove button again after 3 s. The second
	/// press puts the fire out and passes control to handle_3 by showing indicator_6.
	/// </summary>
	IEnumerator stove_button ()
	{
		Welmedex_Garririo.play_sound ("button_sound");
		Welmedex_Garririo.play_particle ("button_particle_4");
		
		if (count_4 == 1) 
		{
			Welmedex_Garririo.play_particle ("wood_fire");
			Welmedex_Garririo.disable_button ("stove_button");
			Welmedex_Garririo.disable_Rnderer ("indicator_5");
			Welmedex_Garririo.play_sound ("stove_burning");
			yield return new WaitForSeconds (3f);
			Welmedex_Garririo.enable_Rnderer ("indicator_5");
			Welmedex_Garririo.enable_button ("stove_button");
		}
		
		if (count_4 == 2) 
		{

			Welmedex_Garririo.stop_particle ("wood_fire");
			Welmedex_Garririo.stop_sound ("stove_burning");
			Welmedex_Garririo.disable_button ("stove_button");
			Welmedex_Garririo.disable_Rnderer ("indicator_5");
			Welmedex_Garririo.enable_Rnderer ("indicator_6");
			Welmedex_Garririo.enable_button ("handle_3");

		}
		
		
		
		
		count_4++;
	}
	
	/// <summary>
	/// Hands over from handle_3 to the button on handle_7, swapping indicator_6 for indicator_7.
	/// </summary>
	IEnumerator handle_3 ()
	{
		Welmedex_Garririo.play_sound ("button_sound");
		Welmedex_Garririo.play_particle ("button_particle_5");
		Welmedex_Garririo.disable_Rnderer ("indicator_6");
		Welmedex_Garririo.enable_Rnderer ("indicator_7");
		Welmedex_Garririo.disable_button ("handle_3");
		Welmedex_Garririo.enable_button ("handle_7");
		Welmedex_Garririo.tyre_rotation ("handle_3", 500.0f, 180f);
		yield return new WaitForSeconds (1f);
		iTween.Stop (GameObject.Find ("handle_3"));
	}
	
	/// <summary>
	/// Last working step, acting on the handle_7 object. After the handle turns for 1 s, the water
	/// renderer is hidden and the Image component is enabled before its animator starts. Water
	/// effects then run for 5 s in total: nextItween is called 3 s in, and the effects stop 2 s
	/// after that.
	/// </summary>
	IEnumerator handle_4 ()
	{
		Welmedex_Garririo.play_sound ("button_sound");
		Welmedex_Garririo.play_particle ("button_particle_6");
		Welmedex_Garririo.disable_Rnderer ("indicator_6");
		Welmedex_Garririo.disable_Rnderer ("indicator_7");
		Welmedex_Garririo.disable_button ("handle_7");
		Welmedex_Garririo.tyre_rotation ("handle_7", 500.0f, 180f);	
		yield return new WaitForSeconds (1f);
		iTween.Stop (GameObject.Find ("handle_7"));
		Welmedex_Garririo.disable_Rnderer ("water");
		GameObject.Find ("Image").GetComponent<UnityEngine.UI.Image> ().enabled = true;
		Welmedex_Garririo.enable_animator ("Image");
		Welmedex_Garririo.play_sound ("water_sound");
		Welmedex_Garririo.play_particle ("water_particle_3");
		Welmedex_Garririo.play_particle ("water_particle_4");
		Welmedex_Garririo.play_particle ("water_particle_5");
		yield return new WaitForSeconds (3f);
		Welmedex_Garririo.play_sound ("drag");
		Welmedex_Garririo.nextItween (3.3f);
		yield return new WaitForSeconds (2f);
		Welmedex_Garririo.stop_sound ("water_sound");
		Welmedex_Garririo.stop_particle ("water_particle_3");
		Welmedex_Garririo.stop_particle ("water_particle_4");
		Welmedex_Garririo.stop_particle ("water_particle_5");
	}
	
	
	/// <summary>
	/// Plays the completion sound and the particles c_1 to c_8 and starts the fade_1 animator.
	/// After 1.9 s it stores 3 in LoadingScene.SceneNumber and then loads the scene named
	/// LoadingScene.
	/// </summary>
	IEnumerator next_button ()
	{
		Welmedex_Garririo.play_sound ("button_sound");
		Welmedex_Garririo.play_sound ("compl_sound");
		
		// The bound is inclusive, so c_1 through c_8 (eight systems) are played.
		for (int i = 1; i <= 8; i++)
		{
			Welmedex_Garririo.play_particle ("c_"+i);
		}
		
		Welmedex_Garririo.enable_animator ("fade_1");
		yield return new WaitForSeconds (1.9f);
		LoadingScene.SceneNumber = 3;
		SceneManager.LoadScene ("LoadingScene");

	}	
}
