/*
 * Runs one kite-making step: Start shows a bottom banner, starts the indicator hints, bounces the
 * title text in and out, works out the stick set for the current kite, moves that kite to its
 * preset pose and reveals that set's sticks. glue_button then runs two glue passes in turn,
 * dry_button runs the dryer, and next_button fades out and hands scene 10 to the loading scene.
 * stick_number is set in Start and picks every position and object name in the passes, while
 * glue_number picks which pass runs.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using welmedex_garririo_namespace;

public class scene_fitting_1 : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        // Checked every frame, so Escape leaves for build index 2 from any point in the step.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel(2);
        }
    }

    /// <summary>
    /// Target poses are read at index kite_numb - 1, so kite 1 uses element 0 and the array needs
    /// at least kite_numb entries.
    /// </summary>
    public GameObject[] kite_pos;
    /// <summary>
    /// Static, so it keeps its value across scene loads and is shared by every instance; Start
    /// recomputes it each time this scene starts.
    /// </summary>
    public static int stick_number=1;
    /// <summary>
    /// Serialized, so an Inspector value replaces the initial 1; 1 and 2 select the two glue
    /// passes, and any other value skips both passes and only counts up.
    /// </summary>
    [SerializeField]
    int glue_number=1;
    // Use this for initialization
    void Start()
    {
        TeldetixAli.ShowAddBanner(TeldetixAli.TeldetixAdPostion.DOWN_CENTER);
        Welmedex_Garririo.indicator_movement_x("indicator_1");
        Welmedex_Garririo.indicator_movement_x("indicator_2");
        Welmedex_Garririo.indicator_movement_xy("indicator_3",1.29f,0.2f,3);
        // Invoke finds move_text_back by its name string, so renaming that method would leave the
        // text at y 0 with no compile error.
        iTween.MoveTo(GameObject.Find("text"), iTween.Hash("y", 0f, "easetype", iTween.EaseType.easeOutBounce));
        Invoke("move_text_back", 2.5f);
        // Five kites per stick set: kite 7 gives 7/5 = 1, is not in the list, and becomes 2; kite
        // 10 gives 2 and stays 2; kites 21 to 25 give 5.
        stick_number = GameManager.Instance.kite_numb/5;
        if (GameManager.Instance.kite_numb != 5 &&
            GameManager.Instance.kite_numb != 10 &&
            GameManager.Instance.kite_numb != 15 &&
            GameManager.Instance.kite_numb != 20 &&
            GameManager.Instance.kite_numb != 25)
        {
            stick_number++;
        }
        print(stick_number);
        print(GameManager.Instance.kite_numb);
        GameObject.Find("kite_parent_" + GameManager.Instance.kite_numb).
            transform.position = kite_pos[GameManager.Instance.kite_numb - 1].transform.position;
        GameObject.Find("kite_parent_" +GameManager.Instance.kite_numb).
            transform.rotation = kite_pos[GameManager.Instance.kite_numb - 1].transform.rotation;
        Welmedex_Garririo.disable_Rnderer("back_sheet_1_1");
        for (int i=1;i<=3;i++)
        {
            // For stick_number 2 this shows stick_2_1, stick_2_2 and stick_2_3.
            Welmedex_Garririo.enable_Rnderer("stick_" + stick_number + "_" + i);
        }
        

        
    }

    void move_text_back()
    {
        iTween.MoveTo(GameObject.Find("text"), iTween.Hash("y", 5.5f, "easetype", iTween.EaseType.easeOutBounce));
    }
   
    IEnumerator glue_button()
    {
        Welmedex_Garririo.disable_Rnderer("indicator_1");
        Welmedex_Garririo.play_sound("button_sound");
        Welmedex_Garririo.play_particle("button_particle_2");
        //begin glue
        if (glue_number == 1)
        {
            
            // Before the machine moves, its button is turned off and the machine sound starts.
            Welmedex_Garririo.play_sound("machine_sound");
            Welmedex_Garririo.disable_button("glue_machine");
            if (stick_number == 1)
            {
                // Each set has its own start point; the machine gets 1 second to reach it, then
                // glue_layer_<set>_1 starts, and half a second later the machine sweeps vertically
                // over 2.9 seconds.
                Welmedex_Garririo.ItweenXY("glue_machine",0.06f,-4.6f,1f);
                yield return new WaitForSeconds(1f);
                Welmedex_Garririo.enable_animator("glue_layer_1_1");
                yield return new WaitForSeconds(0.5f);
                Welmedex_Garririo.VerticalItween("glue_machine", -0.3f,2.9f);
            }
            if (stick_number == 2)
            {
                Welmedex_Garririo.ItweenXY("glue_machine", 0.14f, -4.57f, 1f);
                yield return new WaitForSeconds(1f);
                Welmedex_Garririo.enable_animator("glue_layer_2_1");
                yield return new WaitForSeconds(0.5f);
                Welmedex_Garririo.VerticalItween("glue_machine", -0.42f, 2.9f);
            }
            if (stick_number == 3)
            {
                Welmedex_Garririo.ItweenXY("glue_machine", 0.06f, -4.65f, 1f);
                yield return new WaitForSeconds(1f);
                Welmedex_Garririo.enable_animator("glue_layer_3_1");
                yield return new WaitForSeconds(0.5f);
                Welmedex_Garririo.VerticalItween("glue_machine", -0.31f, 2.9f);
            }
            if (stick_number == 4)
            {
                Welmedex_Garririo.ItweenXY("glue_machine", 0.07f, -4.37f, 1f);
                yield return new WaitForSeconds(1f);
                Welmedex_Garririo.enable_animator("glue_layer_4_1");
                yield return new WaitForSeconds(0.5f);
                Welmedex_Garririo.VerticalItween("glue_machine", -0.32f, 2.9f);
            }
            if (stick_number == 5)
            {
                Welmedex_Garririo.ItweenXY("glue_machine", 0.09f, -3.83f, 1f);
                yield return new WaitForSeconds(1f);
                Welmedex_Garririo.enable_animator("glue_layer_5_1");
                yield return new WaitForSeconds(0.5f);
                Welmedex_Garririo.VerticalItween("glue_machine", -0.4f, 2.9f);
            }

            // The 3-second wait covers that sweep, so the first pass lasts 1 + 0.5 + 3 + 0.6 = 5.1
            // seconds; a stick_number outside 1 to 5 skips straight to these waits.
            yield return new WaitForSeconds(3f);
            Welmedex_Garririo.stop_sound("machine_sound");
            Welmedex_Garririo.ItweenXY("glue_machine", 0.53f, 0.17f, 0.5f);
            yield return new WaitForSeconds(0.6f);
            Welmedex_Garririo.enable_button("glue_machine");
            Welmedex_Garririo.enable_Rnderer("indicator_1");

        }

        if (glue_number == 2)
        {
            // The second pass sweeps horizontally, and its button is not turned back on
            // afterwards.
            Welmedex_Garririo.play_sound("machine_sound");
            Welmedex_Garririo.disable_button("glue_machine");
            if (stick_number == 1)
            {
                Welmedex_Garririo.ItweenXY("glue_machine", -1.59f, -2f, 1f);
                yield return new WaitForSeconds(1f);
                Welmedex_Garririo.enable_animator("glue_layer_1_2");
                yield return new WaitForSeconds(0.5f);
                Welmedex_Garririo.HorizontalItween("glue_machine",1.84f,2.9f);
            }
            if (stick_number == 2)
            {
                Welmedex_Garririo.ItweenXY("glue_machine", -1.7f, -2f, 1f);
                yield return new WaitForSeconds(1f);
                Welmedex_Garririo.enable_animator("glue_layer_2_2");
                yield return new WaitForSeconds(0.5f);
                Welmedex_Garririo.HorizontalItween("glue_machine", 1.89f, 2.9f);
            }
            if (stick_number == 3)
            {
                Welmedex_Garririo.ItweenXY("glue_machine", -1.58f, -1.95f, 1f);
                yield return new WaitForSeconds(1f);
                Welmedex_Garririo.enable_animator("glue_layer_3_2");
                yield return new WaitForSeconds(0.5f);
                Welmedex_Garririo.HorizontalItween("glue_machine", 1.83f, 2.9f);
            }
            if (stick_number == 4)
            {
                Welmedex_Garririo.ItweenXY("glue_machine", -1.85f, -2.064f, 1f);
                yield return new WaitForSeconds(1f);
                Welmedex_Garririo.enable_animator("glue_layer_4_2");
                yield return new WaitForSeconds(0.5f);
                Welmedex_Garririo.HorizontalItween("glue_machine", 2.014f, 2.9f);
            }
            if (stick_number == 5)
            {
                Welmedex_Garririo.ItweenXY("glue_machine", -1.99f, -2.165f, 1f);
                yield return new WaitForSeconds(1f);
                Welmedex_Garririo.enable_animator("glue_layer_5_2");
                yield return new WaitForSeconds(0.5f);
                Welmedex_Garririo.HorizontalItween("glue_machine", 2.26f, 2.9f);
            }

            yield return new WaitForSeconds(3f);
            Welmedex_Garririo.stop_sound("machine_sound");
            // The machine bounces out to x 5.5, then stick_<set>_1 slides to x -2.73 and
            // indicator_3 appears with the drag sound.
            Welmedex_Garririo.HorizontalItween_bounce("glue_machine", 5.5f);
            yield return new WaitForSeconds(1f);
            Welmedex_Garririo.HorizontalItween_bounce("stick_"+stick_number+"_"+1, -2.73f);
            Welmedex_Garririo.enable_Rnderer("indicator_3");
            Welmedex_Garririo.play_sound("drag");
        }



        // This line is reached only after every wait above, so a call made while a pass is still
        // running still sees the old glue_number.
        glue_number++;
    }

    IEnumerator dry_button()
    {
        // Lowers the dryer for 3 seconds while mach shakes and the fan plays, then raises it over
        // 5 seconds and waits the full 5 before stopping the fan and calling nextItween.
        Welmedex_Garririo.disable_Rnderer("indicator_2");
        Welmedex_Garririo.disable_button("dry_button");
        Welmedex_Garririo.VerticalItween("dry_machine",-0.81f,3f);
        Welmedex_Garririo.Shake_Rotation("mach", 5);
        Welmedex_Garririo.play_sound("fan");
        yield return new WaitForSeconds(3);
        Welmedex_Garririo.VerticalItween("dry_machine", 4.4f, 5f);
        yield return new WaitForSeconds(5f);
        Welmedex_Garririo.stop_sound("fan");
        Welmedex_Garririo.play_sound("move_sound");
        Welmedex_Garririo.nextItween(3.9f);

    }

    IEnumerator next_button()
    {
        Welmedex_Garririo.play_sound("button_sound");
        Welmedex_Garririo.play_sound("compl_sound");
        for (int i = 1; i <= 8; i++)
        {
            Welmedex_Garririo.play_particle("c_" + i);
        }
        Welmedex_Garririo.enable_animator("fade_1");
        // The 1.9-second wait lets the fade run before the scene changes; SceneNumber is stored
        // before the load.
        yield return new WaitForSeconds(1.9f);
        LoadingScene.SceneNumber = 10;
        SceneManager.LoadScene("LoadingScene");
    }
}
