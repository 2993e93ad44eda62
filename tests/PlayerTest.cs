using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in and the game keep static state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a fresh run of the game would (its static state cleared) and plays through
/// the Player, as a player does; what the game prints is kept in Output.
/// </summary>
public abstract class PlayerTest : IDisposable
{
    protected readonly Player player = new Player();
    readonly StringWriter output = new StringWriter();
    readonly TextWriter console = Console.Out;

    protected PlayerTest()
    {
        const BindingFlags statics = BindingFlags.Static | BindingFlags.NonPublic;
        typeof(ShowAds).GetField("instance", statics).SetValue(null, null);
        typeof(GameManager).GetField("instance", statics).SetValue(null, null);
        typeof(levelSelectScript).GetField("nextLevel", statics).SetValue(null, 0);
        cutting.scene_count = 0;
        UnityEngine.Advertisements.Advertisement.ready = false;
        Console.SetOut(output);
    }

    public void Dispose() { Console.SetOut(console); }

    protected string Output { get { return output.ToString(); } }

    protected void Play(params string[] commands)
    {
        foreach (string command in commands) player.Execute(command);
    }

    /// <summary>Presses on the piece, moves the pointer to x, y and lets go.</summary>
    protected void DragTo(string piece, float x, float y)
    {
        Play("press " + piece, FormattableString.Invariant($"move {x} {y}"), "release");
    }

    protected static GameObject Find(string name) { return GameObject.Find(name); }

    protected static float X(string name) { return Find(name).transform.position.x; }

    protected static float Scale(string name) { return Find(name).transform.localScale.x; }

    protected static float Alpha(string name) { return Find(name).GetComponent<tk2dSprite>().color.a; }

    protected static bool Enabled(string name) { return Find(name).GetComponent<tk2dButton>().enabled; }

    protected static bool Playing(string name) { return Find(name).GetComponent<AudioSource>().isPlaying; }

    protected static bool Emitting(string name) { return Find(name).GetComponent<ParticleSystem>().isPlaying; }
}
