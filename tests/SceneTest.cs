using System;
using System.IO;
using UnityEngine;
using Xunit;

// The stand-in's scene, clock and input are shared: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty scene at time 0 and reads what the scripts logged.
/// </summary>
public abstract class SceneTest : IDisposable
{
    readonly TextWriter console = Console.Out, errors = Console.Error;
    protected readonly StringWriter log = new StringWriter();

    protected SceneTest()
    {
        Engine.Reset();
        Console.SetOut(log);
        Console.SetError(log);
    }

    public void Dispose()
    {
        Engine.Reset();
        Console.SetOut(console);
        Console.SetError(errors);
    }

    protected static void Frames(int count, float delta = 0.5f)
    {
        for (int i = 0; i < count; i++) Engine.Frame(delta);
    }
}
