/*
 * Plays a scripted pour when an object named chemical enters this trigger: the chemical is moved
 * into place, tilted 45 degrees and poured with sound and particles for 2.5 seconds. It is then
 * tilted back and slid away, mixture_machine moves to y 0, and indicator_2 is shown. Each wait
 * matches the length of the tween before it, so the steps run one after another; any other object
 * is ignored.
 */
using UnityEngine;
using System.Collections;
using solberel_namespace;

public class chemical_trigger : MonoBehaviour
{
	void Start ()
	{
	}
	
	void Update ()
	{
		
	}

	IEnumerator OnTriggerEnter (Collider other)
	{
		if (other.gameObject.transform.name == "chemical") {
			SolbeRel.disable_Rnderer ("indicator_9");
			SolbeRel.play_sound ("drag");
			SolbeRel.DestroyDrag (other.gameObject);
			SolbeRel.ItweenXY ("chemical", 1.62f, 1.67f, 0.5f);
			yield return new WaitForSeconds (0.5f);
			SolbeRel.rotation ("chemical", 45f, 0.5f);
			yield return new WaitForSeconds (0.5f);
			SolbeRel.play_sound ("chemical_sound");
			SolbeRel.play_particle ("chemical_particle");
			yield return new WaitForSeconds (2.5f);
			SolbeRel.stop_sound ("chemical_sound");
			SolbeRel.stop_particle ("chemical_particle");
			yield return new WaitForSeconds (1f);
			SolbeRel.rotation ("chemical", 0, 0.5f);
			yield return new WaitForSeconds (0.5f);
			SolbeRel.HorizontalItween_bounce ("chemical", 7.16f);
			SolbeRel.play_sound ("move_sound");
			SolbeRel.VerticalItween ("mixture_machine", 0f, 1f);
			yield return new WaitForSeconds (1f);
			SolbeRel.enable_Rnderer ("indicator_2");
		}
	}
}
