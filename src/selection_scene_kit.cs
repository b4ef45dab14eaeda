/*
 * Drives the kit selection screen: it slides a mover between three pages, slides grids in and out,
 * and records the chosen kite for later scenes. left_button and right_button step counter between
 * 1 and 3 and move mover to the matching x, showing or hiding the arrow buttons at either end.
 * kit_button slides the tapped grid in and the previously tapped one out, and kite_func stores the
 * choice in GameManager.Instance.kite_numb and locks every selection button. next_button hands
 * scene 2 to the loading scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using welmedex_garririo_namespace;

[HelpURL("https://www.facebook.com/")]
public class selection_scene_kit : MonoBehaviour
{

    /// <summary>
    /// Grid slid in by the last kit_button call; until the first call it is not read, because the
    /// first &gt; 1 test fails first.
    /// </summary>
    [SerializeField]
    GameObject previous;

    [Header("Counters")]
    [SerializeField]
    int counter = 1;

    /// <summary>
    /// Counts kit_button calls plus one, so it is above 1 only once a grid has been slid in.
    /// </summary>
    [SerializeField]

    int first = 1;
    


    // Use this for initialization
	void Start () 
    {
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.Bottom);
        iTween.MoveTo(GameObject.Find("text"), iTween.Hash("y", 0f, "easetype", iTween.EaseType.easeOutBounce));
        Invoke("move_text_back", 2.5f);

       
        print(GameObject.Find("mover").transform.position.x);
        StartCoroutine(start_working());
        
	}

    void move_text_back()
    {
        iTween.MoveTo(GameObject.Find("text"), iTween.Hash("y", 5.5f, "easetype", iTween.EaseType.easeOutBounce));
    }
	
	// Update is called once per frame
	void Update () 
    {

        if (Input.GetKeyDown(KeyCode.Escape))                                                           
        {
            Application.LoadLevel(1);
        }
       
	}



    IEnumerator start_working()
    {
        yield return new WaitForSeconds(1f);
        Welmedex_Garririo.HorizontalItween("mover", 3.326f, 1);
    }

    /// <summary>
    /// Page positions: counter 1 is x = 3.326, 2 is 0.6789286 and 3 is -1.934947; this arrow moves
    /// up one page and stops at 3, hiding itself there.
    /// </summary>
    IEnumerator left_button()
    {

        if (counter <= 2)
        {






            Welmedex_Garririo.play_sound("button_sound");
            Welmedex_Garririo.play_particle("button_particle_2");

            if (counter == 1)
            {
                Welmedex_Garririo.enable_Rnderer("right_button");
                Welmedex_Garririo.HorizontalItween("mover", 0.6789286f, 1);
            }

            if (counter == 2)
            {
                Welmedex_Garririo.HorizontalItween("mover", -1.934947f, 1);
                Welmedex_Garririo.disable_Rnderer("left_button");
            }

           
            counter++;

        }

        yield return new WaitForSeconds(1f);
    }

    IEnumerator right_button()
    {

        // Mirror of left_button: moves down one page, stopping at 1, where the right arrow hides.
        if (counter >= 2)
        {






            Welmedex_Garririo.play_sound("button_sound");
            Welmedex_Garririo.play_particle("button_particle_3");

            if (counter == 2)
            {
                Welmedex_Garririo.disable_Rnderer("right_button");
                Welmedex_Garririo.HorizontalItween("mover", 3.326f, 1);
            }

            if (counter == 3)
            {
                Welmedex_Garririo.HorizontalItween("mover", 0.6789286f, 1);
                Welmedex_Garririo.enable_Rnderer("left_button");
            }


            counter--;

        }

        yield return new WaitForSeconds(1f);
    }

    public void kit_button(int num)
    {
        Welmedex_Garririo.play_sound("button_sound");
        
        Welmedex_Garririo.HorizontalItween_bounce("grid_" + num, -0.1017625f);


        // Tapping the grid already shown, or the very first tap, slides nothing out.
        if (first > 1 && previous.transform.name != GameObject.Find("grid_" + num).transform.name   )
        {
           
         
            Welmedex_Garririo.HorizontalItween_bounce(previous.transform.name, 20f);
            // StartCoroutine runs set_grid_position_back up to its first yield at once, so it
            // captures the old grid before previous is overwritten below; moving this call after
            // that assignment would reset the new grid instead.
            StartCoroutine(set_grid_position_back());
        }


        previous = GameObject.Find("grid_" + num);
        first++;
    

    }

    IEnumerator set_grid_position_back()
    {
        // Once the old grid's one-second bounce to x = 20 is over, puts it at x = -20 so it can
        // bounce in from the left next time.
        GameObject old_grid = previous;
        yield return new WaitForSeconds(1f);
        Welmedex_Garririo.Set_Position(old_grid.transform.name, -20f, GameObject.Find("grid_1").transform.position.y, 0f);
    }

    void kite_func(int num)
    {

        Welmedex_Garririo.play_sound("button_sound");

 
        
        // scene_kite_cutting_4 reads this as a 1-based index into its kite arrays.
        GameManager.Instance.kite_numb = num;

        Welmedex_Garririo.nextItween(3.75f);


        // Locks kit_1 to kit_25, both arrows and Image (0) to Image (4), so no other choice can be
        // made after this one.
        for (int a = 1; a <= 25; a++)
        {
            Welmedex_Garririo.disable_button("kit_" + a);
            Welmedex_Garririo.disable_animator("kit_" + a);
        }
        Welmedex_Garririo.disable_button("left_button");
        Welmedex_Garririo.disable_button("right_button");
        Welmedex_Garririo.disable_animator("left_button");
        Welmedex_Garririo.disable_animator("right_button");
        for (int b = 0; b <= 4; b++)
        {
            GameObject.Find("Image (" + b + ")").GetComponent<Button>().enabled = false;
        }

        Welmedex_Garririo.play_sound("compl_sound");
        for (int a = 1; a <= 8; a++)
        {
            Welmedex_Garririo.play_particle("c_" + a);
        }


    }

    IEnumerator next_button()
    {
        print(GameManager.Instance.kite_numb);
        Welmedex_Garririo.play_sound("button_sound");
        Welmedex_Garririo.play_sound("compl_sound");
        for (int a = 1; a <= 8; a++)
        {
            Welmedex_Garririo.play_particle("c_" + a);
        }
        Welmedex_Garririo.enable_animator("fade_1");



        yield return new WaitForSeconds(1.9f);


        // Stored before the switch, so the loading scene already has scene 2 when it starts.
        LoadingScene.SceneNumber = 2;
        SceneManager.LoadScene("LoadingScene");
        
    }


}
