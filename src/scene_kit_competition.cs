/*
 * Runs the kite-fight step: Start hangs the chosen kite on thread_1, copies the placeholder
 * kite_parent__ pose onto it, hides the characters' front and back views and both threads, and
 * starts move_characters_in_scene. That coroutine walks both characters in, turns them round,
 * shows the threads and then starts AI_Kite, which swings thread_2. The four direction methods
 * tween thread_1, and the kite with it, while button_up_1 halts them; cut_button drops one thread
 * at random, and next_button passes scene 12 to the loading scene.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using welmedex_garririo_namespace;

public class scene_kit_competition : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        TeldetixAli.ShowAddBanner(TeldetixAli.TeldetixAdPostion.DOWN_CENTER);
        // Reparenting comes first, so the kite follows thread_1 whenever the buttons move or
        // rotate it; the scale copied below is then a local scale relative to thread_1.
        GameObject.Find("kite_parent_" + GameManager.Instance.kite_numb).
            transform.parent = GameObject.Find("thread_1").transform;

        GameObject.Find("kite_parent_" + GameManager.Instance.kite_numb).
            transform.position = GameObject.Find("kite_parent__").transform.position;
        GameObject.Find("kite_parent_" + GameManager.Instance.kite_numb).
            transform.rotation = GameObject.Find("kite_parent__").transform.rotation;
        GameObject.Find("kite_parent_" + GameManager.Instance.kite_numb).
            transform.localScale = GameObject.Find("kite_parent__").transform.localScale;
        
        iTween.MoveTo(GameObject.Find("text"), iTween.Hash("y", 0f, "easetype", iTween.EaseType.easeOutBounce));
        Invoke("move_text_back", 2.5f);
        char_1_front.SetActive(false);
        char_2_front.SetActive(false);
        Welmedex_Garririo.disable_Rnderer("char_1_back");
        Welmedex_Garririo.disable_Rnderer("char_2_back");
        StartCoroutine(move_characters_in_scene());
        Welmedex_Garririo.disable_Rnderer("thread_1");
        Welmedex_Garririo.disable_Rnderer("thread_2");
    }
    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel(2);
        }
    }

    void move_text_back()
    {
        iTween.MoveTo(GameObject.Find("text"), iTween.Hash("y", 5.5f, "easetype", iTween.EaseType.easeOutBounce));
    }

    [SerializeField]
    GameObject char_1_front;
    [SerializeField]
    GameObject char_2_front;
    [SerializeField]
    GameObject char_1_side;
    [SerializeField]
    GameObject char_2_side;

    /// <summary>
    /// Timeline: 4 seconds of walking in, 1 second facing front, then 0.5 seconds before the
    /// threads turn over 2 seconds, so AI_Kite starts 7.5 seconds after this coroutine begins.
    /// </summary>
    IEnumerator move_characters_in_scene()
    {
       
        Welmedex_Garririo.HorizontalItween("char_1",-1.74f,4);
        Welmedex_Garririo.HorizontalItween("char_2", 1.39f, 4);
        yield return new WaitForSeconds(4);
        char_1_front.SetActive(true);
        char_2_front.SetActive(true);
        char_1_side.SetActive(false);
        char_2_side.SetActive(false);
        yield return new WaitForSeconds(1);
        char_1_front.SetActive(false);
        char_2_front.SetActive(false);
        Welmedex_Garririo.enable_Rnderer("char_1_back");
        Welmedex_Garririo.enable_Rnderer("char_2_back");
        Welmedex_Garririo.enable_Rnderer("india");
        Welmedex_Garririo.enable_Rnderer("pakistan");
        Welmedex_Garririo.enable_Rnderer("thread_1");
        Welmedex_Garririo.enable_Rnderer("thread_2");
        yield return new WaitForSeconds(0.5f);
        Welmedex_Garririo.rotation("thread_1",-43.43f, 2f);
        Welmedex_Garririo.rotation("thread_2", 33.23f, 2f);
        yield return new WaitForSeconds(2f);
        StartCoroutine(AI_Kite());
        Welmedex_Garririo.HorizontalItween_bounce("Image", -3.38f);
    }

    public void left_button()
    {
        Welmedex_Garririo.play_sound("button_sound");
        // A speed is given instead of a time, so the turn lasts longer the farther thread_1 is
        // from its target: from -43.43 to -17 is 26.43, about 1.3 seconds at speed 20.
        iTween.RotateTo(GameObject.Find("thread_1"),
            iTween.Hash("z", -17f, "speed", 20f, "easetype", iTween.EaseType.linear));
    }
    public void right_button()
    {
        Welmedex_Garririo.play_sound("button_sound");
        iTween.RotateTo(GameObject.Find("thread_1"),
            iTween.Hash("z", -83f, "speed", 20f, "easetype", iTween.EaseType.linear));
    }
    public void top_button()
    {
        Welmedex_Garririo.play_sound("button_sound");
        // thread_1 moves between y -2.2 and y -2.97 at speed 1, so a full move of 0.77 takes about
        // 0.77 seconds.
        iTween.MoveTo(GameObject.Find("thread_1"),
            iTween.Hash("y", -2.2f, "speed", 1f, "easetype", iTween.EaseType.linear));
    }
    public void bottom_button()
    {
        Welmedex_Garririo.play_sound("button_sound");
        iTween.MoveTo(GameObject.Find("thread_1"),
            iTween.Hash("y", -2.97f, "speed", 1f, "easetype", iTween.EaseType.linear));
    }
    /// <summary>
    /// Runs once with no loop: thread_2 turns to -17 and then to 78, two seconds each, and the
    /// opponent kite then stays still.
    /// </summary>
    IEnumerator AI_Kite()
    {

            Welmedex_Garririo.rotation("thread_2", -17, 2);
            yield return new WaitForSeconds(2);
            Welmedex_Garririo.rotation("thread_2", 78, 2);
            yield return new WaitForSeconds(2);

    }

    public void button_up_1()
    {
        // Stops every iTween on thread_1, leaving it wherever it is when the button is released.
        iTween.Stop(GameObject.Find("thread_1"));
    }
     int rand;
    IEnumerator cut_button()
    {
        Welmedex_Garririo.disable_button("cut_button");
        Welmedex_Garririo.play_sound("button_sound");
        Welmedex_Garririo.disable_boxcollider("collide_1");
        Welmedex_Garririo.disable_boxcollider("collide_2");
        // The int overload of Random.Range excludes its maximum, so rand is 1 or 2 with even odds:
        // 1 drops thread_1 and 2 drops thread_2.
        rand = Random.Range(1,3);
        print(rand);
        if (rand==1)
        {
            Welmedex_Garririo.VerticalItween("thread_1", -8.8f, 1.5f);
        }
        if (rand==2)
        {
            Welmedex_Garririo.VerticalItween("thread_2", -8.8f, 1.5f);
        }
        Welmedex_Garririo.play_sound("compl_sound");
        yield return new WaitForSeconds(1f);
        Welmedex_Garririo.nextItween(3.7f);
        Welmedex_Garririo.play_sound("move_sound");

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
        yield return new WaitForSeconds(1.9f);
        // Scene number 12 is stored before LoadingScene loads.
        LoadingScene.SceneNumber = 12;
        SceneManager.LoadScene("LoadingScene");
    }

   
}
