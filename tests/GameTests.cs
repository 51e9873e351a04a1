/*
 * Plays the game's scenes through Player.Command and checks what each command leaves behind:
 * GUI.drawn for the last frame's drawing, AudioSource.played for sounds, PlayerPrefs for scores,
 * and the live tiles found by tag. All of that is static and shared between tests, so each test
 * starts with Begin, which loads a scene and then clears the prefs, the sounds and the quit flag.
 * Helpers turn tiles into clicks and step rounds one frame at a time.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// Each test plays through play's scenes and commands, over the engine stand-in's frames.
public class GameTests
{
    /// <summary>Loads the scene as play builds it, then clears the stored prefs and seeds Random.</summary>
    static void Begin(string scene)
    {
        Scenes.Register();
        SceneManager.LoadScene(scene);
        // This frame still runs Start, Update and OnGUI on the previous test's objects, then kills
        // them, sending OnDestroy, and only then builds the asked scene, so a round left running
        // can write its score here.
        SceneManager.Frame();
        // Cleared after the build frame, so whatever the killed scene or the new scene's Awake
        // stored is gone; the prefs live in a file and would otherwise carry over between tests
        // and runs.
        PlayerPrefs.DeleteAll();
        // Seeded after the build, so the same sequence of Random values feeds every frame the test
        // runs from here.
        Random.InitState(7);
        AudioSource.played.Clear();
        // A quit test leaves this set, and while it is true Command's wait loop runs no frames.
        Application.quitting = false;
    }

    static void Run(params string[] commands)
    {
        // The printout each command returns is dropped; results are read from the static state.
        foreach (string command in commands) Player.Command(command);
    }

    /// <summary>
    /// Only objects in the scene are searched, so button_creator's prefab tile, also tagged button,
    /// is never counted, and destroyed tiles have already left the list.
    /// </summary>
    static IEnumerable<button> Tiles() => GameObject.FindGameObjectsWithTag("button").Select(o => o.GetComponent<button>());

    /// <summary>
    /// Single throws unless exactly one live tile is a target.
    /// </summary>
    static button Target() => Tiles().Single(t => t.is_target);

    /// <summary>
    /// Clicks the tile's centre, taking position_y as its bottom edge: a tile with position_x 120,
    /// length 120 and position_y 300 is clicked at 180 240.
    /// </summary>
    static void Tap(button tile) => Run($"click {tile.position_x + tile.length / 2} {tile.position_y - tile.length / 2}");

    static string[] Sounds() => AudioSource.played.Select(s => s.clip.name).ToArray();

    /// <summary>
    /// A slot never stored reads as 0.
    /// </summary>
    static int[] Scores() => new[] { "S1", "S2", "S3", "S4" }.Select(PlayerPrefs.GetInt).ToArray();

    static void StoreScores(params int[] scores)
    {
        PlayerPrefs.SetInt("PrefsCreated", 1);
        for (int i = 0; i < 4; i++) PlayerPrefs.SetInt("S" + (i + 1), scores[i]);
    }

    /// <summary>Picks a level, then steps a frame at a time: each tile with the frame it was first seen after (the pick is frame 0).</summary>
    static List<(int frame, button tile)> Round(string pick, float seconds)
    {
        List<(int, button)> spawns = new List<(int, button)>();
        HashSet<button> seen = new HashSet<button>();
        // Frame n comes after n * 0.02 s, so 40 seconds gives 2001 commands, frames 0 to 2000;
        // each wait 0.02 rounds to one step.
        for (int frame = 0; frame * Player.step <= seconds; frame++)
        {
            Run(frame == 0 ? pick : "wait 0.02");
            // HashSet.Add is true only the first time, so each tile is recorded once, with the
            // first frame it was seen after.
            spawns.AddRange(Tiles().Where(seen.Add).Select(t => (frame, t)));
        }
        return spawns;
    }

    [Fact]
    public void MainMenu_PlayShowsTheProgressBarThenLoads_ScoresLoads_ExitAndEscapeQuit()
    {
        Begin("mainscene");
        Run("wait 0.02");
        // The three menu rects split 800 by integer division: 800 / 3 is 266 and 800 * 2 / 3 is
        // 533.
        Assert.Equal(new[] { ("play", new Rect(0, 0, 480, 266)), ("scores", new Rect(0, 266, 480, 266)), ("exit", new Rect(0, 533, 480, 266)) },
            GUI.drawn.Select(d => (d.texture.name, d.rect)));
        // The press is used up by the first drawn button whose rect contains it.
        Run("click 240 100");
        Assert.Equal("emptyProgressBar", GUI.drawn.Last().texture.name);
        Run("wait 0.02");
        Assert.Equal("gamescene", SceneManager.loaded);

        Begin("mainscene");
        // 400 falls in the second rect, from 266 up to 533.
        Run("click 240 400");
        Assert.Equal("scores", SceneManager.loaded);
        foreach (string quit in new[] { "click 240 700", "escape" })
        {
            Begin("mainscene");
            // Escape counts as a key down on its own frame, because Input.before is only updated
            // after OnGUI.
            Run(quit);
            Assert.True(Application.quitting);
        }
    }

    [Fact]
    public void ScoresPage_ShowsTheFourScoresDownTheLeft_BackOrEscapeReturns()
    {
        foreach (string back in new[] { "click 400 700", "escape" })
        {
            Begin("scores");
            StoreScores(9, 7, 5, 3);
            Run("wait 0.02");
            Drawn[] boxes = GUI.drawn.Where(d => d.kind == "Box").OrderBy(d => d.rect.y).ToArray();
            Assert.Equal(new[] { "9", "7", "5", "3" }, boxes.Select(d => d.text));
            Assert.All(boxes, d => Assert.Equal((0f, 240f), (d.rect.x, d.rect.width)));
            Run(back);
            Assert.Equal("mainscene", SceneManager.loaded);
        }
    }

    [Fact]
    public void FirstRun_SetsTheScoresOnce()
    {
        Begin("mainscene");
        Run("wait 0.02");
        Assert.Equal(new[] { "PrefsCreated", "S1", "S2", "S3", "S4" }, PlayerPrefs.keys);
        Assert.Equal(1, PlayerPrefs.GetInt("PrefsCreated"));
        PlayerPrefs.SetInt("S1", 5);
        Run("wait 0.1");
        Assert.Equal(new[] { 5, 0, 0, 0 }, Scores());
    }

    [Fact]
    public void MenuMusic_PlaysTheFirstClipLooping()
    {
        Begin("mainscene");
        Run("wait 0.1");
        AudioSource music = Assert.Single(AudioSource.played);
        Assert.Equal(("rodrigo1", true), (music.clip.name, music.loop));
    }

    [Fact]
    public void LevelSelect_DrawsTheCheckeredGrid_APickStartsThatLevel_EscapeReturns()
    {
        Begin("gamescene");
        Run("wait 0.02");
        Assert.Equal(new Rect(0, 0, 480, 133), GUI.drawn.Single(d => d.kind == "Box" && d.texture.name == "seviye").rect);
        for (int level = 1; level <= 20; level++)
        {
            int row = (level - 1) / 4, column = (level - 1) % 4;
            Drawn button = GUI.drawn.Single(d => d.kind == "Button" && d.text == level.ToString());
            // Rows start below the header at 800 * (row + 1) / 6, so row 1 starts at 266 and row 2
            // at 400.
            Assert.Equal(new Rect(column * 120, 800 * (row + 1) / 6, 120, 133), button.rect);
            Assert.Equal((row + column) % 2 == 0 ? "yellow" : "yellow2", button.texture.name);
        }
        // 300 300 is column 300 / 120 = 2 in row 1 (266 to 399), so it picks level 1 * 4 + 2 + 1 =
        // 7; the extra frame lets starting_time start the round.
        Run("click 300 300", "wait 0.02");
        Assert.DoesNotContain(GUI.drawn, d => d.kind == "Button");
        Assert.Equal(7, Target().sc.level);
        Assert.True(Target().sc.GetComponent<button_creator>().start_time);
        Run("escape");
        Assert.Equal("mainscene", SceneManager.loaded);
    }

    [Fact]
    public void Round_StartsAtZero_LeavingEntersTheScore_AndTheScoresPageShowsIt()
    {
        Begin("gamescene");
        StoreScores(9, 7, 5, 3);
        PlayerPrefs.SetInt("ScoreNow", 99);
        // 60 200 picks level 1.
        Run("click 60 200", "wait 0.02");
        Assert.Equal(0, PlayerPrefs.GetInt("ScoreNow"));
        PlayerPrefs.SetInt("ScoreNow", 6);
        Run("escape");
        // 6 beats 5 at S3, and the 5 it displaces then beats 3 at S4, so 3 drops out.
        Assert.Equal(new[] { 9, 7, 6, 5 }, Scores());
        Run("click 240 400", "wait 0.02");
        Assert.Contains(GUI.drawn, d => d.kind == "Box" && d.text == "6");
    }

    [Fact]
    public void Round_NotStartedEntersNothing_AndATieGoesBelow()
    {
        Begin("gamescene");
        StoreScores(9, 7, 5, 3);
        PlayerPrefs.SetInt("ScoreNow", 8);
        // Without a pick basladi stays false, so OnDestroy enters nothing, though 8 would rank
        // second.
        Run("escape");
        Assert.Equal(new[] { 9, 7, 5, 3 }, Scores());

        Begin("gamescene");
        StoreScores(9, 7, 5, 3);
        Run("click 60 200", "wait 0.02");
        PlayerPrefs.SetInt("ScoreNow", 7);
        Run("escape");
        // 7 does not beat the stored 7, so it lands at S3, below it.
        Assert.Equal(new[] { 9, 7, 7, 5 }, Scores());
    }

    [Fact]
    public void Spawner_SendsPlainTilesIntoTheColumnsAfter1To5s_HalvingOneBesideAnUndrawnTile_EscapeReturns()
    {
        Begin("gamescene");
        List<(int frame, button tile)> spawns = Round("click 60 200", 40);
        (int frame, button tile)[] plain = spawns.Where(s => !s.tile.is_target).ToArray();
        Assert.True(plain.Length > 7);
        // The round starts on frame 1; each next tile is prepared on the frame after a spawn, when
        // only the tiles made on that frame or the one before have not been drawn.
        int prepared = 1;
        foreach ((int frame, button tile) in plain)
        {
            Assert.InRange((frame - prepared) * Player.step, 0.95f, 5f);
            Assert.Contains(tile.position_x, new[] { 0, 120, 240, 360 });
            // The tile itself was first seen at a later frame, so only tiles from the previous
            // spawn's frame and the preparing frame in its column are counted.
            int undrawn = spawns.Count(s => (s.frame == prepared - 1 || s.frame == prepared) && s.tile.position_x == tile.position_x);
            // Each undrawn neighbour halves the length: 0 gives 120, 1 gives 60, 2 gives 30.
            Assert.Equal(120 >> undrawn, tile.length);
            prepared = frame + 1;
        }
        Assert.Contains(plain, s => s.tile.length == 60);
        Run("escape");
        Assert.Equal("mainscene", SceneManager.loaded);
    }

    [Fact]
    public void Spawner_SecondColumnPlaysClip2_AndEveryTileTextureShows()
    {
        Begin("gamescene");
        button[] plain = Round("click 60 200", 60).Select(s => s.tile).Where(t => !t.is_target).ToArray();
        AudioSource[] second = plain.Where(t => t.position_x == 120).Select(t => t.GetComponent<AudioSource>()).ToArray();
        Assert.NotEmpty(second);
        Assert.All(second, s => Assert.Contains(s, AudioSource.played));
        Assert.All(second, s => Assert.Equal("clip2", s.clip.name));
        Assert.Equal(new[] { "button1", "button2", "button3", "button4" }, plain.Select(t => t.blackness.name).Distinct().OrderBy(n => n));
    }

    [Fact]
    public void Tile_FallsNineTimesAsFastUnderTwoFingers_TapsAndMissesCountAndSound()
    {
        Begin("gamescene");
        // 300 200 picks level 3, in column 2 of row 0.
        Run("click 300 200");
        button target = Target();
        Run("wait 1");
        // 50 frames took it to 100, so it falls 2 a frame, 100 a second.
        Assert.Equal(100, target.position_y, 3);
        Run("wait 0.1 2");
        // Five frames under two touches add 90, which is 18 a frame, nine times the usual 2.
        Assert.Equal(190, target.position_y, 3);
        Run("wait 4");
        button plain = Tiles().First(t => !t.is_target);
        Tap(target);
        Assert.Equal(1, PlayerPrefs.GetInt("ScoreNow"));
        Assert.Equal(200, plain.speed);
        Run("wait 0.02");
        Assert.Equal("dogru", Sounds().Last());
        // A wrong tap sounds the horn even when ScoreNow is a multiple of 5.
        PlayerPrefs.SetInt("ScoreNow", 5);
        Tap(plain);
        Run("wait 0.02");
        Assert.Equal((1, "yanlis"), (PlayerPrefs.GetInt("Wrong"), Sounds().Last()));
        AudioSource.played.Clear();
        Run("wait 10");
        Assert.Equal(2, PlayerPrefs.GetInt("Wrong"));
        Assert.Contains("yanlis", Sounds());
    }

    [Fact]
    public void Targets_WearTheLevelsLetter_AndTheNextComesAtOnceAfterAHitOrAMiss()
    {
        Begin("gamescene");
        // 60 400 lies in row 2, which starts at 400, so it picks level 9, whose letter is
        // letter_textures[8], named letter9.
        Run("click 60 400");
        button first = Target();
        Assert.Equal(("letter9", 120), (first.blackness.name, first.length));
        // gelecek sets is_target back on the prefab after cloning it.
        Assert.False(first.sc.GetComponent<button_creator>().button_to_create.GetComponent<button>().is_target);
        Tap(first);
        Run("wait 0.02");
        button second = Target();
        Assert.NotSame(first, second);
        Assert.Equal("letter9", second.blackness.name);
        Run("wait 10");
        // A destroyed object converts to false, so the test can keep its reference after the tile
        // is gone.
        Assert.False(second);
        Assert.NotSame(second, Target());
    }

    [Fact]
    public void Feedback_CheersAtFiveAndLaterMultiples_ThenGoes()
    {
        Begin("gamescene");
        Run("click 60 200", "wait 0.02");
        // The hit takes ScoreNow from 4 to 5, the first multiple.
        PlayerPrefs.SetInt("ScoreNow", 4);
        Tap(Target());
        Run("wait 0.02");
        AudioSource horn = AudioSource.played.Last();
        Assert.Equal("tesvik1", horn.clip.name);
        Run("wait 1.4");
        Assert.True(horn.gameObject);
        Run("wait 0.2");
        // The horn object is still there 71 frames after the hit's frame and gone 10 frames later.
        Assert.False(horn.gameObject);
        PlayerPrefs.SetInt("ScoreNow", 9);
        Tap(Target());
        Run("wait 0.02");
        // A hit reaching 10 draws one of the later clips at random.
        Assert.Contains(Sounds().Last(), new[] { "tesvik2", "tesvik3", "tesvik4", "tesvik5" });
        Tap(Target());
        Run("wait 0.02");
        // 11 is no multiple of 5, so the plain hit sound plays.
        Assert.Equal("dogru", Sounds().Last());
    }

    [Fact]
    public void DrawLine_CarriesItsTextureFromAToB_InTheColour_AndRestoresTheGUI()
    {
        // No frame runs in this test, so drawn is cleared by hand to hold only these two lines.
        GUI.drawn.Clear();
        Matrix4x4 matrix = GUI.matrix;
        Color color = GUI.color, red = new Color(1, 0, 0, 1);
        Vector2 a = new Vector2(10, 20);
        // The second end lies above the first, so the angle turns the other way.
        Vector2[] ends = { new Vector2(40, 60), new Vector2(40, -20) };
        foreach (Vector2 b in ends) Drawing.DrawLine(a, b, red, 1);
        Assert.Equal(matrix, GUI.matrix);
        Assert.Equal(color, GUI.color);
        foreach ((Drawn line, Vector2 b) in GUI.drawn.Zip(ends))
        {
            Assert.Equal(("DrawTexture", new Rect(10, 20, 1, 1), red), (line.kind, line.rect, line.color));
            Matrix4x4 m = line.matrix;
            // The matrix must send a to itself and the rect's right end, at a.x + 1, to b: for b =
            // (40, 60) that is a stretch to length 50, turned through about 53 degrees, since the
            // offset is (30, 40).
            foreach ((float x, Vector2 to) in new[] { (a.x, a), (a.x + 1, b) })
            {
                Assert.Equal(to.x, m[0, 0] * x + m[0, 1] * a.y + m[0, 3], 3);
                Assert.Equal(to.y, m[1, 0] * x + m[1, 1] * a.y + m[1, 3], 3);
            }
        }
    }
}
