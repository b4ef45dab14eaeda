/*
 * Receives the six kite pieces k_1_1 to k_1_6 and runs the same slide sequence for whichever one
 * enters this trigger. The piece's hint indicator is hidden and its drag removed, it slides to x =
 * 3.87, and a second later it and tk2dCamera slide to x = 6.11 and 9.36. After another second the
 * piece is draggable again and its next indicator, indicator_11 to indicator_16, is shown. The
 * hidden indicators, indicator_5 to indicator_10, are the ones scene_kite_cutting_4 sets swinging
 * toward these pieces.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using welmedex_garririo_namespace;

public class side_collider : MonoBehaviour 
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
    /// Unity runs this IEnumerator trigger handler as a coroutine; the branches match distinct
    /// names, so at most one runs per entry, and a piece entering again starts a second sequence
    /// alongside any still running.
    /// </summary>
    IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.gameObject.transform.name == "k_1_1")
        {
            Welmedex_Garririo.disable_Rnderer("indicator_5");
            Welmedex_Garririo.play_sound("move_sound");
            // Drag is removed before the tweens and only added back after both waits, so the piece
            // has no drag for the two seconds of sliding.
            Welmedex_Garririo.DestroyDrag(other.gameObject);


            Welmedex_Garririo.HorizontalItween("k_1_1", 3.87f, .5f);
            yield return new WaitForSeconds(1f);

            // The camera target is absolute, so it ends at x = 9.36 whichever piece arrives and
            // however often.
            Welmedex_Garririo.HorizontalItween("k_1_1", 6.11f, 1f);
            Welmedex_Garririo.play_sound("slide");
            Welmedex_Garririo.HorizontalItween("tk2dCamera", 9.36f, 1f);

            yield return new WaitForSeconds(1f);

            Welmedex_Garririo.AddDrag("k_1_1");


            // The piece's position is read after the slide, so the indicator swings toward where
            // the piece now rests at x = 6.11 rather than its start.
            iTween.MoveTo(GameObject.Find("indicator_11"), iTween.Hash("x", GameObject.Find("k_1_1").transform.position.x, "y", GameObject.Find("k_1_1").transform.position.y, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
           
            Welmedex_Garririo.enable_Rnderer("indicator_11");


           
        }


        // Piece 2: same steps, hiding indicator_6 and swinging indicator_12 toward the slid piece.
        if (other.gameObject.transform.name == "k_1_2")
        {
            Welmedex_Garririo.disable_Rnderer("indicator_6");
            Welmedex_Garririo.play_sound("move_sound");
            Welmedex_Garririo.DestroyDrag(other.gameObject);


            Welmedex_Garririo.HorizontalItween("k_1_2", 3.87f, .5f);
            yield return new WaitForSeconds(1f);

            Welmedex_Garririo.HorizontalItween("k_1_2", 6.11f, 1f);
            Welmedex_Garririo.play_sound("slide");
            Welmedex_Garririo.HorizontalItween("tk2dCamera", 9.36f, 1f);

            yield return new WaitForSeconds(1f);

            Welmedex_Garririo.AddDrag("k_1_2");

            Welmedex_Garririo.enable_Rnderer("indicator_12");

            iTween.MoveTo(GameObject.Find("indicator_12"), iTween.Hash("x", GameObject.Find("k_1_2").transform.position.x, "y", GameObject.Find("k_1_2").transform.position.y, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

        }

        if (other.gameObject.transform.name == "k_1_3")
        {
            Welmedex_Garririo.disable_Rnderer("indicator_7");
            Welmedex_Garririo.play_sound("move_sound");
            Welmedex_Garririo.DestroyDrag(other.gameObject);


            Welmedex_Garririo.HorizontalItween("k_1_3", 3.87f, .5f);
            yield return new WaitForSeconds(1f);

            Welmedex_Garririo.HorizontalItween("k_1_3", 6.11f, 1f);
            Welmedex_Garririo.play_sound("slide");
            Welmedex_Garririo.HorizontalItween("tk2dCamera", 9.36f, 1f);

            yield return new WaitForSeconds(1f);

            Welmedex_Garririo.AddDrag("k_1_3");
            Welmedex_Garririo.enable_Rnderer("indicator_13");

            iTween.MoveTo(GameObject.Find("indicator_13"), iTween.Hash("x", GameObject.Find("k_1_3").transform.position.x, "y", GameObject.Find("k_1_3").transform.position.y, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        }


        // Piece 4 hides indicator_8, the one scene_kite_cutting_4 aims at k_1_4.
        if (other.gameObject.transform.name == "k_1_4")
        {
            Welmedex_Garririo.disable_Rnderer("indicator_8");
            Welmedex_Garririo.play_sound("move_sound");
            Welmedex_Garririo.DestroyDrag(other.gameObject);


            Welmedex_Garririo.HorizontalItween("k_1_4", 3.87f, .5f);
            yield return new WaitForSeconds(1f);

            Welmedex_Garririo.HorizontalItween("k_1_4", 6.11f, 1f);
            Welmedex_Garririo.play_sound("slide");
            Welmedex_Garririo.HorizontalItween("tk2dCamera", 9.36f, 1f);

            yield return new WaitForSeconds(1f);

            Welmedex_Garririo.AddDrag("k_1_4");
            Welmedex_Garririo.enable_Rnderer("indicator_14");

            iTween.MoveTo(GameObject.Find("indicator_14"), iTween.Hash("x", GameObject.Find("k_1_4").transform.position.x, "y", GameObject.Find("k_1_4").transform.position.y, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        }


        // Pieces 5 and 6 only show indicator_15 and indicator_16 where they stand; no swing toward
        // the piece is started for them.
        if (other.gameObject.transform.name == "k_1_5")
        {
            Welmedex_Garririo.disable_Rnderer("indicator_9");
            Welmedex_Garririo.play_sound("move_sound");
            Welmedex_Garririo.DestroyDrag(other.gameObject);


            Welmedex_Garririo.HorizontalItween("k_1_5", 3.87f, .5f);
            yield return new WaitForSeconds(1f);

            Welmedex_Garririo.HorizontalItween("k_1_5", 6.11f, 1f);
            Welmedex_Garririo.play_sound("slide");
            Welmedex_Garririo.HorizontalItween("tk2dCamera", 9.36f, 1f);

            yield return new WaitForSeconds(1f);

            Welmedex_Garririo.AddDrag("k_1_5");
            Welmedex_Garririo.enable_Rnderer("indicator_15");
        }


        if (other.gameObject.transform.name == "k_1_6")
        {
            Welmedex_Garririo.disable_Rnderer("indicator_10");
            Welmedex_Garririo.play_sound("move_sound");
            Welmedex_Garririo.DestroyDrag(other.gameObject);


            Welmedex_Garririo.HorizontalItween("k_1_6", 3.87f, .5f);
            yield return new WaitForSeconds(1f);

            Welmedex_Garririo.HorizontalItween("k_1_6", 6.11f, 1f);
            Welmedex_Garririo.play_sound("slide");
            Welmedex_Garririo.HorizontalItween("tk2dCamera", 9.36f, 1f);

            yield return new WaitForSeconds(1f);

            Welmedex_Garririo.AddDrag("k_1_6");
            Welmedex_Garririo.enable_Rnderer("indicator_16");
        }

    }


}
