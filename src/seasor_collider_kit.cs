/*
 * Drives one scissor cut when an object named chemical enters this trigger: the indicator_8 hint
 * goes, drag is removed from this object, and seasor glides to (2.56, 1.92). After half a second
 * the scissor sound and animator run for 1.5 seconds, then both stop, rapper drops to y = -7,
 * seasor leaves to x = -7, chemical becomes draggable again and indicator_9 appears.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using welmedex_garririo_namespace;

public class seasor_collider_kit : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
    {
        
	}
	
	// Update is called once per frame
	void Update () 
    {
        

	}


    /// <summary>
    /// Unity runs a trigger handler that returns IEnumerator as a coroutine, which lets the waits
    /// below hold the sequence.
    /// </summary>
    IEnumerator OnTriggerEnter(Collider other)
    {
        
        if (other.gameObject.transform.name == "chemical")
        {
            Welmedex_Garririo.disable_Rnderer("indicator_8");

            Welmedex_Garririo.DestroyDrag(this.gameObject);


            Welmedex_Garririo.ItweenXY("seasor", 2.56f, 1.92f, .5f);


             yield return new WaitForSeconds(.5f);
            
            Welmedex_Garririo.play_sound("scissor_sound");

            Welmedex_Garririo.enable_animator("seasor");


            yield return new WaitForSeconds(1.5f);
            Welmedex_Garririo.stop_sound("scissor_sound");
            Welmedex_Garririo.disable_animator("seasor");


            Welmedex_Garririo.VerticalItween("rapper",-7f,1f);
            Welmedex_Garririo.HorizontalItween_bounce("seasor", -7f);
            Welmedex_Garririo.play_sound("move_sound");

            Welmedex_Garririo.AddDrag("chemical");

            Welmedex_Garririo.enable_Rnderer("indicator_9");
        }

        
    }


}
