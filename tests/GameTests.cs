using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test plays the scene that example/ creates, from its first frame, with saved settings of its own.
/// </summary>
public class GameTests
{
    public GameTests()
    {
        // Scene and saved settings are shared statics, so tests run one at a time and each clears
        // PlayerPrefs before loading.
        PlayerPrefs.DeleteAll();
        Scene.Load();
        Player.Frame();
    }

    private static FlowController Flow { get { return Scene.Flow; } }

    private static GameObject Shown(string name)
    {
        return ((GameObject[])UnityEngine.Object.FindObjectsOfType(typeof(GameObject))).Single(g => g.name == name);
    }

    private static T[] Animals<T>() where T : AnimalsBehaviour
    {
        return ((AnimalsBehaviour[])UnityEngine.Object.FindObjectsOfType(typeof(AnimalsBehaviour))).OfType<T>().ToArray();
    }

    private static void Tap(string button)
    {
        var rect = Shown(button).GetComponent<GUITexture>().pixelInset;
        // Taps the centre: Play at (390, 1000, 300, 150) gives (540, 1075).
        Input.Tap(rect.x + rect.width / 2, rect.y + rect.height / 2);
        Player.Frame();
    }

    /// <summary>
    /// Taps a part of the animal that no other animal covers, so that the tap catches it alone.
    /// </summary>
    private static void Tap(AnimalsBehaviour animal)
    {
        var others = Animals<AnimalsBehaviour>().Where(a => a != animal).Select(a => a.transform.position).ToArray();
        // Offsets up to 0.4 stay inside the unit box; over 0.6 from another's centre in x or y is
        // clear of its box. First throws if all nine points are covered.
        var offsets = new[] { 0, -0.4f, 0.4f };
        var point = offsets.SelectMany(dx => offsets.Select(dy => animal.transform.position + new Vector3(dx, dy)))
            .First(p => others.All(o => Math.Abs(o.x - p.x) > 0.6f || Math.Abs(o.y - p.y) > 0.6f));
        var screen = Camera.main.WorldToScreenPoint(point);
        Input.Tap(screen.x, screen.y);
        Player.Frame();
    }

    private static void Back()
    {
        Input.Back();
        Player.Frame();
    }

    private static void RunUntil(Func<bool> done)
    {
        // The cap turns a condition that never holds into a failed assert, not a hang.
        for (var frame = 0; frame < 10000 && !done(); frame++)
            Player.Frame();
        Assert.True(done());
    }

    private static string Hearts()
    {
        return Shown("Hearts").GetComponent<GUITexture>().texture.name;
    }

    [Fact]
    public void OpensAtTheMenuWithTheSavedHighScore()
    {
        PlayerPrefs.SetInt("HighScore", 7);
        var log = new StringWriter();
        Console.SetOut(log);
        Scene.Load();
        Player.Frame();

        Assert.Equal(Game.State.Initial, Game.GameState);
        Assert.True(Flow.MenuHandler.activeInHierarchy);
        Assert.False(Flow.RunningHandler.activeInHierarchy || Flow.GameOverHandler.activeInHierarchy);
        Assert.False(Flow.TutorialHandler.activeInHierarchy || Flow.QuitDialogHandler.activeInHierarchy);
        Assert.Equal("yes", PlayerPrefs.GetString("Sound"));
        Assert.True(Scene.Music.enabled);
        Assert.Equal("7", Shown("BestScore").GetComponent<GUIText>().text);
        // 1.8685122x1.875 is 1080/578 by 1920/1024, the screen over the background's size.
        Assert.Contains("label at (10, 10, 100, 100): 1080x1920 | 1.8685122x1.875", Player.View());
        Assert.Contains("drawn Background at (0, 0, 578, 1024)", Player.View());
        Assert.Contains("log: 1080", log.ToString());
        Assert.True(Input.gyro.enabled);
    }

    [Fact]
    public void PlayStartsARoundWhereEachAnimalFallsFromItsSpawner()
    {
        Tap("Play");
        Player.Frame();
        Assert.Equal(Game.State.Running, Game.GameState);
        Assert.Equal("ThreeHearts", Hearts());
        Assert.Equal("0", Flow.ScoreText.text);
        Assert.False(Scene.Music.enabled);

        // The pig's spawn rate of 7 is the largest, so 7.1 seconds shows all five kinds.
        Player.Run(7.1f);
        var animals = Animals<AnimalsBehaviour>();
        Assert.Equal(new[] { "Chick", "Chicken", "Cow", "Duck", "Pig" }, animals.Select(a => a.gameObject.name).Distinct().OrderBy(n => n));
        Assert.All(animals, a => Assert.InRange(a.transform.position.x, -2.5f, 2.5f));
        Assert.All(animals, a => Assert.InRange(a.transform.position.y, -6f, 6f));

        var cow = Animals<CowBehaviour>()[0];
        // DropRateHandler is subtracted from every animal's DropRate: the cow's -1 becomes -1.5
        // per second of fixed time.
        AnimalsBehaviour.DropRateHandler = 0.5f;
        var y = cow.transform.position.y;
        Player.Frame();
        Assert.Equal(y + (cow.DropRate - 0.5f) * Time.fixedDeltaTime, cow.transform.position.y, 4);
    }

    [Fact]
    public void TappedAnimalsScoreAndATappedPigBurstsIntoBacon()
    {
        Tap("Play");
        RunUntil(() => Animals<PigBehaviour>().Any());
        var pig = Animals<PigBehaviour>()[0];
        pig.transform.position = new Vector3(0, 2, 0);
        Tap(pig);
        Assert.False(pig.gameObject.activeSelf);
        Assert.Equal(1, MainGame.Points);
        Assert.Equal(1, PlayerPrefs.GetInt("HighScore"));

        Player.Run(1.5f);
        Assert.Equal("1", Flow.ScoreText.text);
        var bacon = Animals<BaconBehaviour>();
        Assert.Equal(3, bacon.Length);
        // The pig bursts into three: one left past -1, one right past 1, one straight below.
        Assert.True(bacon[0].transform.position.x < -1 && bacon[1].transform.position.x > 1);
        Assert.Equal(0, bacon[2].transform.position.x);
        Assert.All(bacon, b => Assert.True(b.transform.position.y < 0));

        Tap(bacon[0]);
        Assert.False(bacon[0].gameObject.activeSelf);
        Assert.Equal(2, MainGame.Points);
    }

    [Fact]
    public void EachMissCostsALifeAndTheLastEndsTheGame()
    {
        PlayerPrefs.SetInt("HighScore", 5);
        Tap("Play");
        RunUntil(() => Animals<ChickBehaviour>().Any());
        Tap(Animals<ChickBehaviour>()[0]);

        // Only the chick was caught, so the score stays 1 while misses take the lives.
        RunUntil(() => MainGame.Life == 2);
        Assert.Equal("TwoHearts", Hearts());
        RunUntil(() => MainGame.Life == 1);
        Assert.Equal("OneHeart", Hearts());
        RunUntil(() => Game.GameState == Game.State.GameOver);
        Player.Run(10);

        Assert.Equal(0, MainGame.Life);
        Assert.Empty(Animals<AnimalsBehaviour>());
        Assert.False(Flow.RunningHandler.activeInHierarchy);
        Assert.True(Flow.GameOverHandler.activeInHierarchy);
        Assert.Equal("1", Flow.ScoreTextGameOver.text);
        // The saved 5 stays the high score, being above the round's 1.
        Assert.Equal("5", Flow.HighScore.text);
    }

    [Fact]
    public void AfterTheGamePlayAgainStartsAFreshRoundAndHomeGoesToTheMenu()
    {
        Tap("Play");
        RunUntil(() => Game.GameState == Game.State.GameOver);
        // The handler grows during a round; PlayAgain sets it back to 0.
        Assert.True(AnimalsBehaviour.DropRateHandler > 0);

        Tap("PlayAgain");
        Assert.Equal(Game.State.Running, Game.GameState);
        Assert.False(Flow.GameOverHandler.activeInHierarchy);
        Assert.Equal(3, MainGame.Life);
        Assert.Equal(0, MainGame.Points);
        Assert.Equal(0, AnimalsBehaviour.DropRateHandler);
        Assert.Equal("ThreeHearts", Hearts());

        RunUntil(() => Game.GameState == Game.State.GameOver);
        Tap("Home");
        Player.Frame();
        Assert.Equal(Game.State.Initial, Game.GameState);
        Assert.True(Flow.MenuHandler.activeInHierarchy);
        Assert.False(Flow.GameOverHandler.activeInHierarchy);
        Assert.True(Scene.Music.enabled);
    }

    [Fact]
    public void TheTutorialOpensFromTheMenuAndClosesBackToIt()
    {
        Tap("TutorialButton");
        Assert.Equal(Game.State.Tutorial, Game.GameState);
        Assert.True(Flow.TutorialHandler.activeInHierarchy);
        Assert.False(Flow.MenuHandler.activeInHierarchy);

        Tap("Close");
        Assert.Equal(Game.State.Initial, Game.GameState);
        Assert.False(Flow.TutorialHandler.activeInHierarchy);
        Assert.True(Flow.MenuHandler.activeInHierarchy);
    }

    [Fact]
    public void BackInARoundPausesBehindTheQuitDialogUntilNoBackOrYes()
    {
        Tap("Play");
        Player.Run(4);
        Back();
        Assert.Equal(Game.State.Paused, Game.GameState);
        Assert.True(Flow.QuitDialogHandler.activeInHierarchy);
        // With timeScale 0 nothing falls, and the shown score keeps its old value until the round
        // resumes.
        Assert.Equal(0, Time.timeScale);
        var chick = Animals<ChickBehaviour>()[0];
        var y = chick.transform.position.y;
        MainGame.Points = 4;
        Player.Run(2);
        Assert.Equal(y, chick.transform.position.y);
        Assert.Equal("0", Flow.ScoreText.text);

        Tap("No");
        Player.Frame();
        Assert.Equal(Game.State.Running, Game.GameState);
        Assert.False(Flow.QuitDialogHandler.activeInHierarchy);
        Assert.Equal("4", Flow.ScoreText.text);
        Assert.True(chick.transform.position.y < y);

        // The first Back opens the dialog and the second closes it.
        Back();
        Back();
        Assert.Equal(Game.State.Running, Game.GameState);
        Assert.Equal(1, Time.timeScale);
        Back();
        Tap("Yes");
        Assert.True(Player.quit);
    }

    [Fact]
    public void BackClosesTheTutorialRestartsAfterGameOverAndQuitsAtTheMenu()
    {
        Tap("TutorialButton");
        Back();
        Assert.Equal(Game.State.Initial, Game.GameState);
        Assert.False(Flow.TutorialHandler.activeInHierarchy);

        Tap("Play");
        RunUntil(() => Game.GameState == Game.State.GameOver);
        // After game over, Back starts a new round rather than quitting.
        Back();
        Assert.Equal(Game.State.Running, Game.GameState);
        Assert.Equal(3, MainGame.Life);
        Assert.False(Player.quit);

        RunUntil(() => Game.GameState == Game.State.GameOver);
        Tap("Home");
        Back();
        Assert.True(Player.quit);
    }

    [Fact]
    public void TheSoundButtonTurnsAllAudioOffAndOn()
    {
        Tap("Sound");
        Assert.Equal("no", PlayerPrefs.GetString("Sound"));
        Assert.True(AudioListener.pause);

        Tap("Sound");
        Assert.Equal("yes", PlayerPrefs.GetString("Sound"));
        Assert.False(AudioListener.pause);
    }

    [Fact]
    public void TiltMovesAnimalsNoFurtherThanTheEdgesAndTheChickenTurnsAtItsOwn()
    {
        Tap("Play");
        RunUntil(() => Animals<ChickenBehaviour>().Any());
        var chicken = Animals<ChickenBehaviour>()[0];
        Func<float, float[]> walk = x =>
        {
            chicken.transform.position = new Vector3(x, 5, 0);
            return Enumerable.Range(0, 40).Select(frame => { Player.Frame(); return chicken.transform.position.x; }).ToArray();
        };
        var right = walk(1.9f);
        // Walking from 1.9, the chicken reaches 2 and turns back below 1.5 within 40 frames.
        Assert.Equal(2, right.Max());
        Assert.True(right.Last() < 1.5f);
        var left = walk(-1.9f);
        Assert.Equal(-2, left.Min());
        Assert.True(left.Last() > -1.5f);

        // Full right tilt for two seconds pushes the chicks to the 2.5 edge and no further.
        Input.acceleration = new Vector3(1, 0);
        Player.Run(2);
        Assert.All(Animals<AnimalsBehaviour>(), a => Assert.InRange(a.transform.position.x, -2.5f, 2.5f));
        Assert.All(Animals<ChickBehaviour>(), a => Assert.Equal(2.5f, a.transform.position.x));
    }

    [Fact]
    public void ASpawnerReleasesFromItsPoolAndReusesACaughtAnimal()
    {
        Tap("Play");
        // Enough lives that misses cannot end the round while waiting.
        MainGame.Life = 100;
        RunUntil(() => Animals<ChickBehaviour>().Length == 2);
        var chicks = Animals<ChickBehaviour>();
        // Back to the top, away from the other chick, so both stay in play for 3.1 seconds; at two
        // out, no third appears.
        chicks[0].transform.position = new Vector3(chicks[1].transform.position.x > 0 ? -2 : 2, 6, 0);
        Player.Run(3.1f);
        Assert.Equal(chicks, Animals<ChickBehaviour>());

        Tap(chicks[0]);
        Assert.Single(Animals<ChickBehaviour>());
        // The caught chick returns to the pool and is released again from the spawner's y of 6.
        RunUntil(() => chicks[0].gameObject.activeSelf);
        Assert.Equal(6, chicks[0].transform.position.y, 1);
    }
}
