/*
 * Each test reaches one scene at its build index, sets a kite where the scene depends on one, and
 * plays taps, drags, touches and waits as a player would. It asserts the positions where tweens
 * settle, the printed engine lines counted by Said, and component states. It then leaves through
 * Next, which checks the route through LoadingScene to the following scene. The waits are long
 * enough for every tween the commands start to finish before the asserts run.
 */
using UnityEngine;
using Xunit;

/// <summary>Each scene played from its load, as the game reaches it.</summary>
public class SceneTests : PlayTest
{
    [Fact]
    public void TheGameOpensAtLoadingSceneWhichOpensTheMenu()
    {
        // Starting the game loads LoadingScene once and shows the banner once before the menu
        // opens.
        Reach(1);
        Assert.Equal(1, Said("scene 0 LoadingScene loaded"));
        Assert.Equal(1, Said("banner shown at BottomCenter"));
    }

    [Fact]
    public void MenuIntroSlidesInAndPlayGoesToTheKiteChoice()
    {
        Reach(1);
        // Ten seconds is long enough for the intro tweens to settle. Each of the two button taps
        // plays one sound.
        Play("wait 10", "tap more_games more_games", "tap rate_us rate_us");
        Assert.Equal(1.78, At("title").y, 3);
        Assert.Equal(-1.07, At("play").y, 3);
        Assert.Equal(1.74, At("more_games").x, 3);
        Assert.Equal(3.8, At("rate_us").x, 3);
        Assert.Equal(1, Said("opened https://play.google.com/store/apps/details?id=com.kite.flaying.kite.making"));
        Assert.Equal(2, Said("sound button_sound plays"));
        Play("tap play next_button", "wait 4");
        Assert.Equal(2, Engine.scene);
    }

    [Fact]
    public void KiteChoiceStoresTheKiteAndLocksTheChoice()
    {
        Reach(2);
        // The page taps move mover to its right end, bringing grid_2 near x 0 and sending grid_1
        // out to x -20.
        Play("wait 1.5", "tap page kit_button 1", "wait 1", "tap page kit_button 2", "wait 1");
        Assert.Equal(3.326, At("mover").x, 3);
        Assert.Equal(-0.1017625, At("grid_2").x, 5);
        Assert.Equal(-20, At("grid_1").x, 3);
        // Once kite 7 is chosen, kit_3 and the left button are off, so the later taps are refused
        // and kite_numb stays 7.
        Play("tap kit_7 kite_func 7", "wait 1", "tap kit_3 kite_func 3", "tap left_button left_button");
        Assert.Equal(7, GameManager.Instance.kite_numb);
        Assert.Equal(3.75, At("next").x, 3);
        Assert.Equal(1, Said("kit_3 is off"));
        Assert.Equal(1, Said("left_button is off"));
        Next(3);
    }

    [Fact]
    public void GlassAndChemicalSceneRunsEveryMachine()
    {
        Reach(3);
        Assert.Equal(1, Said("banner hidden"));
        // Water's scale is set to zero so the assert can show that the handle's turn brings it
        // back to full scale.
        Find("water").transform.localScale = new Vector3(0, 0, 1);
        Play("tap handle_1 handle_1_Func", "wait 1");
        Assert.False(Find("handle_1").GetComponent<UnityEngine.UI.Button>().enabled);
        Play("wait 1");
        // The angle is taken after the turn has stopped, and 5.5 s later it must be unchanged.
        float stopped = Turned("handle_1");
        Play("wait 5.5");
        Assert.Equal(stopped, Turned("handle_1"));
        Assert.Equal(Vector3.one, Find("water").transform.localScale);
        Play("tap handle_1 handle_1_Func", "wait 5.5");
        Assert.Equal(-7.8, At("water_pipe").x, 3);
        Assert.Equal(0, At("kanch_machine").y, 3);
        // Each tap on the glass machine gets 10 s. After three taps, all four glasses rest at y
        // -1.6.
        Play("tap kanch_button kanch_machine", "wait 10", "tap kanch_button kanch_machine", "wait 10", "tap kanch_button kanch_machine", "wait 10");
        foreach (var glass in new[] { "kanch_3", "kanch_5", "kanch_6", "kanch_4" })
            Assert.Equal(-1.6, At(glass).y, 3);
        Assert.Equal(3.54, At("chemical").x, 3);
        Assert.Equal(-3.38, At("seasor").x, 3);
        // Dragging the scissors onto the chemical drops the wrapper to y -7. Dragging the chemical
        // onto its trigger stops the chemical particle.
        Play("drag seasor chemical", "wait 3");
        Assert.Equal(-7, At("rapper").y, 3);
        Play("drag chemical chemical_trigger", "wait 7");
        Assert.Equal(1, Said("particle chemical_particle stops"));
        Assert.Equal(0, At("mixture_machine").y, 3);
        // The first tap on the mixer and the tap 4.5 s later leave the mixture machine raised to y
        // 4.
        Play("tap mix_button mix_machine_button", "wait 4.5", "tap mix_button mix_machine_button", "wait 1.5");
        Assert.Equal(4, At("mixture_machine").y, 3);
        // Handle 2, the stove, handle 3 and handle 7 run in turn. After them the wood fire stops,
        // Image is shown, and Next slides in to x 3.3.
        Play("tap handle_2 handle_2_Func", "wait 1.5", "tap stove_button stove_button", "wait 3.5", "tap stove_button stove_button",
            "tap handle_3 handle_3", "wait 1.5", "tap handle_7 handle_4", "wait 6.5");
        Assert.Equal(1, Said("particle wood_fire stops"));
        Assert.True(Find("Image").GetComponent<UnityEngine.UI.Image>().enabled);
        Assert.Equal(3.3, At("next").x, 3);
        Next(4);
    }

    [Fact]
    public void ThreadSceneWindsTheThreads()
    {
        Reach(4);
        // Button on machine_button_1 is switched off by hand. After the handle and machine taps,
        // its Renderer must end hidden and Next must sit at x 3.4.
        Find("machine_button_1").GetComponent<UnityEngine.UI.Button>().enabled = false;
        Play("tap handle_2 handle_1_button", "wait 4.5", "tap machine_button_1 machine_button_1", "wait 12.5");
        Assert.False(Find("machine_button_1").GetComponent<Renderer>().enabled);
        Assert.Equal(3.4, At("next").x, 3);
        Next(5);
    }

    [Fact]
    public void DyeSceneColoursTheThreadAndRunsItsRoller()
    {
        Reach(5);
        // Every roller's Animator starts off, so the asserts below show which roller the machine
        // turns on.
        foreach (var roller in new[] { "red_rollar", "green_rollar", "blue_rollar", "light_blue_rollar" })
            Find(roller).GetComponent<Animator>().enabled = false;
        // Colour 3 tints the particle start colour and the thread image, and it swaps the bottle
        // sprite to bottle_sprite_3.
        Play("tap red color_button 3", "wait 1.5");
        Color expected = Scenes.Colour(3);
        Assert.Equal(expected, Find("color_particle").GetComponent<ParticleSystem>().startColor);
        Assert.Equal(expected, Find("white_thread").GetComponent<UnityEngine.UI.Image>().color);
        Assert.Equal("bottle_sprite_3", Find("color_bottle").GetComponent<SpriteRenderer>().sprite.name);
        Play("tap color_bottle bottle_button", "tap machine_button machine_button", "wait 13");
        Assert.True(Find("blue_rollar").GetComponent<Animator>().enabled);
        Assert.False(Find("red_rollar").GetComponent<Animator>().enabled);
        Assert.Equal(3.6, At("next").x, 3);
        Next(6);
    }

    /// <summary>
    /// Each row gives a kite, its cutting scene and its piece count: 4, 3, 5 and 6 pieces in scenes
    /// 6 to 9.
    /// </summary>
    [Theory]
    [InlineData(1, 6, 4)]
    [InlineData(12, 7, 3)]
    [InlineData(22, 8, 5)]
    [InlineData(25, 9, 6)]
    public void CuttingSceneCutsAndPlacesEveryPiece(int kite, int buildIndex, int pieces)
    {
        Reach(buildIndex, kite);
        for (int n = 1; n <= pieces; n++)
        {
            string piece = "k_1_" + n;
            // The piece's "(1)" outline is moved to (n, -1, 0) and turned 10n degrees, so its
            // final placement can be checked against these values.
            Find(piece + " (1)").transform.position = new Vector3(n, -1, 0);
            Find(piece + " (1)").transform.rotation = Quaternion.Euler(0, 0, 10 * n);
            // The cutter run with colour n tints both the piece and the back sheet with that
            // colour.
            Play($"tap blue color_button {n}", "wait 1", $"drag cutter {piece}", "wait 7");
            Assert.Equal(Scenes.Colour(n), (Color32)Find(piece).GetComponent<SpriteRenderer>().color);
            Assert.Equal(Scenes.Colour(n), (Color32)Find("back_sheet_1_1").GetComponent<SpriteRenderer>().color);
            // Dragging the piece to the side moves it to x 6.11 and the camera to x 9.36.
            Play($"drag {piece} side_collider", "wait 2.5");
            Assert.Equal(6.11, At(piece).x, 3);
            Assert.Equal(9.36, At("tk2dCamera").x, 3);
            // Dropping the piece on its position collider puts it on the outline, and the printed
            // vectors must match.
            Play($"drag {piece} position_collider", "wait 3");
            Assert.Equal(new Vector3(n, -1, 0).ToString(), At(piece).ToString());
            // Only scene 9 takes the outline's 10n degree turn. The other scenes leave the piece
            // at 0 degrees.
            Assert.Equal(buildIndex == 9 ? 10 * n : 0, Turned(piece), 2);
            // The blue palette comes back to y 1.7 between pieces but not after the last one.
            if (n < pieces) Assert.Equal(1.7, At("blue").y, 3);
        }
        // Later colours must leave piece 1 with colour 1.
        Assert.Equal(Scenes.Colour(1), (Color32)Find("k_1_1").GetComponent<SpriteRenderer>().color);
        Assert.Equal(13, At("next").x, 3);
        Next(10);
    }

    [Fact]
    public void FittingSceneGluesAndPlacesTheSticksOfTheKite()
    {
        // Kite 8 uses the stick_2 set of objects.
        Reach(10, 8);
        Play("tap glue_machine glue_button", "wait 5.5", "tap glue_machine glue_button", "wait 7");
        Assert.Equal(-2.73, At("stick_2_1").x, 3);
        foreach (var placed in new[] { "stick_2_1", "stick_2_2", "stick_2_3", "patch_1_1_", "patch_1_2_" })
        {
            // Character 8 of a patch name is its digit, so patch_1_1_ targets patch_2_1 and
            // patch_1_2_ targets patch_2_2. A stick targets its own "(1)" copy.
            var target = placed.StartsWith("stick") ? placed + " (1)" : "patch_2_" + placed[8];
            Find(target).transform.position = new Vector3(2, 3, 0);
            Play($"drag {placed} stick_collider", "wait 1");
            Assert.Equal("(2, 3, 0)", At(placed).ToString());
        }
        Assert.Equal(2.18, At("dry_machine").y, 3);
        Play("tap dry_button dry_button", "wait 9");
        Assert.Equal(4.4, At("dry_machine").y, 3);
        Assert.Equal(3.9, At("next").x, 3);
        Next(11);
    }

    [Fact]
    public void TailSceneDressesTheChosenKite()
    {
        Reach(11, 3);
        // Face 2 goes to faces_2 on face_1, which hangs under the chosen kite, kite_parent_3.
        Play("tap expression_button face_button_1", "wait 1", "tap face face_button_2 2");
        Assert.Equal("faces_2", Find("face_1").GetComponent<SpriteRenderer>().sprite.name);
        Assert.Equal("kite_parent_3", Find("face_1").transform.parent.name);
        Play("tap tail_button tail_button_1", "wait 1.5", "tap tail tail_button_2 4", "wait 1");
        for (int i = 1; i <= 3; i++)
        {
            Assert.Equal("tails_4", Find("tail_1_" + i).GetComponent<SpriteRenderer>().sprite.name);
            Assert.Equal("kite_parent_3", Find("tail_1_" + i).transform.parent.name);
        }
        Assert.Equal(3.55, At("next").x, 3);
        // Once talang is dropped on its collider it sits at (1.45, 0.19, 0), and Next moves to x
        // 3.75.
        Play("tap next_1 next_1_but", "wait 1", "drag talang talang_collider", "wait 1");
        Assert.Equal("(1.45, 0.19, 0)", At("talang").ToString());
        Assert.Equal(3.75, At("next").x, 3);
        Next(12);
    }

    [Fact]
    public void CompetitionSteersTouchesAndCutsTheThreads()
    {
        Reach(12, 4);
        // Kite 4's parent is attached to thread_1 from the start.
        Assert.Equal("thread_1", Find("kite_parent_4").transform.parent.name);
        Play("wait 12");
        Assert.Equal(-1.74, At("char_1").x, 3);
        Assert.Equal(-3.38, At("Image").x, 3);
        // A tilt of -43.43 degrees reads as 316.57, since the z of eulerAngles lies between 0 and
        // 360.
        Assert.Equal(360 - 43.43, Turned("thread_1"), 2);
        // Thread and kite both move to y -1, because the kite hangs under the thread.
        Play("tap top top_button", "wait 1", "tap up button_up_1", "wait 1");
        Assert.Equal(-1, At("thread_1").y, 3);
        Assert.Equal(-1, At("kite_parent_4").y, 3);
        Play("tap left left_button", "wait 2");
        Assert.Equal(360 - 17, Turned("thread_1"), 2);
        // Touching collide_2 turns thread_2 to 78 degrees. Touching the threads together then
        // freezes its rotation and brings in the cut button.
        Play("touch collide_2 thread_2", "wait 2");
        Assert.Equal(78, Turned("thread_2"), 2);
        Play("touch thread_1 thread_2", "wait 1");
        Assert.True(Find("thread_2").GetComponent<Rigidbody2D>().freezeRotation);
        Assert.Equal(3.91, At("cut_button").x, 3);
        Play("tap cut_button cut_button", "wait 2");
        // The lower of the two threads must fall to y -8.8, whichever one it is.
        Assert.Equal(-8.8, System.Math.Min(At("thread_1").y, At("thread_2").y), 3);
        Assert.Equal(3.7, At("next").x, 3);
        Next(13);
    }

    [Fact]
    public void TournamentPicksAnOpponentAndEndsAtTheMenu()
    {
        Reach(13);
        // Both dolls' Animators start off, so after the cut exactly one of them must be on.
        Find("doll_1").GetComponent<Animator>().enabled = Find("doll_2").GetComponent<Animator>().enabled = false;
        Play("tap opponent oposite_kite_func 2");
        Assert.Equal("opposite_kite_2", Find("oppo").GetComponent<SpriteRenderer>().sprite.name);
        Play("wait 12");
        Assert.Equal(-3.38, At("Image").x, 3);
        Play("touch thread_1 thread_2", "wait 1", "tap cut_button cut_button", "wait 2");
        Assert.True(Find("desi_dhol").GetComponent<AudioSource>().isPlaying);
        Assert.NotEqual(Find("doll_1").GetComponent<Animator>().enabled, Find("doll_2").GetComponent<Animator>().enabled);
        Assert.Equal(3.7, At("next").x, 3);
        Next(1);
    }

    [Fact]
    public void EscapeGoesBackToTheKiteChoiceAndFromThereToTheMenu()
    {
        // Escape from every scene from 3 to 13 leads to the kite choice, scene 2. Each scene is
        // reached afresh before the key is pressed.
        for (int buildIndex = 3; buildIndex <= 13; buildIndex++)
        {
            Reach(buildIndex);
            Play("key escape");
            Assert.Equal(2, Engine.scene);
        }
        // From the kite choice, escape goes back to the menu, scene 1.
        Play("key escape");
        Assert.Equal(1, Engine.scene);
    }
}
