/*
 * Runs a colouring scene. start_working slides ring in and shows indicator_1. color_button applies
 * the chosen colour and bottle sprite, bottle_button enables machine_button, and machine_button
 * runs the machine and starts the roller animator that matches the stored colour. next_button
 * picks the next scene number from GameManager.Instance.kite_numb before loading the loading
 * scene.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using welmedex_garririo_namespace;

public class scene_3_kit : MonoBehaviour 
{	
	/// <summary>
	/// Parallel arrays indexed by colour number minus one, so both must hold at least as many
	/// entries as the largest num passed to color_button.
	/// </summary>
	[SerializeField] Color32[] color;
	[SerializeField] Sprite[] bottle_sprite;

	/// <summary>
	/// 1-based colour chosen by color_button. It stays 1 if no colour was picked, and
	/// machine_button then starts red_rollar.
	/// </summary>
	int color_num = 1;
	
	void Start () 
	{
		
		iTween.MoveTo (GameObject.Find ("text"), iTween.Hash ("y", 0.0f, "easetype", iTween.EaseType.easeOutBounce));
		Invoke ("move_text_back", 2.5f);
		// start_working runs alongside the rest of Start, so its one-second wait does not delay
		// the indicator setup below.
		StartCoroutine (start_working ());
		Welmedex_Garririo.indicator_movement_y ("indicator_1");
		Welmedex_Garririo.indicator_movement_x ("indicator_2");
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
		
		if (Input.GetKeyDown (KeyCode.Escape)) 
		{
			Application.LoadLevel(2);
		}
	}
	
	
	IEnumerator start_working ()
	{
		Welmedex_Garririo.play_sound ("drag");
		Welmedex_Garririo.HorizontalItween_bounce ("ring", 4.719f);
		yield return new WaitForSeconds (1f);
		Welmedex_Garririo.enable_Rnderer ("indicator_1");
	}
	
	
	/// <summary>
	/// num is 1-based: num 2 reads color[1] and bottle_sprite[1] and applies that colour to
	/// color_particle and white_thread alike. color_num is stored only after the 1 s wait, so a
	/// machine run started within that second still sees the earlier colour.
	/// </summary>
	IEnumerator color_button (int num)
	{
		Welmedex_Garririo.play_sound ("button_sound");
		Welmedex_Garririo.play_sound ("drag");
		Welmedex_Garririo.HorizontalItween_bounce ("ring", 9.9f);
		Welmedex_Garririo.disable_Rnderer ("indicator_1");
		
		GameObject.Find ("color_particle").GetComponent <ParticleSystem> (). startColor = color[num-1];
		Welmedex_Garririo.change_sprite ("color_bottle", bottle_sprite [num-1]);
		GameObject.Find ("white_thread").GetComponent<UnityEngine.UI.Image>().color = color [num-1];		
		Welmedex_Garririo.VerticalItween("color_bottle", 1.75f, 1f);
		
		yield return new WaitForSeconds (1f);
		Welmedex_Garririo.enable_Rnderer ("indicator_2");
		Welmedex_Garririo.enable_button ("color_bottle");
		color_num = num;

	}
	
	/// <summary>
	/// Enables machine_button and shows indicator_3 only after the bottle is pressed, which keeps
	/// the machine locked until a colour has been applied.
	/// </summary>
	void bottle_button ()
	{
		Welmedex_Garririo.play_sound ("button_sound");
		Welmedex_Garririo.play_sound ("chemical_sound");
		Welmedex_Garririo.play_particle ("button_particle_2");
		Welmedex_Garririo.play_particle ("color_particle");
		Welmedex_Garririo.disable_Rnderer ("indicator_2");
		Welmedex_Garririo.disable_button ("color_bottle");

		Welmedex_Garririo.enable_button ("machine_button");
		Welmedex_Garririo.enable_Rnderer ("indicator_3");	
	}
	
	/// <summary>
	/// Starts the wheels and barrier, then the thread animators in two stages. The roller starts
	/// 5.5 s in (0.5 + 2.5 + 2.5), and nextItween is called 6 s after that.
	/// </summary>
	IEnumerator machine_button ()
	{
		Welmedex_Garririo.play_sound ("button_sound");
		Welmedex_Garririo.play_sound ("machine sound");
		Welmedex_Garririo.stop_sound ("chemical_sound");
		Welmedex_Garririo.play_particle ("button_particle_3");
		Welmedex_Garririo.disable_Rnderer ("indicator_3");
		Welmedex_Garririo.disable_button ("machine_button");
		Welmedex_Garririo.tyre_rotation ("barrior_1", 500.0f, -180f);
		Welmedex_Garririo.tyre_rotation ("wheel_1", 500.0f, 180f);
		Welmedex_Garririo.tyre_rotation ("wheel_2", 500.0f, 180f);
		yield return new WaitForSeconds (0.5f);
		Welmedex_Garririo.enable_animator ("green");
		Welmedex_Garririo.enable_animator ("red");
		Welmedex_Garririo.enable_animator ("needle");
		Welmedex_Garririo.enable_animator ("gray_thread");
		yield return new WaitForSeconds (2.5f);
		Welmedex_Garririo.enable_animator ("white_thread");
		yield return new WaitForSeconds (2.5f);

		// Values 1 to 4 map to the red, green, blue and light blue rollers; any other color_num
		// starts no roller.
		if (color_num == 1) 
		{
			Welmedex_Garririo.enable_animator ("red_rollar");
		}
		
		if (color_num == 2) 
		{
			Welmedex_Garririo.enable_animator ("green_rollar");
		}
		
		if (color_num == 3) 
		{
			Welmedex_Garririo.enable_animator ("blue_rollar");
		}
		
		if (color_num == 4) 
		{
			Welmedex_Garririo.enable_animator ("light_blue_rollar");
		}
		yield return new WaitForSeconds (6f);
		Welmedex_Garririo.play_sound ("drag");
		Welmedex_Garririo.nextItween (3.6f);
		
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
		
		// The four checks cover separate kite_numb sets, so at most one applies. For example, 14
		// gives 6, 22 gives 7, 25 gives 8, and any value at or below 5 gives 5. A value that
		// matches none, such as 26, leaves SceneNumber as it was when LoadingScene is loaded.
		if (GameManager.Instance.kite_numb <= 5 || GameManager.Instance.kite_numb == 7 || GameManager.Instance.kite_numb == 8 || GameManager.Instance.kite_numb == 9 || GameManager.Instance.kite_numb == 10 || GameManager.Instance.kite_numb == 11 || GameManager.Instance.kite_numb == 16 ||GameManager.Instance.kite_numb == 17 || GameManager.Instance.kite_numb == 18 || GameManager.Instance.kite_numb == 20 || GameManager.Instance.kite_numb == 21 || GameManager.Instance.kite_numb == 23 || GameManager.Instance.kite_numb == 24) 
		{
			LoadingScene.SceneNumber = 5;
		}
		
		if (GameManager.Instance.kite_numb == 12 || GameManager.Instance.kite_numb == 13 || GameManager.Instance.kite_numb == 14 || GameManager.Instance.kite_numb == 15 || GameManager.Instance.kite_numb == 19) 
		{
			LoadingScene.SceneNumber = 6;
		}
		
		if (GameManager.Instance.kite_numb == 22) 
		{
			LoadingScene.SceneNumber = 7;
		}
		
		if (GameManager.Instance.kite_numb == 6 || GameManager.Instance.kite_numb == 25) 
		{
			LoadingScene.SceneNumber = 8;
		}
		
		SceneManager.LoadScene ("LoadingScene");
		
		
	}
	
}
