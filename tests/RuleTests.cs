/*
 * Each test reaches a scene through LoadingScene with a chosen kite number, plays player commands
 * and checks the result through positions, the engine's printed lines counted by Said, or static
 * game state. The kite number alone decides which cutting scene and which stick set follow, so
 * those rules are checked across several kites.
 */
using UnityEngine;
using Xunit;

/// <summary>The rules that the scenes rest on.</summary>
public class RuleTests : PlayTest
{
    /// <summary>
    /// Kites 3, 13, 22 and 6 go to cutting scenes 6, 7, 8 and 9, and Next also checks that each one
    /// passes through LoadingScene, scene 0, on the way.
    /// </summary>
    [Theory]
    [InlineData(3, 6)]
    [InlineData(13, 7)]
    [InlineData(22, 8)]
    [InlineData(6, 9)]
    public void DyeSceneSendsEachKiteToItsCuttingScene(int kite, int cuttingScene)
    {
        Reach(5, kite);
        Next(cuttingScene);
    }

    /// <summary>
    /// Kites 5, 6 and 25 use stick sets 1, 2 and 5. The tail scene then dresses the objects named
    /// for that set, so tail_{set}_1 must show tails_1.
    /// </summary>
    [Theory]
    [InlineData(5, 1)]
    [InlineData(6, 2)]
    [InlineData(25, 5)]
    public void FittingAndTailPickTheStickSetOfTheKite(int kite, int set)
    {
        Reach(10, kite);
        Assert.Equal(set, scene_fitting_1.stick_number);
        Reach(11, kite);
        Play("tap tail tail_button_2 1");
        Assert.Equal("tails_1", Find($"tail_{set}_1").GetComponent<SpriteRenderer>().sprite?.name);
    }

    [Fact]
    public void KiteChoicePagesStopAtBothEnds()
    {
        Reach(2);
        // Three left taps leave mover at the left end, and three right taps leave it at the right
        // end. Only four of the six taps play the button sound.
        Play("wait 1.5", "tap left left_button", "wait 1", "tap left left_button", "wait 1", "tap left left_button", "wait 1");
        Assert.Equal(-1.934947, At("mover").x, 5);
        Play("tap right right_button", "wait 1", "tap right right_button", "wait 1", "tap right right_button", "wait 1");
        Assert.Equal(3.326, At("mover").x, 3);
        Assert.Equal(4, Said("sound button_sound plays"));
    }

    [Fact]
    public void AButtonThatIsOffIgnoresTaps()
    {
        Reach(4);
        // The second tap comes 0.5 s later, while handle_2 is still off, so it prints one refusal
        // and plays no second sound.
        Play("tap handle_2 handle_1_button", "wait 0.5", "tap handle_2 handle_1_button");
        Assert.Equal(1, Said("handle_2 is off"));
        Assert.Equal(1, Said("sound chemical_sound plays"));
    }

    [Fact]
    public void APieceNotYetCutCannotBeDragged()
    {
        Reach(6);
        // The drag comes before the cutter has run, so the piece stays at x 0.
        Play("tap blue color_button 1", "wait 1", "drag k_1_1 side_collider", "wait 2.5");
        Assert.Equal(1, Said("k_1_1 can't be dragged"));
        Assert.Equal(0, At("k_1_1").x, 3);
    }

    [Fact]
    public void ASecondVisitToACuttingSceneTintsItsPiecesAgain()
    {
        // The scene is reached twice and given a different colour each time, so colour 2 must
        // replace colour 1. The casts to Color32 compare byte channels rather than floats.
        Reach(6);
        Play("tap blue color_button 1", "wait 1");
        Reach(6);
        Play("tap blue color_button 2", "wait 1");
        Assert.Equal(Scenes.Colour(2), (Color32)Find("k_1_1").GetComponent<SpriteRenderer>().color);
    }
}
