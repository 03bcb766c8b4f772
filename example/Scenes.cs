// The two scenes, built in code from the real scripts with their public fields wired, as the scene
// files would hold them. Art is blank: objects have names, colliders and sizes, no sprites.
using System;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Menu and Game only create and wire objects, and no script code runs while they do. The engine's
/// Awake pass after the build runs each new script's Awake, and Start follows on the next frame.
/// </summary>
public static class Scenes
{
    /// <summary>Scene 0.</summary>
    public static void Menu()
    {
        GameObject canvas = Make("main canvas"), menuButtons = Make("menu buttons");
        // These three start hidden. The player finds typed buttons only among active objects, so
        // the buttons under the info page and the notice can be typed only after some script
        // activates their page.
        GameObject backImage = Make("back image", active: false), infoPage = Make("info page", active: false);
        GameObject notice = Make("notice", active: false);
        infoscript menu = Make("menu").AddComponent<infoscript>();
        menu.galaxyanim = Anim("galaxy", canvas);
        menu.roadanim = Anim("road", canvas);
        menu.stars1out = Anim("stars 1", canvas);
        menu.starsout = Anim("stars", canvas);
        menu.allout = Anim("all", canvas);
        menu.homeout = Anim("home", canvas);
        menu.playbuttonanim = Anim("play", menuButtons);
        menu.infobutt = Anim("info", menuButtons);
        menu.exitbutt = Anim("exit", menuButtons);
        menu.sharebutt = Anim("share", menuButtons);
        // Seven animators, "info 1" to "info 7", are children of the info page, so they count as
        // hidden while the page is.
        menu.infopageanim = Enumerable.Range(1, 7).Select(i => Anim("info " + i, infoPage)).ToArray();
        menu.menusound = Clip("menu sound");
        menu.imageback = backImage;
        menu.buttons = new[] { menuButtons };
        menu.maincanavas = canvas;
        menu.infopage = infoPage;
        menu.adsshower = Make("admanager").AddComponent<admanager>();
        // A button is typed by its object's name ("play", "info", "exit", "privacy", "return"),
        // and each handler is bound to this one infoscript instance.
        Click(menu.playbuttonanim.gameObject, menu.play);
        Click(menu.infobutt.gameObject, menu.info);
        Click(menu.exitbutt.gameObject, menu.quitapp);
        Click(Make("privacy", canvas), menu.privacygalaxy);
        Click(Make("return", infoPage), menu.back);
        // The notice script sits on its own active object, while the page it controls starts
        // hidden, so "accept" and "policy" can be typed only once that page is shown.
        privacynotif privacy = Make("privacy notice").AddComponent<privacynotif>();
        privacy.notifpage = notice;
        Click(Make("accept", notice), privacy.accept);
        Click(Make("policy", notice), privacy.privacyurl);
        Make("returnmobile").AddComponent<returnmobile>().backbutt = menu;
        Music();
        // This array fixes the order in which the screen lists the active pages.
        Player.pages = new[] { canvas, menuButtons, backImage, infoPage, notice };
    }

    /// <summary>Scene 1.</summary>
    public static void Game()
    {
        admob ads = Make("admob").AddComponent<admob>();
        // The prefabs, and the pickers that spawn copies of them, stand off screen at x = 20.
        GameObject[] prefabs = Enumerable.Range(1, 5).Select(i => Make("planet prefab " + i, x: 20, active: false)).ToArray();
        foreach (GameObject prefab in prefabs) prefab.AddComponent<CircleCollider2D>().radius = 0.4f;
        // Six rows are named "row 1" to "row 6" at the listed heights. rows[0] to rows[5] go, in
        // the same order, to planets through planets6 of both the ball scripts and the restart
        // script.
        GameObject[] rows = new[] { 0.9f, 4, -8, -4, -5, -5 }.Select((y, i) => Row("row " + (i + 1), y)).ToArray();

        // The balls are children of circles, so turning circles swings both about (0, -1.5). At 90
        // degrees the ball at local x 1 stands at world (0, -0.5).
        GameObject circles = Make("circles", y: -1.5f);
        mainrotate rotate = circles.AddComponent<mainrotate>();
        rotate.turnspeed = 60;
        rotate.mouve = Clip("tap sound");

        GameObject ui = Make("game UI"), pauseButton = Make("pause", ui);
        GameObject[] themes = { Make("theme 1", ui, active: false), Make("theme 2", ui, active: false) };
        // One object holds both the score text the screen prints and the timer that timerover and
        // highscore read through scroein.
        GameObject score = Make("score", ui);
        score.AddComponent<TextMeshProUGUI>().text = "0";
        timer time = score.AddComponent<timer>();

        // The game-over page and its two texts start hidden. The screen still reads them, because
        // it searches inactive objects too.
        GameObject over = Make("game-over page", active: false), finalScore = Make("final score", over), best = Make("best score", over);
        finalScore.AddComponent<TextMeshProUGUI>().text = "0";
        best.AddComponent<TextMeshProUGUI>().text = "0";
        timerover final = finalScore.AddComponent<timerover>();
        final.scroein = time;
        highscore high = best.AddComponent<highscore>();
        high.scroein = time;

        foreach (float x in new[] { -1f, 1f })
        {
            GameObject ball = Make("ball", circles, x);
            // A ball (radius 0.25) and a planet (radius 0.4) touch when their centres are under
            // 0.65 apart. For example, a ball at (1, -1.5) and a planet at (0.6, -1.5) are 0.4
            // apart. Hidden planets never count.
            ball.AddComponent<CircleCollider2D>().radius = 0.25f;
            // Both balls get identical wiring, so a crash on either reaches the same pages,
            // scores, ad script and six rows.
            ballcollision crash = ball.AddComponent<ballcollision>();
            crash.sound = Clip("crash sound");
            (crash.maingame, crash.mainui, crash.gameover, crash.thescore, crash.thehighscore, crash.admanager) = (circles, ui, over, final, high, ads);
            (crash.planets, crash.planets2, crash.planets3, crash.planets4, crash.planets5, crash.planets6) = (rows[0], rows[1], rows[2], rows[3], rows[4], rows[5]);
        }

        scrolling[] stars = new scrolling[4];
        for (int i = 0; i < 4; i++)
        {
            // Star layers stand at y 0, 11, 22 and 33, each 11 high, stacking edge to edge into a
            // strip 44 high. The back layers below do the same at y 0, 10 and 20 with height 10.
            GameObject layer = Layer("stars " + (i + 1), 11 * i, 11);
            layer.AddComponent<repeating>();
            stars[i] = layer.AddComponent<scrolling>();
            stars[i].scrollspeed = 0.1f;
        }
        backscrolling[] backs = new backscrolling[3];
        for (int i = 0; i < 3; i++)
        {
            GameObject layer = Layer("back " + (i + 1), 10 * i, 10);
            layer.AddComponent<repeatback>();
            backs[i] = layer.AddComponent<backscrolling>();
            backs[i].backspeed = 0.2f;
        }

        restartscript restart = Make("restartscript").AddComponent<restartscript>();
        (restart.gameover, restart.maincircles, restart.mainui, restart.thetime, restart.speed, restart.planspeed, restart.admanager) = (over, circles, ui, time, stars, backs, ads);
        (restart.planets, restart.planets2, restart.planets3, restart.planets4, restart.planets5, restart.planets6) = (rows[0], rows[1], rows[2], rows[3], rows[4], rows[5]);

        GameObject pausePage = Make("pause page", active: false);
        // Only the first three of these get buttons, so "title" and "panel" cannot be typed.
        // "home" and "restart" share names with the game-over buttons made later. A typed name
        // picks the first active match in creation order, which is the pause page's one.
        Animator[] pauseAnims = new[] { "resume", "home", "restart", "title", "panel" }.Select(n => Anim(n, pausePage)).ToArray();
        pausebutton pause = Make("pausebutton").AddComponent<pausebutton>();
        (pause.pausepage, pause.pausebut, pause.respawn, pause.admanger, pause.gameover) = (pausePage, pauseButton, restart, ads, over);
        Click(pauseButton, pause.pause);
        Click(pauseAnims[0].gameObject, pause.resume);
        Click(pauseAnims[1].gameObject, pause.home);
        Click(pauseAnims[2].gameObject, pause.pauserestart);
        GameObject pauseAnimations = Make("pause animations");
        // pausescript and animascript share one object and receive the same page and the same
        // animator array.
        pausescript hidden = pauseAnimations.AddComponent<pausescript>();
        (hidden.pausepage, hidden.pauseanim) = (pausePage, pauseAnims);
        animascript outPage = pauseAnimations.AddComponent<animascript>();
        (outPage.pausepage, outPage.pauseanim) = (pausePage, pauseAnims);

        // ballscript gets circles both as maingame and as circles, plus the five prefabs.
        ballscript older = Make("ballscript", x: 20).AddComponent<ballscript>();
        (older.mainui, older.gameover, older.maingame, older.circles, older.planets) = (ui, over, circles, circles, prefabs);
        // The combined delegate runs older.restart and then restart.restart. If the first throws,
        // the engine's Try catches it and the second is skipped.
        Click(Make("restart", over), (Action)older.restart + restart.restart);
        Click(Make("home", over), Make("gameoverbutton").AddComponent<gameoverbutton>().home);

        Make("randomui").AddComponent<randomui>().gameui = themes;
        // These scripts share the prefab array (enemiesscript takes only the first prefab), and
        // their objects stand off screen at x = 20.
        Make("allscript", x: 20).AddComponent<allscript>().allplan = prefabs;
        Make("respawn", x: 20).AddComponent<respawn>().objects = prefabs;
        Make("enemiesscript", x: 20).AddComponent<enemiesscript>().planets = prefabs[0];
        Music();
        Player.pages = new[] { circles, ui, pausePage, over };
    }

    /// <summary>A planet row: a body that falls, with three hidden planets side by side.</summary>
    static GameObject Row(string name, float y)
    {
        // The Rigidbody2D lets the engine move the whole row by its velocity. The three hidden
        // planets at x -0.6, 0 and 0.6 ride along as children.
        GameObject row = Make(name, y: y);
        row.AddComponent<Rigidbody2D>();
        row.AddComponent<enemscrolling>().planets = new[] { -0.6f, 0, 0.6f }.Select(x =>
        {
            GameObject planet = Make("planet", row, x, active: false);
            planet.AddComponent<CircleCollider2D>().radius = 0.4f;
            return planet;
        }).ToArray();
        row.AddComponent<respawnscript>();
        return row;
    }

    static GameObject Layer(string name, float y, float height)
    {
        GameObject layer = Make(name, y: y);
        layer.AddComponent<Rigidbody2D>();
        // The box size is only stored, because the engine reports contacts between circles alone.
        layer.AddComponent<BoxCollider2D>().size = new Vector2(6, height);
        return layer;
    }

    static void Music()
    {
        GameObject music = Make("music");
        // The tag is set before the script is added. Any search for "Finish" from that script's
        // Awake or Start therefore already finds this active object.
        music.tag = "Finish";
        music.AddComponent<musicscript>();
    }

    /// <summary>
    /// Positions are local offsets under a parent and world coordinates without one. The
    /// constructor appends the object to the engine's scene list, so creation order is the order in
    /// which searches return objects.
    /// </summary>
    static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0, bool active = true)
    {
        GameObject o = new GameObject(name);
        o.transform.SetParent(parent?.transform);
        o.transform.localPosition = new Vector3(x, y, 0);
        o.SetActive(active);
        return o;
    }

    static Animator Anim(string name, GameObject parent) => Make(name, parent).AddComponent<Animator>();
    static AudioClip Clip(string name) => new AudioClip { name = name };
    static void Click(GameObject button, Action onClick) => button.AddComponent<Button>().onClick = onClick;
}
