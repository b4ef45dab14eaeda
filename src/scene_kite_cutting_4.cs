/*
 * Runs one step of kite making in which the kite chosen earlier, GameManager.Instance.kite_numb,
 * is shown, coloured and readied for cutting one piece at a time. Start activates the matching
 * entries of kites_ and kite_objects, bounces the heading in and out, and sets indicator objects
 * swinging toward the path starts and the six pieces k_1_1 to k_1_6. Each color_button call
 * unlocks the piece picked by counter, recolours every piece not yet cut, brings in the cutter and
 * shows that piece's path indicator, then advances counter and remaining together. next_button
 * plays the finish effects and hands scene 9 to the loading scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using welmedex_garririo_namespace;

public class scene_kite_cutting_4 : MonoBehaviour 
{

    /// <summary>
    /// Colour palette for color_button, indexed by its 1-based button number minus one, so button 1
    /// uses color_[0].
    /// </summary>
    [SerializeField]
    Color32[] color_;

    /// <summary>
    /// Parallel arrays indexed by kite_numb - 1; only the entry for the chosen kite is activated,
    /// and kite_numb must lie between 1 and the array length.
    /// </summary>
    [SerializeField]
    GameObject[] kites_, kite_objects;

    /// <summary>
    /// Number of the next piece color_button unlocks, 1 to 6; once it passes 6 no unlock or
    /// indicator branch matches.
    /// </summary>
    [SerializeField]
    int counter = 1;
    /// <summary>
    /// The first piece not yet cut, 1 again on every visit to this scene; pieces numbered below it
    /// keep their colour.
    /// </summary>
    public int remaining = 1;

	// Use this for initialization
    void Start()
    {

        // The heading drops to y = 0 now, and move_text_back, called by name through Invoke after
        // 2.5 seconds, sends it back up to y = 5.5, so renaming that method stops the return.
        iTween.MoveTo(GameObject.Find("text"), iTween.Hash("y", 0f, "easetype", iTween.EaseType.easeOutBounce));
        Invoke("move_text_back", 2.5f);

        kites_[GameManager.Instance.kite_numb - 1].SetActive(true);
        kite_objects[GameManager.Instance.kite_numb - 1].SetActive(true);

        StartCoroutine(start_working());

        // Each indicator ping-pongs forever between where it stands and a target position read
        // once here; indicator_1 to 4, 20 and 21 head for path_start_1 to 6, and indicator_5 to 10
        // head for pieces k_1_1 to k_1_6.
        iTween.MoveTo(GameObject.Find("indicator_1"), iTween.Hash("x", GameObject.Find("path_start_1").transform.position.x, "y", GameObject.Find("path_start_1").transform.position.y, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        iTween.MoveTo(GameObject.Find("indicator_2"), iTween.Hash("x", GameObject.Find("path_start_2").transform.position.x, "y", GameObject.Find("path_start_2").transform.position.y, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        iTween.MoveTo(GameObject.Find("indicator_3"), iTween.Hash("x", GameObject.Find("path_start_3").transform.position.x, "y", GameObject.Find("path_start_3").transform.position.y, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        iTween.MoveTo(GameObject.Find("indicator_4"), iTween.Hash("x", GameObject.Find("path_start_4").transform.position.x, "y", GameObject.Find("path_start_4").transform.position.y, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        iTween.MoveTo(GameObject.Find("indicator_20"), iTween.Hash("x", GameObject.Find("path_start_5").transform.position.x, "y", GameObject.Find("path_start_5").transform.position.y, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        iTween.MoveTo(GameObject.Find("indicator_21"), iTween.Hash("x", GameObject.Find("path_start_6").transform.position.x, "y", GameObject.Find("path_start_6").transform.position.y, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));


        iTween.MoveTo(GameObject.Find("indicator_5"), iTween.Hash("x", GameObject.Find("k_1_1").transform.position.x, "y", GameObject.Find("k_1_1").transform.position.y, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        iTween.MoveTo(GameObject.Find("indicator_6"), iTween.Hash("x", GameObject.Find("k_1_2").transform.position.x, "y", GameObject.Find("k_1_2").transform.position.y, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        iTween.MoveTo(GameObject.Find("indicator_7"), iTween.Hash("x", GameObject.Find("k_1_3").transform.position.x, "y", GameObject.Find("k_1_3").transform.position.y, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        iTween.MoveTo(GameObject.Find("indicator_8"), iTween.Hash("x", GameObject.Find("k_1_4").transform.position.x, "y", GameObject.Find("k_1_4").transform.position.y, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        iTween.MoveTo(GameObject.Find("indicator_9"), iTween.Hash("x", GameObject.Find("k_1_5").transform.position.x, "y", GameObject.Find("k_1_5").transform.position.y, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        iTween.MoveTo(GameObject.Find("indicator_10"), iTween.Hash("x", GameObject.Find("k_1_6").transform.position.x, "y", GameObject.Find("k_1_6").transform.position.y, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));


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
           
            Application.LoadLevel(2);
        }
	}



    IEnumerator start_working()
    {
        yield return new WaitForSeconds(1f);
        
    }

    /// <summary>
    /// num is the 1-based colour button; counter picks the piece whose box collider is enabled,
    /// e.g. counter 3 enables k_1_3.
    /// </summary>
    IEnumerator color_button(int num)
    {

       
        Welmedex_Garririo.play_particle("button_particle_3");
    

        Welmedex_Garririo.play_sound("button_sound");

        if (counter == 1)
        {

            Welmedex_Garririo.enable_boxcollider("k_1_1");
        }

        if (counter == 2)
        {

            Welmedex_Garririo.enable_boxcollider("k_1_2");
        }

        if (counter == 3)
        {

            Welmedex_Garririo.enable_boxcollider("k_1_3");
        }

        if (counter == 4)
        {

            Welmedex_Garririo.enable_boxcollider("k_1_4");
        }

        if (counter == 5)
        {

            Welmedex_Garririo.enable_boxcollider("k_1_5");
        }

       

        if (counter == 6)
        {

            Welmedex_Garririo.enable_boxcollider("k_1_6");
        }

        Welmedex_Garririo.enable_boxcollider("cutter");
        Welmedex_Garririo.AddDrag("cutter");
    

        // Recolours from k_1_6 down to k_1_{remaining}; with remaining 3, pieces 6, 5, 4 and 3
        // change while 1 and 2 keep their colour.
        for (int a = 6; a >= remaining; a--)
        {
            Welmedex_Garririo.change_color("k_1_" + a, color_[num - 1]);
        }
            Welmedex_Garririo.change_color("back_sheet_1_1", color_[num - 1]);

        // The cutter bounces in to x = -4.66 and the four colour buttons bounce up to y = 7.
        Welmedex_Garririo.HorizontalItween_bounce("cutter",-4.66f);

        Welmedex_Garririo.play_sound("move_sound");

        Welmedex_Garririo.VerticalItween_bounce("blue", 7f);
        Welmedex_Garririo.VerticalItween_bounce("red", 7f);
        Welmedex_Garririo.VerticalItween_bounce("green", 7f);
        Welmedex_Garririo.VerticalItween_bounce("yellow", 7f);


        // counter and remaining only advance after this half-second wait, so a call started during
        // it still sees the old piece number.
        yield return new WaitForSeconds(.5f);

        if (counter == 1)
        {
            Welmedex_Garririo.enable_Rnderer("indicator_1");
        }
        if (counter == 2)
        {
            Welmedex_Garririo.enable_Rnderer("indicator_2");
        }
        if (counter == 3)
        {
            Welmedex_Garririo.enable_Rnderer("indicator_3");
        }
        if (counter == 4)
        {
            Welmedex_Garririo.enable_Rnderer("indicator_4");
        }

        if (counter == 5)
        {
            // Paths 5 and 6 use indicator_20 and indicator_21, not indicator_5 and 6, which swing
            // toward the pieces.
            Welmedex_Garririo.enable_Rnderer("indicator_20");
        }

        if (counter == 6)
        {
            Welmedex_Garririo.enable_Rnderer("indicator_21");
        }

        Welmedex_Garririo.enable_boxcollider("side_collider");
      
    // Both advance by one, so starting equal they stay equal: after the third call both are 4.
    counter++;
        remaining++;
    }

    IEnumerator next_button()
    {
        Welmedex_Garririo.disable_Rnderer("6");
        Welmedex_Garririo.disable_Rnderer("5");
        Welmedex_Garririo.disable_Rnderer("7");
        Welmedex_Garririo.disable_Rnderer("8");
        Welmedex_Garririo.disable_Rnderer("8 (1)");
        Welmedex_Garririo.disable_Rnderer("8 (2)");

        Welmedex_Garririo.play_sound("button_sound");
        Welmedex_Garririo.play_sound("compl_sound");
        for (int a = 1; a <= 8; a++)
        {
            Welmedex_Garririo.play_particle("c_" + a);
        }
        Welmedex_Garririo.enable_animator("fade_1");

        yield return new WaitForSeconds(1.9f);

        // SceneNumber is assigned before the load, so the value is already set when LoadingScene
        // starts.
        LoadingScene.SceneNumber = 9 ;
        SceneManager.LoadScene("LoadingScene");

    }


}
