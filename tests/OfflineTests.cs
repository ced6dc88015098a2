/*
 * Checks offline earnings and gift mail against two local servers: a time server started once for
 * the class, and an HttpListener that answers from a gifts folder the tests write. The constructor
 * maps the game's host names to both ports through PLAY_HOSTS before any test restarts the game.
 * Dispose closes the listener and clears that map. ComeBack rewrites saved prefs inside a restart,
 * and Until then steps frames until the server's answer shows; gift tests count requests through
 * giftAsked, which only the Serve thread increments.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using CodeStage.AntiCheat.ObscuredTypes;
using TimeService;
using UnityEngine;
using Xunit;

/// <summary>Offline earnings (asked of the time server's stand-in) and gifts (files served from a local folder).</summary>
public class OfflineTests : PlayTest, IDisposable
{
    /// <summary>
    /// Static, so one time server serves every test in the class; the port it returns goes into the
    /// host map.
    /// </summary>
    static readonly int timePort = TimeServer.Start(0);
    readonly string gifts;
    readonly HttpListener giftServer = new HttpListener();
    /// <summary>
    /// Volatile because the background Serve thread increments it while GiftAsked reads it on the
    /// test thread.
    /// </summary>
    volatile int giftAsked;

    public OfflineTests()
    {
        gifts = Path.Combine(data, "gifts");
        Directory.CreateDirectory(gifts);
        int giftPort = FreePort();
        giftServer.Prefixes.Add("http://127.0.0.1:" + giftPort + "/");
        giftServer.Start();
        // GetContext blocks, so serving runs on a background thread that cannot keep the test
        // process alive.
        new Thread(Serve) { IsBackground = true }.Start();
        Hosts("timeserver.example=127.0.0.1:" + timePort + ",gifts.example=127.0.0.1:" + giftPort);
    }

    static int FreePort()
    {
        // Binding port 0 lets the OS choose a port; stopping at once frees it for the caller, and
        // FailedTimeRequestChangesNothing relies on nothing listening there afterwards.
        var l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    /// <summary>
    /// Passing null removes the variable, which is how Dispose undoes the map.
    /// </summary>
    static void Hosts(string map) { Environment.SetEnvironmentVariable("PLAY_HOSTS", map); }

    /// <summary>Serves the files the test wrote in the gifts folder, as `python3 -m http.server` would.</summary>
    void Serve()
    {
        // Once Dispose closes the listener, GetContext throws and the empty catch ends the thread.
        try
        {
            while (true)
            {
                HttpListenerContext c = giftServer.GetContext();
                giftAsked++;
                // The leading slash is trimmed because Path.Combine would drop the gifts folder
                // when given a rooted second path.
                string file = Path.Combine(gifts, c.Request.Url.AbsolutePath.TrimStart('/'));
                // The status must be set before the body is written, since writing sends the
                // headers; a missing file gets 404 with an empty body.
                c.Response.StatusCode = File.Exists(file) ? 200 : 404;
                if (File.Exists(file)) { byte[] b = File.ReadAllBytes(file); c.Response.OutputStream.Write(b, 0, b.Length); }
                c.Response.Close();
            }
        }
        catch (Exception) { }
    }

    static double Now { get { return DateTimeOffset.UtcNow.ToUnixTimeSeconds(); } }

    /// <summary>Runs frames until done() holds (a local server's answer came) or the seconds have passed.</summary>
    bool Until(Func<bool> done, double seconds = 5)
    {
        // Each pass steps two frames and expects no output, then sleeps 20 ms so a server's answer
        // can arrive in real time.
        for (DateTime end = DateTime.Now.AddSeconds(seconds); !done() && DateTime.Now < end; Thread.Sleep(20))
            Assert.Equal("", Run("frames 2"));
        return done();
    }

    /// <summary>Quits and comes back to a save with no mana, a dead player with 100000 s left to wait, and the
    /// last time seen `away` seconds ago (no time seen at all if away is null).</summary>
    void ComeBack(double? away)
    {
        // The prefs are written inside the restart, so the game loads them as a returning player's
        // save.
        Restart(() =>
        {
            ObscuredPrefs.SetDouble("Player_MP_Current", 0);
            ObscuredPrefs.SetBool("PlayerDead", true);
            ObscuredPrefs.SetFloat("timer_ressurect_player", 100000f);
            // With away null the key is deleted, as on a first start; otherwise, for example, away
            // 3600 stores Now - 3600.
            if (away == null) PlayerPrefs.DeleteKey("TimeOffline");
            else ObscuredPrefs.SetDouble("TimeOffline", Now - away.Value);
        });
    }

    float Resurrect { get { return float.Parse(Show("Game_Control.timer_ressurect_player")); } }

    public new void Dispose() { giftServer.Close(); Hosts(null); base.Dispose(); }

    [Fact]
    public void FirstStartSavesTheTimeAndPaysNothing()
    {
        ComeBack(null);
        // A fresh TimeOffline must be saved while mana stays 0 and the timer loses at most 10 s of
        // real play.
        Assert.True(Until(() => ObscuredPrefs.HasKey("TimeOffline")));
        Assert.InRange(ObscuredPrefs.GetDouble("TimeOffline"), Now - 5, Now);
        Assert.Equal("0", Show("Game_Control.Player_MP_Current"));
        Assert.InRange(Resurrect, 99990f, 100000f);
    }

    [Fact]
    public void ComingBackAfterAnHourGivesManaAndShortensTimers()
    {
        // After an hour away, mana becomes 2, and the timer drops by 3600 s from 100000 to about
        // 96400, with 10 s of slack for the frames run.
        ComeBack(3600);
        Assert.True(Until(() => Show("Game_Control.Player_MP_Current") != "0"));
        Assert.Equal("2", Show("Game_Control.Player_MP_Current"));
        Assert.Equal("[b]2 / 2", Show("Control_Click.Text_Percent_Player_MP"));
        Assert.InRange(Resurrect, 100000f - 3600f - 10f, 100000f - 3600f + 1f);
        Assert.InRange(ObscuredPrefs.GetDouble("TimeOffline"), Now - 5, Now);
        // A second check in the same session pays only the time since the first.
        Run("call Offline.StartCheck");
        Assert.False(Until(() => Resurrect < 100000f - 3600f - 10f, 1));
    }

    [Fact]
    public void TimeAwayCountsAtMostEightHours()
    {
        // Two days is 172800 s, but only 28800 s is taken off, which leaves about 71200.
        ComeBack(2 * 86400);
        Assert.True(Until(() => Show("Game_Control.Player_MP_Current") != "0"));
        Assert.InRange(Resurrect, 100000f - 28800f - 10f, 100000f - 28800f);
    }

    [Fact]
    public void FirstSessionSavesItsTimeEveryHalfMinuteSoARestartPaysNoneOfIt()
    {
        ComeBack(null);
        Assert.True(Until(() => ObscuredPrefs.HasKey("TimeOffline")));
        // After the save is backdated by a minute, 1800 frames later the periodic save must have
        // moved it to within the last 30 s.
        ObscuredPrefs.SetDouble("TimeOffline", Now - 60); // the first time was saved a minute ago
        Run("frames 1800");
        Assert.True(Until(() => ObscuredPrefs.GetDouble("TimeOffline") > Now - 30));
        Restart(() => { });
        // Almost no time has passed since that save, so the restart pays no mana and the timer
        // stays within 100 s of 100000.
        Assert.False(Until(() => Show("Game_Control.Player_MP_Current") != "0", 1));
        Assert.InRange(Resurrect, 99900f, 100000f);
    }

    [Fact]
    public void FailedTimeRequestChangesNothing()
    {
        // The time host is pointed at a port nobody listens on, so the request fails, and the
        // saved time, mana and timer must all stay as ComeBack left them.
        Hosts("timeserver.example=127.0.0.1:" + FreePort());
        ComeBack(3600);
        double saved = ObscuredPrefs.GetDouble("TimeOffline");
        Assert.False(Until(() => Show("Game_Control.Player_MP_Current") != "0", 1));
        Assert.InRange(Resurrect, 99990f, 100000f);
        Assert.Equal(saved, ObscuredPrefs.GetDouble("TimeOffline"));
    }

    /// <summary>Writes the player's gift file and restarts.</summary>
    void GiftWaits(string code, int crystals)
    {
        Directory.CreateDirectory(Path.Combine(gifts, "Stat_Click_Monster"));
        // The file is named by an underscore plus the player's id; its fields are joined by "[b]",
        // with the code fourth and the crystal count fifth.
        File.WriteAllText(Path.Combine(gifts, "Stat_Click_Monster", "_" + Show("PlayerID.player_id")),
            "Hello from the forge[b]A gift[b]-[b]" + code + "[b]" + crystals + "[b]-[b]-[b]-[b]-");
        Restart();
    }

    /// <summary>Restarts with the mail button hidden, as the scene starts it.</summary>
    void Restart()
    {
        // A fresh player starts the game again, and the mail button is hidden by hand so that a
        // later "active" can come only from a gift.
        Assert.Equal("saved, bye", Run("quit"));
        player = new Play.Player();
        Assert.Equal("", player.Start());
        Run("call GameObject#Button_Mail.SetActive False");
    }

    /// <summary>Runs frames until both gift files (the player's, the all-players one) were asked for and their answers can have come.</summary>
    void GiftAsked(int before)
    {
        // Each start asks for two files, so two more requests than before means both were asked
        // for; the extra 0.3 s of frames lets the answers be handled, and its false result is
        // ignored.
        Assert.True(Until(() => giftAsked >= before + 2));
        Until(() => false, 0.3);
    }

    [Fact]
    public void GiftShowsTheMailAndAddsItsCrystals()
    {
        GiftWaits("G1", 50);
        Assert.True(Until(() => Show("Game_Control.Crystals") == "50"));
        Assert.Equal("Button_Mail active", Show("Gift.Button_Mail"));
        Assert.Equal("Hello from the forge", Show("Gift.Text_Mail"));
        Assert.EndsWith("A gift", Show("Gift.Text_Root_Mail"));
        Assert.EndsWith("50", Show("Game_Control.Text_Crystal_iap_panel"));
    }

    [Fact]
    public void TakenGiftCodePaysNothingAgain()
    {
        GiftWaits("G1", 50);
        Assert.True(Until(() => Show("Game_Control.Crystals") == "50"));
        int asked = giftAsked;
        Restart();
        Assert.Equal("50", Show("Game_Control.Crystals"));
        GiftAsked(asked);
        // The same code a second time must leave the mail text empty and crystals at 50.
        Assert.Equal("Gift.Text_Mail =", Run("show Gift.Text_Mail"));
        Assert.Equal("50", Show("Game_Control.Crystals"));
    }

    [Fact]
    public void FailedGiftDownloadShowsNothing()
    {
        // No gift file exists, so both requests get 404 and nothing may change.
        int asked = giftAsked;
        Restart();
        GiftAsked(asked);
        Assert.Equal("Gift.Text_Mail =", Run("show Gift.Text_Mail"));
        Assert.Equal("Button_Mail inactive", Show("Gift.Button_Mail"));
        Assert.Equal("0", Show("Game_Control.Crystals"));
    }

    [Fact]
    public void AllPlayersGiftShowsItsMailAndPaysOnceAlsoAfterARestart()
    {
        // The all-players file is line-based: its second line becomes the mail text, and its third
        // line, 30, is the crystals paid.
        File.WriteAllText(Path.Combine(gifts, "TAPCRAFT2_All_a.txt"), "News of the forge\nA gift for all\n30\nALL1\n");
        Restart();
        Assert.True(Until(() => Show("Game_Control.Crystals") == "30"));
        Assert.Equal("Button_Mail active", Show("Gift.Button_Mail"));
        Assert.Equal("A gift for all", Show("Gift.Text_Mail"));
        int asked = giftAsked;
        // The same file is served again after the restart, but it must pay nothing more.
        Restart();
        GiftAsked(asked);
        Assert.Equal("Gift.Text_Mail =", Run("show Gift.Text_Mail"));
        Assert.Equal("30", Show("Game_Control.Crystals"));
    }
}
