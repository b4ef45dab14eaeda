using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the game through the player's calls, from a scene's load through LoadingScene.</summary>
public abstract class PlayTest
{
    readonly StringWriter said = new StringWriter();

    protected PlayTest() => Engine.Out = said;

    /// <summary>Starts at LoadingScene on its way to the scene, as the scene before it sends it there.</summary>
    protected static void Reach(int buildIndex, int kite = 1)
    {
        GameManager.Instance.kite_numb = kite;
        LoadingScene.SceneNumber = buildIndex - 1;
        Player.Start();
        Assert.Equal(0, Engine.scene);
        Player.Wait(2);
        Assert.Equal(buildIndex, Engine.scene);
    }

    protected static void Play(params string[] commands)
    {
        foreach (var command in commands)
            Player.Do(command);
    }

    /// <summary>Taps Next once it is in, and follows it through LoadingScene to the scene it opens.</summary>
    protected static void Next(int buildIndex)
    {
        Play("tap next next_button", "wait 2");
        Assert.Equal(0, Engine.scene);
        Play("wait 2");
        Assert.Equal(buildIndex, Engine.scene);
    }

    protected static GameObject Find(string name) => GameObject.Find(name);

    protected static Vector3 At(string name) => Find(name).transform.position;

    protected static float Turned(string name) => Find(name).transform.rotation.eulerAngles.z;

    protected int Said(string line) => said.ToString().Split('\n').Count(l => l.TrimEnd() == line);
}
