/*
 * Runs a kite-cutting step on the kite picked in GameManager.Instance.kite_numb. Start shows that
 * kite's objects and sets indicator objects ping-ponging toward path and piece markers. Each
 * color_button press uses counter to enable one piece's collider and indicator. It recolours every
 * piece from remaining up to 5 and the back sheet, then brings in the draggable cutter. counter
 * and remaining advance together on each press. next_button hides some renderers, plays effects
 * and loads LoadingScene with SceneNumber 9.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using solberel_namespace;

public class scene_kite_cutting_3 : MonoBehaviour
{
    [SerializeField]
    Color32[] color_;
    [SerializeField]
    GameObject[] kites_;
    /// <summary>
    /// remaining, the first piece not yet cut, resets with the component like counter, so a second
    /// visit starts the recolour loop at piece 1 again.
    /// </summary>
    public int  remaining = 1;

    [SerializeField]
    GameObject[] kite_objects;
    /// <summary>
    /// Serialized, so a value saved in the scene replaces this initializer. The same applies to the
    /// public remaining. Both start the cut sequence.
    /// </summary>
    [SerializeField]
    int counter = 1;

    
    // Use this for initialization
    void Start()
    {
        iTween.MoveTo(GameObject.Find("text"), iTween.Hash("y", 0f, "easetype", iTween.EaseType.easeOutBounce));
        Invoke("move_text_back", 2.5f);

        

        // kite_numb is 1-based: kite 4 activates kites_[3] and kite_objects[3], and a kite_numb of
        // 0 throws.
        kites_[GameManager.Instance.kite_numb-1].SetActive(true);
        kite_objects[GameManager.Instance.kite_numb-1].SetActive(true);

        StartCoroutine(start_working());


        // With pingPong looping, each indicator moves back and forth forever between its start
        // position and the target's position as read at this moment.
        iTween.MoveTo(GameObject.Find("indicator_1"), iTween.Hash("x",GameObject.Find("path_start_1").transform.position.x,
                                                                   "y", GameObject.Find("path_start_1").transform.position.y,
                                                                    "easetype",iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

        iTween.MoveTo(GameObject.Find("indicator_2"), iTween.Hash("x", GameObject.Find("path_start_2").transform.position.x,
                                                                   "y", GameObject.Find("path_start_2").transform.position.y,
                                                                    "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

        iTween.MoveTo(GameObject.Find("indicator_3"), iTween.Hash("x", GameObject.Find("path_start_3").transform.position.x,
                                                                   "y", GameObject.Find("path_start_3").transform.position.y,
                                                                    "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

        iTween.MoveTo(GameObject.Find("indicator_4"), iTween.Hash("x", GameObject.Find("path_start_4").transform.position.x,
                                                                   "y", GameObject.Find("path_start_4").transform.position.y,
                                                                    "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        
           // indicator_20, not indicator_5, pairs with path_start_5; color_button's fifth branch
           // reveals this same object.
           iTween.MoveTo(GameObject.Find("indicator_20"), iTween.Hash("x", GameObject.Find("path_start_5").transform.position.x,
                                                                   "y", GameObject.Find("path_start_5").transform.position.y,
                                                                    "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
            

        // indicator_5 to indicator_9 track the pieces k_1_1 to k_1_5.
        iTween.MoveTo(GameObject.Find("indicator_5"), iTween.Hash("x", GameObject.Find("k_1_1").transform.position.x,
                                                                   "y", GameObject.Find("k_1_1").transform.position.y,
                                                                    "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

        iTween.MoveTo(GameObject.Find("indicator_6"), iTween.Hash("x", GameObject.Find("k_1_2").transform.position.x,
                                                                   "y", GameObject.Find("k_1_2").transform.position.y,
                                                                    "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

        iTween.MoveTo(GameObject.Find("indicator_7"), iTween.Hash("x", GameObject.Find("k_1_3").transform.position.x,
                                                                   "y", GameObject.Find("k_1_3").transform.position.y,
                                                                    "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

        iTween.MoveTo(GameObject.Find("indicator_8"), iTween.Hash("x", GameObject.Find("k_1_4").transform.position.x,
                                                                   "y", GameObject.Find("k_1_4").transform.position.y,
                                                                    "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

        iTween.MoveTo(GameObject.Find("indicator_9"), iTween.Hash("x", GameObject.Find("k_1_5").transform.position.x,
                                                                   "y", GameObject.Find("k_1_5").transform.position.y,
                                                                    "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));




        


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
            Application.LoadLevel(2);
        }
    }




    IEnumerator start_working()
    {


        // Waits one second and ends; nothing runs after the wait.
        yield return new WaitForSeconds(1f);
    }












    /// <summary>
    /// Each press handles the piece given by counter. With counter 5 and above the numbered
    /// branches match nothing, but the recolour, cutter and side collider steps still run.
    /// </summary>
    IEnumerator color_button(int num)
    {
        SolbeRel.play_sound("button_sound");
        SolbeRel.play_particle("button_particle_3");

        if (counter == 1)
        {
            SolbeRel.enable_boxcollider("k_1_1");
        }
        if (counter == 2)
        {
            SolbeRel.enable_boxcollider("k_1_2");
        }
        if (counter == 3)
        {
            SolbeRel.enable_boxcollider("k_1_3");
        }
        if (counter == 4)
        {
            SolbeRel.enable_boxcollider("k_1_4");
        }
        if (counter == 5)
        {
            SolbeRel.enable_boxcollider("k_1_5");
        }

        



        // The cutter gets a collider and drag handling before it slides to x -4.66, so it can be
        // used as soon as it arrives.
        SolbeRel.enable_boxcollider("cutter");
        SolbeRel.AddDrag("cutter");
        
       


        // The loop counts down from 5 to remaining: with remaining 3, pieces 5, 4 and 3 get the
        // new colour and pieces 1 and 2 keep theirs. With remaining 6, no piece changes.
        for (int i = 5; i >= remaining; i--)
        {
            SolbeRel.change_color("k_1_"+i, color_[num-1]);
        }
        SolbeRel.play_sound("move_sound");
        // The back sheet always takes the latest colour, whatever remaining is.
        SolbeRel.change_color("back_sheet_1_1", color_[num - 1]);
        SolbeRel.HorizontalItween_bounce("cutter", -4.66f);
        // The four colour buttons move up to y 7 after a choice.
        SolbeRel.VerticalItween_bounce("blue", 7f);
        SolbeRel.VerticalItween_bounce("red", 7f);
        SolbeRel.VerticalItween_bounce("green", 7f);
        SolbeRel.VerticalItween_bounce("yellow", 7f);


        // After half a second the indicator for the current piece appears, following the cutter's
        // entry.
        yield return new WaitForSeconds(.5f);

        if (counter == 1)
        {
            SolbeRel.enable_Rnderer("indicator_1");
        }
        if (counter == 2)
        {
            SolbeRel.enable_Rnderer("indicator_2");
        }
        if (counter == 3)
        {
            SolbeRel.enable_Rnderer("indicator_3");
        }
        if (counter == 4)
        {
            SolbeRel.enable_Rnderer("indicator_4");
        }
        if (counter == 5)
        {
            SolbeRel.enable_Rnderer("indicator_20");
        }

        SolbeRel.enable_boxcollider("side_collider");
       
        // Both advance once per press and start equal, so piece n is handled on press n. If the
        // scene saves different starting values, the collider piece and the recolour range fall
        // out of step.
        counter++;
        remaining++;

    }


    /// <summary>
    /// Hides the renderers named "5", "6", "7", "8" and "8 (1)" before the completion effects and
    /// fade.
    /// </summary>
    IEnumerator next_button()
    {

        SolbeRel.disable_Rnderer("6");
        SolbeRel.disable_Rnderer("5");
        SolbeRel.disable_Rnderer("7");
        SolbeRel.disable_Rnderer("8");
        SolbeRel.disable_Rnderer("8 (1)");
        SolbeRel.play_sound("button_sound");
        SolbeRel.play_sound("compl_sound");

        for (int i = 1; i <= 8; i++)
        {

            SolbeRel.play_particle("c_" + i);

        }


        SolbeRel.enable_animator("fade_1");
        yield return new WaitForSeconds(1.9f);
        // SceneNumber 9 is stored before the load, so LoadingScene starts with that value in
        // place.
        LoadingScene.SceneNumber = 9;
        SceneManager.LoadScene("LoadingScene");
    }

}
