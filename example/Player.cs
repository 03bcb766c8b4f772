// The start: it plays the Unity player's part. It registers the two scenes, loads the menu, runs frames
// at 60 a second of game time, feeds the typed commands and prints the screen as text.
using System;
using System.Globalization;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Player
{
    public static int scene;
    /// <summary>The pages of the loaded scene that the screen reports; the scene builder sets them.</summary>
    public static GameObject[] pages;

    public static void Main()
    {
        Start();
        for (string line; !Application.quit && (line = Console.ReadLine()) != null;) Command(line);
    }

    public static void Start()
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Engine.Reset();
        SceneManager.builder = index =>
        {
            scene = index;
            if (index == 0) Scenes.Menu(); else Scenes.Game();
        };
        Application.platform = RuntimePlatform.Android;
        SceneManager.LoadScene(0);
        Engine.Frame();
        Show();
    }

    /// <summary>tap, back, wait S, or the name of a showing button; then the screen.</summary>
    public static void Command(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        int frames = 1;
        Action click = null;
        if (words[0] == "tap") Input.touch = true;
        else if (words[0] == "back") Input.back = true;
        else if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], out float seconds)) frames = (int)Math.Round(seconds * 60);
        else
        {
            Button button = UnityEngine.Object.FindObjectsOfType<Button>().FirstOrDefault(b => b.gameObject.name == line.Trim());
            if (button == null)
            {
                Console.WriteLine($"no button \"{line.Trim()}\" is showing");
                return;
            }
            click = button.onClick;
        }
        for (int i = 0; i < frames; i++) Engine.Frame(click);
        Show();
        if (Application.quit) Console.WriteLine("the game quit");
    }

    static void Show()
    {
        Debug.Flush();
        Console.WriteLine($"== {(scene == 0 ? "menu" : "game")}: " + string.Join(", ", pages.Where(p => p.activeInHierarchy).Select(p => p.name)));
        if (scene == 0) return;
        mainrotate circles = UnityEngine.Object.FindObjectsOfType<mainrotate>(true)[0];
        Console.WriteLine($"   score {Text("score")}, final score {Text("final score")}, best score {Text("best score")}");
        Console.WriteLine($"   circles: angle {circles.transform.eulerAngles.z:0.0}, speed {circles.turnspeed:0.0}");
        Console.WriteLine("   rows: " + string.Join(" ", UnityEngine.Object.FindObjectsOfType<enemscrolling>(true).Select(r => r.transform.position.y.ToString("0.00"))));
    }

    static string Text(string name) => UnityEngine.Object.FindObjectsOfType<TextMeshProUGUI>(true).First(t => t.gameObject.name == name).text;
}
