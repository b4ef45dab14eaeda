/*
 * Runs the kite-decorating step where a face and then a tail are added to the current kite. Start
 * bounces a "text" object in and out and derives stick_number from GameManager.Instance.kite_numb,
 * which later picks which row of tail objects gets filled. The face buttons open grid_1 and raise
 * Panel_2; picking a face sets the face_1 sprite, moves it under kite_parent_<kite_numb> and
 * enables the tail button. The tail buttons switch to grid_2; picking a tail fills that row and
 * slides in "next". next_button plays effects, fades, then loads LoadingScene with SceneNumber 11.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using solberel_namespace;

public class scene_kit_tail : MonoBehaviour
{
    [SerializeField]
    Sprite[] faces;
    [SerializeField]
    Sprite[] tails;
    [SerializeField]
    GameObject grid_1;
    [SerializeField]
    GameObject grid_2;

    /// <summary>
    /// Row of tail objects (tail_&lt;n&gt;_1 to tail_&lt;n&gt;_3) that tail_button_2 fills; Start
    /// replaces this 1 with a value from kite_numb.
    /// </summary>
    int stick_number = 1;




    // Use this for initialization
    void Start()
    {
        // The text drops to y 0 with a bounce; Invoke finds move_text_back by its string name
        // after 2.5 s, so renaming that method stops the call with no compile error.
        iTween.MoveTo(GameObject.Find("text"), iTween.Hash("y", 0f, "easetype", iTween.EaseType.easeOutBounce));
        Invoke("move_text_back", 2.5f);

        // Integer division plus one except at exact multiples of 5: kite_numb 7 gives 7/5 = 1,
        // then 2; kite_numb 10 gives 2 with no increment; kite_numb 3 gives 0, then 1. Values 1 to
        // 25 land on 1 to 5, and only 1 to 5 match a branch in tail_button_2.
        stick_number = GameManager.Instance.kite_numb / 5;

        if (GameManager.Instance.kite_numb != 5 && GameManager.Instance.kite_numb != 10 && GameManager.Instance.kite_numb != 15 && GameManager.Instance.kite_numb != 20 && GameManager.Instance.kite_numb != 25)
        {
            stick_number = stick_number + 1;
        }

    }
    void move_text_back()
    {
        iTween.MoveTo(GameObject.Find("text"), iTween.Hash("y", 5.5f, "easetype", iTween.EaseType.easeOutBounce));
    }
    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape loads build index 2 directly and skips the fade and LoadingScene route that
            // next_button takes.
            Application.LoadLevel(2);
        }
    }






    /// <summary>
    /// Shows the face choices: grid_1 on, grid_2 off, and Panel_2 raised to y -2.19. This is the
    /// same height that tail_button_1 returns the panel to.
    /// </summary>
    IEnumerator face_button_1()
    {
        SolbeRel.play_sound("button_sound");
        SolbeRel.play_sound("drag");
        SolbeRel.play_particle("button_particle_2");
      
        grid_1.SetActive(true);
        grid_2.SetActive(false);

        // Turning off the expression button's animator and button keeps it from being pressed
        // again while the grid is open.
        SolbeRel.disable_animator("expression_button");
        SolbeRel.disable_button("expression_button");

        SolbeRel.VerticalItween_bounce("Panel_2", -2.19f);


        yield return new WaitForSeconds(1f);
       
    }


    /// <summary>
    /// num is 1-based, so num 1 uses faces[0]; a num of 0 or above faces.Length throws
    /// IndexOutOfRangeException.
    /// </summary>
    public void face_button_2(int num)
    {
        SolbeRel.play_sound("button_sound");
        SolbeRel.play_sound("move_sound");

        SolbeRel.change_sprite("face_1", faces[num-1]);
        SolbeRel.enable_animator("face_1");
        SolbeRel.enable_animator("tail_button");
        // The tail button becomes usable only after a face has been chosen, which sets the
        // face-then-tail order.
        SolbeRel.enable_button("tail_button");




        // Parenting face_1 to the current kite's parent makes it follow that kite. GameObject.Find
        // returns null when no active object has the name, so a missing kite_parent_<kite_numb>
        // throws here.
        GameObject.Find("face_1").transform.parent = GameObject.Find("kite_parent_" + GameManager.Instance.kite_numb).transform;
    }











    /// <summary>
    /// Lowers Panel_2 to y -6.19, swaps to the tail grid, then raises the panel again.
    /// </summary>
    IEnumerator tail_button_1()
    {
        SolbeRel.play_sound("drag");
        SolbeRel.play_sound("button_sound");
        SolbeRel.play_particle("button_particle_3");

        SolbeRel.disable_animator("tail_button");
        SolbeRel.disable_button("tail_button");
        SolbeRel.VerticalItween_bounce("Panel_2", -6.19f);
        // The one-second wait lets the lowering bounce run before grid_2 replaces grid_1, so the
        // swap takes place while the panel is down.
        yield return new WaitForSeconds(1f);
        grid_2.SetActive(true);
        grid_1.SetActive(false);
        SolbeRel.VerticalItween_bounce("Panel_2", -2.19f);
    }
    /// <summary>
    /// Each branch differs only in the row number. With stick_number 2 and num 3, tail_2_1 to
    /// tail_2_3 are shown, given tails[2], animated and parented to the current kite.
    /// </summary>
    public void tail_button_2(int num)
    {
        SolbeRel.play_sound("move_sound");
        SolbeRel.play_sound("button_sound");

        if (stick_number == 1)
        {
            for(int i = 1; i <= 3; i++)
            {
               
                SolbeRel.enable_Rnderer("tail_1_"+i);
                SolbeRel.change_sprite("tail_1_"+i, tails[num-1]);
                SolbeRel.enable_animator("tail_1_" + i);
                GameObject.Find("tail_1_" + i).transform.parent = GameObject.Find("kite_parent_" + GameManager.Instance.kite_numb).transform;
                
            }
        }
        if (stick_number == 2)
        {
            for (int i = 1; i <= 3; i++)
            {

                SolbeRel.enable_Rnderer("tail_2_" + i);
                SolbeRel.change_sprite("tail_2_" + i, tails[num - 1]);
                SolbeRel.enable_animator("tail_2_" + i);
                GameObject.Find("tail_2_" + i).transform.parent = GameObject.Find("kite_parent_" + GameManager.Instance.kite_numb).transform;
            }
        }
        if (stick_number == 3)
        {
            for (int i = 1; i <= 3; i++)
            {

                SolbeRel.enable_Rnderer("tail_3_" + i);
                SolbeRel.change_sprite("tail_3_" + i, tails[num - 1]);
                SolbeRel.enable_animator("tail_3_" + i);
                GameObject.Find("tail_3_" + i).transform.parent = GameObject.Find("kite_parent_" + GameManager.Instance.kite_numb).transform;
            }
        }
        if (stick_number == 4)
        {
            for (int i = 1; i <= 3; i++)
            {

                SolbeRel.enable_Rnderer("tail_4_" + i);
                SolbeRel.change_sprite("tail_4_" + i, tails[num - 1]);
                SolbeRel.enable_animator("tail_4_" + i);
                GameObject.Find("tail_4_" + i).transform.parent = GameObject.Find("kite_parent_" + GameManager.Instance.kite_numb).transform;
            }
        }
        if (stick_number == 5)
        {
            for (int i = 1; i <= 3; i++)
            {

                SolbeRel.enable_Rnderer("tail_5_" + i);
                SolbeRel.change_sprite("tail_5_" + i, tails[num - 1]);
                SolbeRel.enable_animator("tail_5_" + i);
                GameObject.Find("tail_5_" + i).transform.parent = GameObject.Find("kite_parent_" + GameManager.Instance.kite_numb).transform;
            }
        }
         
       





      
        // "next" slides to x 3.55 only once a tail has been applied.
        SolbeRel.HorizontalItween_bounce("next", 3.55f);
    }
    /// <summary>
    /// Clears the decorating UI by moving next_1 and talang sideways and lowering Panel_2 to the
    /// same -6.19 used in tail_button_1.
    /// </summary>
    void next_1_but()
    {
        SolbeRel.play_sound("move_sound");
        SolbeRel.HorizontalItween_bounce("next_1", 7f);
        SolbeRel.HorizontalItween_bounce("talang", -2f);
        SolbeRel.VerticalItween_bounce("Panel_2", -6.19f);
    }
    /// <summary>
    /// Plays the eight particles c_1 to c_8 and the fade animation, then waits 1.9 s before
    /// changing scene.
    /// </summary>
    IEnumerator next_button()
    {
        SolbeRel.play_sound("button_sound");
        SolbeRel.play_sound("compl_sound");
        for (int i = 1; i <= 8; i++)
        {
            SolbeRel.play_particle("c_" + i);
        }

        SolbeRel.enable_animator("fade_1");
        yield return new WaitForSeconds(1.9f);
        // SceneNumber is set before LoadScene, so the static field already holds 11 when
        // LoadingScene starts.
        LoadingScene.SceneNumber = 11;
        SceneManager.LoadScene("LoadingScene");
    }
}
