// The host's part, as the game's scene would hold it: the objects with the src/ components and their
// inspector values. Textures are blank placeholders with a name.
using UnityEngine;

public static class Scene
{
    public static FlowController Flow;
    public static AudioSource Music;

    public static void Load()
    {
        Player.Reset();
        // Camera.main finds the camera by this tag; at z = -10 it looks along +z onto the animals
        // at z = 0.
        var camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.transform.position = new Vector3(0, 0, -10);
        camera.AddComponent<Camera>();
        camera.AddComponent<GUILayer>();
        camera.AddComponent<CameraBehaviour>();
        camera.AddComponent<AutoTransform>().Texture = Art("Background");
        camera.AddComponent<Initial>().buttonTexture = Art("Button");
        camera.AddComponent<Scenario>().FontStyle = new GUIStyle();

        var menu = new GameObject("Menu");
        Music = menu.AddComponent<AudioSource>();
        var menuPanel = Panel("MenuPanel", menu);
        menu.AddComponent<Menu>().Content = menuPanel;
        Button<PlayBehaviour>(menuPanel, "Play", 390, 1000);
        Button<ButtonTutorialBehaviour>(menuPanel, "TutorialButton", 390, 800);
        Button<SoundButtonBehaviour>(menuPanel, "Sound", 390, 600).tag = "Sound";
        var bestScore = Panel("BestScore", menuPanel);
        bestScore.AddComponent<GUIText>();
        bestScore.AddComponent<HighScore>();

        // Running and GameOver start hidden and at the root, so the first frame shows only the
        // menu.
        var running = Panel("Running", null);
        running.SetActive(false);
        var score = Panel("Score", running).AddComponent<TextMesh>();
        var hearts = Panel("Hearts", running);
        hearts.tag = "Hearts";
        hearts.AddComponent<GUITexture>().pixelInset = new Rect(30, 1800, 300, 90);
        // The last number is RateSpawn; the pig's 7 is the largest, and a test waits 7.1 seconds
        // to see all five kinds.
        Spawner(running, Animal<ChickBehaviour>("Chick", -1.5f), 3);
        var chicken = Animal<ChickenBehaviour>("Chicken", -1);
        // Only the chicken gets a TranslateRate; the tilt test expects it to walk and turn back at
        // x = ±2.
        chicken.TranslateRate = 1;
        Spawner(running, chicken, 5);
        Spawner(running, Animal<CowBehaviour>("Cow", -1), 6);
        Spawner(running, Animal<DuckBehaviour>("Duck", -1.25f), 4);
        var pig = Animal<PigBehaviour>("Pig", -1);
        // Bacon has no spawner; it comes into play only through the pig, and it alone carries a
        // Rigidbody.
        var bacon = Animal<BaconBehaviour>("Bacon", -2);
        bacon.gameObject.AddComponent<Rigidbody>();
        pig.Bacon = bacon.gameObject;
        Spawner(running, pig, 7);

        var gameOver = Panel("GameOver", null);
        gameOver.SetActive(false);
        var finalScore = Panel("FinalScore", gameOver).AddComponent<TextMesh>();
        var highScore = Panel("HighScore", gameOver).AddComponent<TextMesh>();
        Button<PlayAgainBehaviour>(gameOver, "PlayAgain", 390, 900);
        Button<ButtonHomeBehaviour>(gameOver, "Home", 390, 700);

        var tutorial = new GameObject("Tutorial");
        var tutorialPanel = Panel("TutorialPanel", tutorial);
        tutorial.AddComponent<Tutorial>().Content = tutorialPanel;
        Button<CloseTutorialBehaviour>(tutorialPanel, "Close", 390, 200);

        var quit = new GameObject("Quit");
        var quitPanel = Panel("QuitDialog", quit);
        quit.AddComponent<Quit>().Content = quitPanel;
        Button<YesDialogBehaviour>(quitPanel, "Yes", 240, 900);
        Button<NoDialogBehaviour>(quitPanel, "No", 590, 900);

        Flow = new GameObject("FlowController").AddComponent<FlowController>();
        Flow.MenuHandler = menuPanel;
        Flow.QuitDialogHandler = quitPanel;
        Flow.GameOverHandler = gameOver;
        Flow.RunningHandler = running;
        Flow.TutorialHandler = tutorialPanel;
        Flow.ScoreText = score;
        Flow.OneHeartTexture = Art("OneHeart");
        Flow.TwoHeartTexture = Art("TwoHearts");
        Flow.ThreeHeartTexture = Art("ThreeHearts");
        Flow.ScoreTextGameOver = finalScore;
        Flow.HighScore = highScore;
    }

    private static Texture2D Art(string name)
    {
        return new Texture2D { name = name };
    }

    private static GameObject Panel(string name, GameObject parent)
    {
        var panel = new GameObject(name);
        panel.transform.parent = parent?.transform;
        return panel;
    }

    /// <summary>
    /// A 300 by 150 pixel button with its lower left corner at x, y.
    /// </summary>
    private static GameObject Button<T>(GameObject panel, string name, float x, float y) where T : ButtonsBehaviour, new()
    {
        var button = Panel(name, panel);
        var texture = button.AddComponent<GUITexture>();
        // Tests tap the centre: Play at (390, 1000) is tapped at (540, 1075).
        texture.pixelInset = new Rect(x, y, 300, 150);
        var behaviour = button.AddComponent<T>();
        behaviour.NonTouchedTexture = Art(name);
        behaviour.TouchedTexture = Art(name + "Touched");
        texture.texture = behaviour.NonTouchedTexture;
        return button;
    }

    /// <summary>
    /// A prefab, kept inactive out of the running scene, with a one-unit box collider.
    /// </summary>
    private static T Animal<T>(string name, float dropRate) where T : AnimalsBehaviour, new()
    {
        var prefab = new GameObject(name);
        // Kept inactive, so the prefab is neither counted among the animals in play nor hit by a
        // tap.
        prefab.SetActive(false);
        prefab.AddComponent<BoxCollider>();
        var animal = prefab.AddComponent<T>();
        animal.DropRate = dropRate;
        animal.AcelerometerInfluence = 3;
        animal.SpeedUpRate = 5;
        return animal;
    }

    private static void Spawner(GameObject running, AnimalsBehaviour animal, double rateSpawn)
    {
        var spawner = Panel(animal.gameObject.name + "Spawner", running);
        // Animals start at y = 6, between x -2.5 and 2.5; the tests expect them to stay in that
        // width.
        spawner.transform.position = new Vector3(0, 6, 0);
        var spawn = spawner.AddComponent<SpawnController>();
        spawn.AnimalPrefab = animal.gameObject;
        // At most two of a kind are out at once; a test waits for two chicks and sees no third.
        spawn.MaxSpawnAnimals = 2;
        spawn.MinWidth = -2.5f;
        spawn.MaxWidth = 2.5f;
        spawn.RateSpawn = rateSpawn;
    }
}
