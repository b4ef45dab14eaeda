/*
 * Runs a kite-fight scene against an opponent whose kite the player picks. Start hides the
 * characters' front and back poses. oposite_kite_func starts move_characters_in_scene, which walks
 * both characters in, swaps their poses, shows the threads and flags, rotates the threads into
 * place and starts AI_Kite. Direction buttons tween thread_1, and button_up_1 stops it. cut_button
 * drops one thread at random, and next_button loads LoadingScene with SceneNumber 0.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using solberel_namespace;

public class scene_kit_tounament : MonoBehaviour
{
    [SerializeField]
    GameObject char_1_front;
    [SerializeField]
    GameObject char_2_front;
    [SerializeField]
    GameObject char_1_side;
    [SerializeField]
    GameObject char_2_side;


    [SerializeField]
    Sprite[] opposite_kite;
    /// <summary>
    /// Holds the result of cut_button's roll, 1 or 2.
    /// </summary>
    int rand;










    // Use this for initialization
    void Start()
    {
        iTween.MoveTo(GameObject.Find("text"), iTween.Hash("y", 0f, "easetype", iTween.EaseType.easeOutBounce));
        Invoke("move_text_back", 2.5f);


        // The front poses and back renderers stay hidden until move_characters_in_scene switches
        // to them.
        char_1_front.SetActive(false);
        char_2_front.SetActive(false);
        SolbeRel.disable_Rnderer("char_1_back");
        SolbeRel.disable_Rnderer("char_2_back");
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










    /// <summary>
    /// The timeline is a 4 s walk, 1 s of front pose, the back pose with threads and flags, a 0.5 s
    /// pause, then a 2 s thread rotation before the opponent starts moving.
    /// </summary>
    IEnumerator move_characters_in_scene()
    {
       

        SolbeRel.HorizontalItween("char_1", -1.74f, 4f);
        SolbeRel.HorizontalItween("char_2", 1.39f, 4f);
        // This wait equals the 4 s walk time, so the front pose replaces the side pose as the walk
        // ends.
        yield return new WaitForSeconds(4f);

        char_1_front.SetActive(true);
        char_2_front.SetActive(true);
        char_1_side.SetActive(false);
        char_2_side.SetActive(false);

        yield return new WaitForSeconds(1f);

        char_1_front.SetActive(false);
        char_2_front.SetActive(false);
        SolbeRel.enable_Rnderer("char_1_back");
        SolbeRel.enable_Rnderer("char_2_back");

        SolbeRel.enable_Rnderer("thread_1");
        SolbeRel.enable_Rnderer("thread_2");

        SolbeRel.enable_Rnderer("india");
        SolbeRel.enable_Rnderer("pakistan");


        yield return new WaitForSeconds(.5f);

        SolbeRel.rotation("thread_1", -43.43f, 2f);
        SolbeRel.rotation("thread_2", 33.23f, 2f);

        yield return new WaitForSeconds(2f);

        // AI_Kite runs alongside this coroutine, so the Image slide starts in the same frame and
        // does not wait for the opponent's swings.
        StartCoroutine(AI_Kite());
        
        SolbeRel.HorizontalItween_bounce("Image", -3.38f);


    }
    /// <summary>
    /// num is 1-based into opposite_kite. The scene sequence starts here, so calling this again
    /// starts a second overlapping sequence.
    /// </summary>
    public void oposite_kite_func(int num)
    {
        SolbeRel.play_sound("button_sound");
        SolbeRel.change_sprite("oppo", opposite_kite[num-1]);
        SolbeRel.HorizontalItween_bounce("panel_", 10f);
        SolbeRel.play_sound("move_sound");
        StartCoroutine(move_characters_in_scene());
        // StartCoroutine returns at the coroutine's first 4 s wait. These disables therefore take
        // effect well before the sequence enables the threads about five seconds later.
        SolbeRel.disable_Rnderer("thread_1");
        SolbeRel.disable_Rnderer("thread_2");

    }
    /// <summary>
    /// With "speed", iTween moves at a constant rate, so the time taken grows with the distance
    /// from the current angle to -17 (left) or -83 (right).
    /// </summary>
    public void left_button()
    {
        SolbeRel.play_sound("button_sound");
        iTween.RotateTo(GameObject.Find("thread_1"), iTween.Hash("z", -17f, "speed", 20f, "easetype" , iTween.EaseType.linear));
    }
    public void right_button()
    {
        SolbeRel.play_sound("button_sound");
        iTween.RotateTo(GameObject.Find("thread_1"), iTween.Hash("z", -83f, "speed", 20f, "easetype", iTween.EaseType.linear));
    }
    /// <summary>
    /// top_button and bottom_button move thread_1 between y -2.2 and y -2.97 at constant speed.
    /// </summary>
    public void top_button()
    {
        SolbeRel.play_sound("button_sound");
        iTween.MoveTo(GameObject.Find("thread_1"), iTween.Hash("y", -2.2f, "speed", 1f, "easetype", iTween.EaseType.linear));
    }
    public void bottom_button()
    {
        SolbeRel.play_sound("button_sound");
        iTween.MoveTo(GameObject.Find("thread_1"), iTween.Hash("y", -2.97f, "speed", 1f, "easetype", iTween.EaseType.linear));
    }



    /// <summary>
    /// Swings the opponent's thread_2 to -17 and then to 78, 2 s each, one time through.
    /// </summary>
    IEnumerator AI_Kite()
    {
        SolbeRel.rotation("thread_2", -17f, 2f);
        yield return new WaitForSeconds(2f);

        SolbeRel.rotation("thread_2", 78f, 2f);
        yield return new WaitForSeconds(2f);
    }
    /// <summary>
    /// Stops all iTween tweens on thread_1 so it holds its current angle and height.
    /// </summary>
    public void button_up_1()
    {
        iTween.Stop(GameObject.Find("thread_1"));

    }





    /// <summary>
    /// Disabling the cut button first stops a second press from rolling again. The colliders are
    /// turned off before the outcome is applied.
    /// </summary>
    IEnumerator cut_button()
    {
        SolbeRel.disable_button("cut_button");
        SolbeRel.play_sound("button_sound");
        SolbeRel.disable_boxcollider("collide_1");
        SolbeRel.disable_boxcollider("collide_2");


        // The int overload of Random.Range excludes the upper bound, so rand is 1 or 2 with equal
        // chance.
        rand = Random.Range(1, 3);
        print(rand);
        // On 1, thread_1, the one the buttons control, falls and doll_2 animates. On 2, thread_2
        // falls and doll_1 animates.
        if (rand == 1)
        {
            SolbeRel.VerticalItween("thread_1", -8.8f, 1.5f);
            SolbeRel.enable_animator("doll_2");
            SolbeRel.play_sound("desi_dhol");
        }
        if (rand == 2)
        {
            SolbeRel.play_sound("desi_dhol");
            SolbeRel.enable_animator("doll_1");
            SolbeRel.VerticalItween("thread_2", -8.8f, 1.5f);
        }


        SolbeRel.play_sound("compl_sound");
        yield return new WaitForSeconds(1f);
        SolbeRel.nextItween(3.7f);
        SolbeRel.play_sound("move_sound");
    }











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
        // SceneNumber 0 is stored before the load, so LoadingScene starts with that value in
        // place.
        LoadingScene.SceneNumber = 0;
        SceneManager.LoadScene("LoadingScene");
    }
}
