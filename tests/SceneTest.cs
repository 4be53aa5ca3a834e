using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the example's scene afresh, with no PlayerPrefs, and drives it by the
/// example's commands; what is logged is kept.
/// </summary>
public abstract class SceneTest : IDisposable
{
    readonly StringWriter log = new StringWriter();
    readonly TextWriter console = Console.Out;
    protected Zombie zombie;

    protected SceneTest()
    {
        Console.SetOut(log);
        PlayerPrefs.DeleteAll();
        UnityEngine.Random.InitState(0);
    }

    public void Dispose()
    {
        Console.SetOut(console);
    }

    protected void Launch()
    {
        zombie = Program.Start(Zombie.IronSkinType.Original);
    }

    protected void Do(params string[] commands)
    {
        foreach (string command in commands)
            Program.Command(command);
    }

    protected string Log
    {
        get { return log.ToString(); }
    }

    protected int State
    {
        get { return zombie.CurrentState.id; }
    }

    protected void AssertPlaying(int state, string clip)
    {
        Assert.Equal(state, State);
        Assert.True(zombie.model.animation.IsPlaying(clip), clip);
    }
}
