// The start: it does the engine player's part and no more. It builds the three scenes in code,
// with blank placeholder art and sound named after their fields, loads mainscene, then runs frames
// for the commands read from standard input and prints what each one left on the screen.
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Player
{
    public const float step = 0.02f;

    public static void Main()
    {
        Scenes.Register();
        SceneManager.LoadScene("mainscene");
        SceneManager.Frame();
        string line;
        while (!Application.quitting && (line = System.Console.ReadLine()) != null)
        {
            System.Console.Write(Command(line));
        }
    }

    /// <summary>Runs one command's frames and returns the printout.</summary>
    public static string Command(string line)
    {
        int sounds = AudioSource.played.Count;
        string[] words = line.Split(' ', System.StringSplitOptions.RemoveEmptyEntries);
        switch (words.FirstOrDefault())
        {
            case "click" when words.Length == 3:
                Input.press = new Vector2(float.Parse(words[1]), float.Parse(words[2]));
                SceneManager.Frame();
                Input.press = null;
                break;
            case "escape":
                Input.held.Add(KeyCode.Escape);
                SceneManager.Frame();
                Input.held.Clear();
                break;
            case "wait" when words.Length >= 2:
                Input.touchCount = words.Length > 2 ? int.Parse(words[2]) : 0;
                for (int frames = (int)System.Math.Round(float.Parse(words[1]) / step); frames > 0 && !Application.quitting; frames--)
                {
                    SceneManager.Frame();
                }
                Input.touchCount = 0;
                break;
            default:
                return "commands: click X Y | escape | wait SECONDS [TOUCHES]\n";
        }
        StringBuilder printout = new StringBuilder("scene: " + SceneManager.loaded + "\n");
        foreach (Drawn d in GUI.drawn)
        {
            printout.Append($"  {d.kind} ({d.rect.x}, {d.rect.y}, {d.rect.width}, {d.rect.height}) \"{d.text}\" {d.texture?.name}\n");
        }
        printout.Append("sounds:" + string.Concat(AudioSource.played.Skip(sounds).Select(s => " " + s.clip.name + (s.loop ? " (loop)" : ""))) + "\n");
        printout.Append("prefs:" + string.Concat(PlayerPrefs.keys.Select(k => $" {k}={PlayerPrefs.GetInt(k)}")) + "\n");
        return printout.Append(Application.quitting ? "quit\n" : "").ToString();
    }
}

/// <summary>The three scenes, built in code where the engine would load them from scene files.</summary>
public static class Scenes
{
    static Texture2D Art(string name) => new Texture2D(1, 1) { name = name };

    static Texture2D[] Arts(string name, int count) => Enumerable.Range(1, count).Select(i => Art(name + i)).ToArray();

    static AudioClip Sound(string name) => new AudioClip { name = name };

    static AudioClip[] Sounds(string name, int count) => Enumerable.Range(1, count).Select(i => Sound(name + i)).ToArray();

    /// <summary>Sets the screen and the time step, and registers each scene's builder.</summary>
    public static void Register()
    {
        Screen.width = 480;
        Screen.height = 800;
        Time.deltaTime = Player.step;
        SceneManager.builders["mainscene"] = MainScene;
        SceneManager.builders["scores"] = ScoresScene;
        SceneManager.builders["gamescene"] = GameScene;
    }

    // Each scene object is filled in as a prefab and then cloned into the scene, so that its
    // fields are set before Awake runs, as when the engine loads a scene.
    static void MainScene()
    {
        GameObject scene = GameObject.Prefab("mainscene");
        mainmenu menu = scene.AddComponent<mainmenu>();
        menu.play = Art("play");
        menu.scores = Art("scores");
        menu.exit = Art("exit");
        menu.emptyProgressBar = Art("emptyProgressBar");
        menu.fullProgressBar = Art("fullProgressBar");
        scene.AddComponent<playerprefs>();
        select_music music = scene.AddComponent<select_music>();
        music.rodrigo = Sounds("rodrigo", 2);
        music.auds = scene.AddComponent<AudioSource>();
        Object.Instantiate(scene);
    }

    static void ScoresScene()
    {
        GameObject scene = GameObject.Prefab("scores");
        scores_page page = scene.AddComponent<scores_page>();
        page.yellow = Art("yellow");
        page.style = new GUIStyle();
        page.geri = Art("geri");
        Object.Instantiate(scene);
    }

    static void GameScene()
    {
        GameObject horn = GameObject.Prefab("false_horn");
        false_horn hornScript = horn.AddComponent<false_horn>();
        hornScript.audiosource = horn.AddComponent<AudioSource>();
        hornScript.tesvikler = Sounds("tesvik", 5);

        GameObject tile = GameObject.Prefab("button");
        tile.tag = "button";
        button tileScript = tile.AddComponent<button>();
        tileScript.dogru = Sound("dogru");
        tileScript.yanlis = Sound("yanlis");
        tileScript.false_horn = horn;
        tileScript.small = 4;
        tile.AddComponent<AudioSource>();

        GameObject scene = GameObject.Prefab("gamescene");
        select_level levels = scene.AddComponent<select_level>();
        levels.yellow = Art("yellow");
        levels.yellow2 = Art("yellow2");
        levels.seviye = Art("seviye");
        levels.font = new Font { name = "font" };
        levels.st = scene.AddComponent<starting_time>();
        scene.AddComponent<shape_creator>();
        button_creator creator = scene.AddComponent<button_creator>();
        creator.button_textures = Arts("button", 4);
        creator.letter_textures = Arts("letter", 20);
        creator.button_to_create = tile;
        creator.clip1 = Sound("clip1");
        creator.clip2 = Sound("clip2");
        creator.clip3 = Sound("clip3");
        creator.dogru = tileScript.dogru;
        creator.yanlis = tileScript.yanlis;
        Object.Instantiate(scene);
    }
}
