using System;
using System.IO;
using CodeStage.AntiCheat.ObscuredTypes;
using Play;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A new game in a folder of its own (PLAY_DATA), started as Play starts it and driven by its commands.</summary>
public abstract class PlayTest : IDisposable
{
    protected readonly string data = Path.Combine(Path.GetTempPath(), "play-test-" + Guid.NewGuid().ToString("N"));
    protected Player player;

    protected PlayTest()
    {
        Environment.SetEnvironmentVariable("PLAY_DATA", data);
        player = Start();
    }

    public void Dispose() { if (Directory.Exists(data)) Directory.Delete(data, true); }

    protected Player Start()
    {
        Player p = new Player();
        Assert.Equal("", p.Start());
        Assert.Equal("", p.Run("frames 1"));
        return p;
    }

    protected string Run(string line) { return player.Run(line).Trim(); }

    /// <summary>Quits, writes into the save what a longer game would have left there, and starts anew on it.</summary>
    protected void Restart(Action write)
    {
        Run("quit");
        write();
        UnityEngine.PlayerPrefs.Save();
        player = Start();
    }

    /// <summary>Starts anew on a save past the tutorial (its last step, 7) with what write adds, runs the frames and returns what they printed.</summary>
    protected string RestartPastTutorial(Action write, int frames = 60)
    {
        Restart(() => { ObscuredPrefs.SetInt("Tutorial_Step", 7); write(); });
        return Run("frames " + frames);
    }

    /// <summary>Taps the forge ten times (each tap fills one), then makes the rest of the taps as Craft_Click, the method a tap reaches, without the frames between taps.</summary>
    protected void TapTheForgeUntil(string full)
    {
        for (int i = 0; i < 10; i++) Assert.Equal("", Run("tap Craft_Click_Button"));
        Assert.Equal("10", Show("Control_Click.Current_progress"));
        while (Show("Control_Click.Current_progress") != full) Assert.Equal("", Run("call Control_Click.Craft_Click False False"));
    }

    protected string Show(string path)
    {
        string line = Run("show " + path);
        Assert.StartsWith(path + " = ", line);
        return line.Substring(path.Length + 3);
    }
}
