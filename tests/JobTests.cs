/*
 * Drives the program end to end through Player.Start and Player.Command, captures what it prints
 * to Console, and checks pages, animator flags, texts, physics and Time.timeScale. Each test gets
 * its own PlayerPrefs file, so an accepted notice or a best score never carries into another test.
 * Run wraps a batch of commands in console redirection, and Start also restarts the program first.
 * StartGame brings up a running game with the balls hidden, and Crash shows them again and
 * advances time until game over. Lookups search every loaded object, inactive ones included, so a
 * missing or duplicated name makes Single throw.
 */
using System;
using System.IO;
using System.Linq;
using TMPro;
using UnityEngine;
using Xunit;

// The stand-in engine is static: tests run one at a time, each from a fresh start and PlayerPrefs store.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>One test a job of ../shared/JOBS.md, then the rules they rest on, all through the program's
/// own start, scenes and typed commands.</summary>
public class JobTests : IDisposable
{
    /// <summary>
    /// A new GUID-named temp file per test; it is set before any Start reads prefs, so Job1 and
    /// Job10 begin with nothing saved.
    /// </summary>
    public JobTests() => PlayerPrefs.file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");

    /// <summary>
    /// Runs after each test; File.Delete does not throw when the program never wrote the file.
    /// </summary>
    public void Dispose() => File.Delete(PlayerPrefs.file);

    /// <summary>Runs commands (after a new start of the program when asked) and returns what it printed.</summary>
    static string Run(bool start, params string[] commands)
    {
        // Keeps the real writer so the finally block can restore it even when a command throws;
        // otherwise later tests would print into this StringWriter.
        TextWriter screen = Console.Out, output = new StringWriter();
        Console.SetOut(output);
        try
        {
            // Start with no commands just restarts the program and keeps the current prefs file,
            // which is how persistence across starts is tested.
            if (start) Player.Start();
            foreach (string command in commands) Player.Command(command);
        }
        finally { Console.SetOut(screen); }
        return output.ToString();
    }

    /// <summary>
    /// Continues from the current program state without restarting, so consecutive Run calls share
    /// one game.
    /// </summary>
    static string Run(params string[] commands) => Run(false, commands);
    static string Start(params string[] commands) => Run(true, commands);

    /// <summary>Starts, plays, and hides the balls, so that no planet ends the run while time passes.</summary>
    static void StartGame()
    {
        // Waiting 0.4 s passes the 0.35 s point at which Job2 sees scene 1 load, so the game scene
        // is live when StartGame returns.
        Start("play", "wait 0.4");
        Balls(false);
    }

    /// <summary>
    /// includeInactive defaults to true, so hidden pages and deactivated rows are still found.
    /// </summary>
    static T[] All<T>(bool includeInactive = true) where T : Component => UnityEngine.Object.FindObjectsOfType<T>(includeInactive);
    /// <summary>
    /// Uses activeInHierarchy, so a page also counts as hidden when a parent is inactive.
    /// </summary>
    static bool Showing(string page) => Player.pages.Single(p => p.name == page).activeInHierarchy;
    static string Text(string name) => All<TextMeshProUGUI>().Single(t => t.gameObject.name == name).text;
    /// <summary>
    /// Unity appends "(Clone)" to instantiated objects, so this counts spawned copies that carry a
    /// CircleCollider2D.
    /// </summary>
    static int Clones(bool includeInactive = true) =>
        All<CircleCollider2D>(includeInactive).Count(c => c.gameObject.name.EndsWith("(Clone)"));

    static void Balls(bool show)
    {
        // Reaches balls that are already inactive too, because All includes inactive objects by
        // default.
        foreach (ballcollision ball in All<ballcollision>()) ball.gameObject.SetActive(show);
    }

    /// <summary>Shows the balls and lets the rows fall until one hits a ball.</summary>
    static string Crash()
    {
        Balls(true);
        string output = "";
        // At most 60 steps of 0.5 s, 30 s of game time, stopping at the first game-over page; the
        // output is concatenated so the crash sound and banner lines survive.
        for (int i = 0; i < 60 && !Showing("game-over page"); i++) output += Run("wait 0.5");
        Assert.True(Showing("game-over page"));
        return output;
    }

    [Fact]
    public void Job1_PrivacyNoticeShowsUntilAccepted()
    {
        // The notice is still hidden at 0.3 s and shows by 0.35 s.
        Start("wait 0.3");
        Assert.False(Showing("notice"));
        Run("wait 0.05");
        Assert.True(Showing("notice"));
        Assert.Contains("[url] https://privacy.example/policy", Run("policy"));
        Run("accept");
        Assert.False(Showing("notice"));
        // A fresh start with the same prefs file keeps the notice hidden for a full second, so
        // acceptance is stored in PlayerPrefs.
        Start("wait 1");
        Assert.False(Showing("notice"));
    }

    [Fact]
    public void Job2_PlayLoadsTheGameAfterTheOutAnimations()
    {
        Start("play");
        infoscript menu = All<infoscript>()[0];
        // All three out-animation flags are set at once, while the scene load waits until after
        // 0.3 s.
        Assert.True(menu.roadanim.GetBool("Roadout") && menu.playbuttonanim.GetBool("Playbuttonout") && menu.allout.GetBool("All1out"));
        Assert.True(Showing("back image"));
        Run("wait 0.3");
        Assert.Equal(0, Player.scene);
        Run("wait 0.05");
        Assert.Equal(1, Player.scene);
    }

    [Fact]
    public void Job3_InfoPageOpensWithAnInterstitialAndCloses()
    {
        Start("info");
        infoscript menu = All<infoscript>()[0];
        Assert.True(menu.infobutt.GetBool("Out") && menu.galaxyanim.GetBool("Galaxyout"));
        string shown = Run("wait 0.35");
        // The interstitial requested on the way into the info page stays up once the page opens.
        Assert.Contains("[ad] interstitial shows", shown);
        Assert.DoesNotContain("[ad] interstitial removed", shown);
        Assert.True(Showing("info page"));
        Assert.False(Showing("main canvas") || Showing("menu buttons"));
        Run("return");
        Assert.All(menu.infopageanim, a => Assert.True(a.GetBool("Out")));
        Run("wait 0.35");
        Assert.False(Showing("info page"));
        Assert.True(Showing("main canvas") && Showing("menu buttons"));
        // A second info visit in the same start finds no interstitial ready.
        Assert.Contains("Interstitial is not ready yet", Run("info", "wait 0.35"));
        Assert.Contains("[url] https://privacy.example/policy", Run("return", "wait 0.35", "privacy"));
    }

    [Fact]
    public void Job4_BackClosesTheInfoPageThenQuits()
    {
        Start("info", "wait 0.35", "back", "wait 0.35");
        Assert.False(Showing("info page"));
        // With the info page closed, back quits instead of closing a page.
        Assert.Contains("the game quit", Run("back"));
        Start();
        Assert.Contains("the game quit", Run("exit"));
    }

    [Fact]
    public void Job5_OneMusicObjectLivesAcrossScenes()
    {
        Start();
        // Single asserts exactly one object tagged "Finish", both before and after the load into
        // scene 1 and the return home.
        GameObject music = GameObject.FindGameObjectsWithTag("Finish").Single();
        Run("play", "wait 0.4");
        Assert.Same(music, GameObject.FindGameObjectsWithTag("Finish").Single());
        Run("pause", "home");
        Assert.Equal(0, Player.scene);
        Assert.Same(music, GameObject.FindGameObjectsWithTag("Finish").Single());
    }

    [Fact]
    public void Job6_TapsReverseTheCirclesAndSpeedThemUp()
    {
        StartGame();
        mainrotate circles = All<mainrotate>()[0];
        float angle = circles.transform.eulerAngles.z;
        string taps = Run("tap");
        // A tap turns the circles by 1 degree at once and raises turnspeed from 60 to 60.2.
        Assert.Equal(angle + 1, circles.transform.eulerAngles.z, 2);
        Assert.Equal(60.2f, circles.turnspeed, 3);
        Run("wait 0.05");
        // The expected value is three steps of 60.2/60 ≈ 1.003 degrees in the reversed direction,
        // 3.01 degrees over the 0.05 s wait.
        Assert.Equal(angle + 1 - 3 * 60.2f / 60, circles.transform.eulerAngles.z, 2);
        taps += Run("tap");
        // The second tap adds 0.3 to turnspeed, from 60.2 to 60.5, so the checked step grows
        // between taps.
        Assert.Equal(60.5f, circles.turnspeed, 3);
        // Splitting on the tap line gives one more piece than there are occurrences, so two taps
        // give three pieces.
        Assert.Equal(2, taps.Split("[sound] tap sound").Length - 1);
    }

    [Fact]
    public void Job7_RowsFallWrapWithANewPlanetAndSpeedUp()
    {
        StartGame();
        // Exactly one of the game UI objects is active at the start of a run.
        Assert.Single(All<randomui>()[0].gameui, ui => ui.activeSelf);
        Assert.DoesNotContain(All<allscript>()[0].allplan, p => p.activeSelf);
        Assert.Equal(2, Clones(includeInactive: false)); // allscript's and respawn's picks show
        Assert.Equal(6 + 3, Clones()); // one planet copy for each row, though row 3 wraps at once, and three picks
        Balls(false);
        enemscrolling[] rows = All<enemscrolling>();
        Run("wait 4");
        Assert.All(rows, row =>
        {
            // After 4 s every row falls at -1.6, faster than the -1.5 that Job11 sees right after
            // a restart.
            Assert.Equal(-1.6f, row.GetComponent<Rigidbody2D>().velocity.y, 3);
            Assert.Single(row.planets, p => p.activeSelf);
        });
        Assert.InRange(rows[2].transform.position.y, 1, 2.5f);
        Assert.InRange(rows[0].transform.position.y, -6, -5);
        int clones = Clones();
        // A row moved below -8.1 must jump to 8 within one short wait.
        rows[0].transform.position = new Vector3(0, -8.1f, 0);
        Run("wait 0.02");
        Assert.Equal(8, rows[0].transform.position.y);
        Assert.Single(rows[0].planets, p => p.activeSelf);
        // An unchanged clone count shows that wrapping reuses the row's planet copies instead of
        // spawning new ones.
        Assert.Equal(clones, Clones());
    }

    [Fact]
    public void Job8_BackgroundsScrollFasterAndLoop()
    {
        StartGame();
        scrolling[] stars = All<scrolling>();
        backscrolling[] backs = All<backscrolling>();
        float y = stars[1].transform.position.y;
        Run("wait 1");
        // After 1 s the star speed has risen from 0.1 to about 0.165 and the back speed from 0.2
        // to about 0.265.
        Assert.All(stars, s => Assert.InRange(s.scrollspeed, 0.16f, 0.17f));
        Assert.All(backs, b => Assert.InRange(b.backspeed, 0.26f, 0.27f));
        Assert.InRange(y - stars[1].transform.position.y, 0.1f, 0.2f);
        stars[0].transform.position = new Vector3(0, -11.1f, 0);
        backs[0].transform.position = new Vector3(0, -10.1f, 0);
        Run("wait 0.02");
        // Stars below -11 wrap to about 32.87 and backs below -10 to about 19.87.
        Assert.InRange(stars[0].transform.position.y, 32.85f, 32.9f);
        Assert.InRange(backs[0].transform.position.y, 19.85f, 19.9f);
    }

    [Fact]
    public void Job9_ScoreCountsGameTimeAndFreezesWhilePaused()
    {
        StartGame();
        Run("wait 2.1");
        // 2.1 s gives a score of 1 and a further 2 s gives 2, so no points are added during the
        // four paused seconds.
        Assert.Equal("1", Text("score"));
        Run("pause", "wait 4");
        Assert.Equal("1", Text("score"));
        Run("resume", "wait 2");
        Assert.Equal("2", Text("score"));
    }

    [Fact]
    public void Job10_GameOverShowsTheScoreAndKeepsTheBestBetweenStarts()
    {
        StartGame();
        Run("wait 8.1");
        string end = Crash();
        Assert.Contains("[sound] crash sound", end);
        Assert.Contains("[ad] banner shows", end);
        Assert.False(Showing("circles") || Showing("game UI"));
        Assert.All(All<enemscrolling>(), row => Assert.False(row.gameObject.activeSelf));
        Assert.Equal(Text("score"), Text("final score"));
        Assert.Equal(Text("score"), Text("best score"));
        string best = Text("best score");
        // About 8.1 s of play plus the time until the crash is expected to score at least 4.
        Assert.True(int.Parse(best) >= 4);
        StartGame();
        Crash();
        // A second start crashes sooner than the first, and the stored best still wins over the
        // lower final score.
        Assert.True(int.Parse(Text("final score")) < int.Parse(best));
        Assert.Equal(best, Text("best score"));
    }

    [Fact]
    public void Job11_RestartResetsTheRun()
    {
        StartGame();
        Crash();
        int clones = Clones();
        string output = Run("restart");
        // After a restart the rows return to fixed heights, in the order FindObjectsOfType returns
        // them.
        Assert.Equal(new[] { 0.9f, 4, -8, -4, -5, -5 }, All<enemscrolling>().Select(r => r.transform.position.y));
        Assert.All(All<enemscrolling>(), row =>
        {
            Assert.Equal(-1.5f, row.GetComponent<Rigidbody2D>().velocity.y);
            Assert.Single(row.planets, p => p.activeSelf);
        });
        Assert.All(All<scrolling>(), s => Assert.Equal(0.1f, s.scrollspeed));
        Assert.All(All<backscrolling>(), b => Assert.Equal(0.2f, b.backspeed));
        mainrotate circles = All<mainrotate>()[0];
        Assert.Equal((60f, 0f), (circles.turnspeed, circles.transform.eulerAngles.z));
        Assert.Equal("0", Text("score"));
        Assert.False(Showing("game-over page"));
        Assert.True(Showing("game UI") && Showing("circles"));
        Assert.Equal(1, Time.timeScale);
        Assert.Contains("[ad] banner removed", output);
        // A restart adds five new clones on top of those left from the crashed run.
        Assert.Equal(clones + 5, Clones());
    }

    [Fact]
    public void Job12_PauseMenuPausesResumesAndGoesHome()
    {
        StartGame();
        // At game start every pause animator already has its Out flag set.
        Assert.All(All<animascript>()[0].pauseanim, a => Assert.True(a.GetBool("Out")));
        Assert.Contains("[ad] banner shows", Run("pause"));
        Assert.True(Showing("pause page"));
        Assert.False(All<pausebutton>()[0].pausebut.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Assert.Contains("[ad] banner removed", Run("resume"));
        Assert.False(Showing("pause page"));
        Assert.Equal(1, Time.timeScale);
        // Back opens the pause page during play and closes it on the next press.
        Run("back");
        Assert.True(Showing("pause page"));
        Run("back");
        Assert.False(Showing("pause page"));
        // Restarting from the pause page resets row 0 to 0.9 and sets Time.timeScale back to 1.
        Run("wait 0.2", "pause", "restart");
        Assert.False(Showing("pause page"));
        Assert.Equal(0.9f, All<enemscrolling>()[0].transform.position.y);
        Assert.Equal(1, Time.timeScale);
        Run("pause", "home");
        Assert.Equal(0, Player.scene);
        // Home from the pause page must also bring Time.timeScale back to 1, or the menu would
        // stay frozen.
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void Job13_GameOverHomeGoesToTheMenuAndBackDoesNotPause()
    {
        StartGame();
        Crash();
        // After game over, back does not open the pause page.
        Run("back");
        Assert.False(Showing("pause page"));
        Run("home");
        Assert.Equal(0, Player.scene);
        Assert.True(Showing("main canvas"));
    }

    [Fact]
    public void Job14_AdsShowAndReloadEveryThirdAndFourthPause()
    {
        StartGame();
        for (int pause = 1; pause <= 12; pause++)
        {
            string output = Run("pause");
            Assert.Contains("[ad] banner shows", output);
            // The interstitial comes on every third pause and the rewarded video on every fourth,
            // so pause 12 gets both.
            Assert.Equal(pause % 3 == 0, output.Contains("[ad] interstitial shows"));
            Assert.DoesNotContain("[ad] interstitial removed", output);
            Assert.Equal(pause % 4 == 0, output.Contains("[ad] rewarded video shows"));
            Assert.Contains("[ad] banner removed", Run("resume"));
        }
    }

    [Fact]
    public void RestartsCountTheirOwnAds()
    {
        StartGame();
        for (int restart = 1; restart <= 10; restart++)
        {
            Run("pause");
            string output = Run("restart");
            // Restarts from the pause page expect interstitials at 4, 7 and 10 and rewarded videos
            // at 5 and 9.
            Assert.Equal(restart is 4 or 7 or 10, output.Contains("[ad] interstitial shows"));
            Assert.Equal(restart is 5 or 9, output.Contains("[ad] rewarded video shows"));
        }
        for (int restart = 1; restart <= 11; restart++)
        {
            Crash();
            string output = Run("restart");
            // Restarts after a crash expect interstitials at 5 and 9 and rewarded videos at 6 and
            // 11.
            Assert.Equal(restart is 5 or 9, output.Contains("[ad] interstitial shows"));
            Assert.Equal(restart is 6 or 11, output.Contains("[ad] rewarded video shows"));
        }
    }
}
