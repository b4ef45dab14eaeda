/*
 * Runs the kite-cutting step: Start shows the current kite's sheet and pieces, picked at index
 * kite_numb - 1 in two parallel arrays, bounces the title text in and out, and sets six indicators
 * swinging toward their targets. Each color_button call readies the next piece for cutting, tints
 * the uncut pieces and the back sheet, brings the cutter in and sends the color buttons away, then
 * advances counter and remaining together. next_button hides three renderers, fades out and passes
 * scene 9 to the loading scene.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using welmedex_garririo_namespace;

public class scene_kit_cutting_2 : MonoBehaviour
{
    /// <summary>
    /// Colors are indexed by num - 1, so color_button(1) uses the first entry.
    /// </summary>
    [SerializeField]
    Color32[] color_;
    /// <summary>
    /// kites_ and kite_objects are read at the same index, so both need an entry for every kite
    /// number.
    /// </summary>
    [SerializeField]
    GameObject[] kites_;
    [SerializeField]
    GameObject[] kite_objects;

    /// <summary>
    /// Selects which piece, k_1_1 to k_1_3, gets its collider and indicator; it is serialized, so
    /// an Inspector value replaces the 1.
    /// </summary>
    [SerializeField]
    int counter = 1;
    /// <summary>
    /// The first piece not yet cut; it starts at 1 on every visit, so a later visit tints its pieces
    /// too.
    /// </summary>
    public int remaining=1 ;

    // Use this for initialization
    void Start()
    {
        iTween.MoveTo(GameObject.Find("text"), iTween.Hash("y", 0f, "easetype", iTween.EaseType.easeOutBounce));
        Invoke("move_text_back", 2.5f);
        kites_[GameManager.Instance.kite_numb-1].SetActive(true);
        kite_objects[GameManager.Instance.kite_numb - 1].SetActive(true);
        StartCoroutine(start_working());
        
        // Each indicator ping-pongs between where it sits and a target: indicators 1 to 3 toward
        // path_start_1 to path_start_3, and indicators 5 to 7 toward pieces k_1_1 to k_1_3.
        iTween.MoveTo(GameObject.Find("indicator_1"),
            iTween.Hash("x", GameObject.Find("path_start_1").transform.position.x,
            "y", GameObject.Find("path_start_1").transform.position.y,
            "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        iTween.MoveTo(GameObject.Find("indicator_2"),
            iTween.Hash("x", GameObject.Find("path_start_2").transform.position.x,
            "y", GameObject.Find("path_start_2").transform.position.y,
            "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        iTween.MoveTo(GameObject.Find("indicator_3"),
            iTween.Hash("x", GameObject.Find("path_start_3").transform.position.x,
            "y", GameObject.Find("path_start_3").transform.position.y,
            "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        

        iTween.MoveTo(GameObject.Find("indicator_5"),
            iTween.Hash("x", GameObject.Find("k_1_1").transform.position.x,
            "y", GameObject.Find("k_1_1").transform.position.y,
            "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        iTween.MoveTo(GameObject.Find("indicator_6"),
            iTween.Hash("x", GameObject.Find("k_1_2").transform.position.x,
            "y", GameObject.Find("k_1_2").transform.position.y,
            "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        iTween.MoveTo(GameObject.Find("indicator_7"),
            iTween.Hash("x", GameObject.Find("k_1_3").transform.position.x,
            "y", GameObject.Find("k_1_3").transform.position.y,
            "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

        
    }


    void move_text_back()
    {
        iTween.MoveTo(GameObject.Find("text"), iTween.Hash("y", 5.5f, "easetype", iTween.EaseType.easeOutBounce));
    }
    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel(2);
        }
    }
    /// <summary>
    /// It only waits one second, so starting it from Start has no other effect.
    /// </summary>
    IEnumerator start_working()
    {
        yield return new WaitForSeconds(1f);
    }

    IEnumerator color_button(int num)
    {
        Welmedex_Garririo.play_sound("button_sound");
        if (counter == 1)
        {
            Welmedex_Garririo.play_particle("button_particle_3");
            Welmedex_Garririo.enable_boxcollider("k_1_1");
        }
        if (counter == 2)
        {
            Welmedex_Garririo.play_particle("button_particle_3");
            Welmedex_Garririo.enable_boxcollider("k_1_2");
        }
        if (counter == 3)
        {
            Welmedex_Garririo.play_particle("button_particle_3");
            Welmedex_Garririo.enable_boxcollider("k_1_3");
        }


        Welmedex_Garririo.enable_boxcollider("cutter");
        Welmedex_Garririo.AddDrag("cutter");
        // Tints from piece 3 down to remaining: with remaining 1 all three pieces change, with
        // remaining 2 only k_1_3 and k_1_2, so the first piece keeps its earlier color; at
        // remaining 4 or more the loop runs zero times and only the back sheet changes.
        for (int i = 3; i >= remaining; i--)
        {
            Welmedex_Garririo.change_color("k_1_" + i, color_[num - 1]);
        }
        Welmedex_Garririo.change_color("back_sheet_1_1", color_[num - 1]);
        // The cutter bounces in while the four color buttons bounce up to y 7; half a second later
        // the current piece's indicator appears and side_collider is turned on.
        Welmedex_Garririo.HorizontalItween_bounce("cutter", -4.66f);
        Welmedex_Garririo.VerticalItween_bounce("blue", 7f);
        Welmedex_Garririo.VerticalItween_bounce("red", 7f);
        Welmedex_Garririo.VerticalItween_bounce("green", 7f);
        Welmedex_Garririo.VerticalItween_bounce("yellow", 7f);
        yield return new WaitForSeconds(0.5f);
        if (counter == 1)
            Welmedex_Garririo.enable_Rnderer("indicator_1");
        if (counter == 2)
            Welmedex_Garririo.enable_Rnderer("indicator_2");
        if (counter == 3)
            Welmedex_Garririo.enable_Rnderer("indicator_3");
        Welmedex_Garririo.enable_boxcollider("side_collider");
        // Both values advance together; after the third call no counter branch matches, so no
        // piece collider or indicator is turned on.
        counter++;
        remaining++;
    }

    IEnumerator next_button()
    {
        Welmedex_Garririo.disable_Rnderer("6");
        Welmedex_Garririo.disable_Rnderer("5");
        Welmedex_Garririo.disable_Rnderer("7");
        Welmedex_Garririo.play_sound("button_sound");
        Welmedex_Garririo.play_sound("compl_sound");
        for (int i = 1; i <= 8; i++)
        {
            Welmedex_Garririo.play_particle("c_" + i);
        }
        Welmedex_Garririo.enable_animator("fade_1");
        yield return new WaitForSeconds(1.9f);
        // Scene number 9 is stored before LoadingScene loads.
        LoadingScene.SceneNumber = 9;
        SceneManager.LoadScene("LoadingScene");
    }
}
