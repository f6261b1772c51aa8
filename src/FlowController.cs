/*
 * Central screen and state switcher. Start copies the panels, heart textures and text meshes set
 * in the inspector into static fields, so that buttons, MainGame and the Escape key can reach them
 * through static methods. Each flow method sets Game.GameState and toggles the matching panels.
 * Update routes Escape by the current state and refreshes the score while Running. The static
 * fields stay null until Start has run, so the static methods depend on it running first.
 */
using System.Linq;
using UnityEngine;

public class FlowController : MonoBehaviour 
{
	public GameObject MenuHandler;
	public GameObject QuitDialogHandler;
	public GameObject GameOverHandler;
	public GameObject RunningHandler;
    public GameObject TutorialHandler;
	public TextMesh ScoreText;
	public Texture2D OneHeartTexture;
	public Texture2D TwoHeartTexture;
	public Texture2D ThreeHeartTexture;
	public TextMesh ScoreTextGameOver;
	public TextMesh HighScore;
	private static GameObject Menu;
	private static GameObject QuitDialog;
	private static GameObject GameOverDialog;
	private static GameObject Running;
    private static GameObject Tutorial;
	private static Texture2D _oneHeartTexture;
	private static Texture2D _twoHeartTexture;
	private static Texture2D _threeHeartTexture;
	private static TextMesh _score;
	private static TextMesh _highScore;
	
	#region Flow

    public static void NewGame()
    {
        Game.GameState = Game.State.Running;
        if (GameOverDialog.activeSelf)
            GameOverDialog.SetActive(false);
        if (Menu.activeSelf)
            Menu.SetActive(false);
        Running.SetActive(true);
        // Setting Life runs the MainGame setter, which also updates the heart icon.
        MainGame.Life = 3;
        MainGame.Points = 0;
        // Resets the speed-up shared by all animals, so a new round starts at base speed.
        AnimalsBehaviour.DropRateHandler = 0;
    }

	public static void QuitDialogShow()
	{
        Game.GameState = Game.State.Paused;
		// Pause toggles Time.timeScale, so show and hide calls must alternate to leave time
		// running after the dialog closes.
		Pause();
		QuitDialog.SetActive(true);
	}

	public static void QuitDialogHide()
	{
        Game.GameState = Game.State.Running;
		Pause();
		QuitDialog.SetActive(false);
	}

	public static void GameOver()
	{
        Game.GameState = Game.State.GameOver;
		// Hides every object with an AnimalsBehaviour, so none keeps falling behind the game-over
		// panel.
		OnGameOver();
		Running.SetActive(false);
		GameOverDialog.SetActive(true);
		_score.text = MainGame.Points.ToString();
        // HighScore is already raised by the MainGame.Points setter, so this shows the stored
        // best.
        _highScore.text = PlayerPrefs.GetInt("HighScore").ToString();
	}

	public static void MainMenu()
	{
        Game.GameState = Game.State.Initial;
		if (GameOverDialog.activeSelf)
            GameOverDialog.SetActive(false);
        if (Tutorial.activeSelf)
            Tutorial.SetActive(false);
        Menu.SetActive(true);
	}

    public static void ShowTutorial()
    {
        Game.GameState = Game.State.Tutorial;
        if (Menu.activeSelf)
            Menu.SetActive(false);
        Tutorial.SetActive(true);
    }

    public static void HideTutorial()
    {
        Game.GameState = Game.State.Initial;
        if (!Menu.activeSelf)
            Menu.SetActive(true);
        Tutorial.SetActive(false);
    }
	#endregion
	
	public static void DecrementHeart()
	{
		// Looks up the first GUITexture tagged Hearts on each call; if none is found, nothing
		// changes.
		var textures = FindObjectsOfType(typeof(GUITexture)) as GUITexture[];
		var texture = textures.FirstOrDefault(x => x.tag == "Hearts");
		
		Debug.Log(MainGame.Life);
		
		// Lives 3, 2 and 1 map to the three-, two- and one-heart textures; other values leave the
		// icon as it is.
		if (texture != null && MainGame.Life == 3)
		{
			texture.texture = _threeHeartTexture;
		}
		if (texture != null && MainGame.Life == 2)
			texture.texture = _twoHeartTexture;
		if (texture != null && MainGame.Life == 1)
			texture.texture = _oneHeartTexture;
	}
	
	private static void Pause()
	{
		// Any scale other than exactly 1 is set back to 1.
		if (Time.timeScale == 1)
            {
                Time.timeScale = 0;
            } else {
                Time.timeScale = 1;
            }					
		
	}
	
	private static void OnGameOver()
	{
		// FindObjectsOfType returns only active objects, so animals that are already hidden are
		// skipped.
		var objects = FindObjectsOfType(typeof(GameObject)) as GameObject[];
        foreach (var obj in objects)
        {
            if (obj.GetComponent<AnimalsBehaviour>() != null)
            {
                obj.SetActive(false);
            }
        }
    }

    private static void OnEscapeButton()
    {
        // Escape acts as back: Running opens the quit dialog, Paused closes it, Tutorial returns
        // to the menu, GameOver starts a new round, and Initial quits.
        switch (Game.GameState)
        {
            case Game.State.Running:
                QuitDialogShow();
                break;
            case Game.State.Initial:
                Application.Quit();
                break;
            case Game.State.GameOver:
                NewGame();
                break;
            case Game.State.Paused:
                QuitDialogHide();
                break;
            case Game.State.Tutorial:
                HideTutorial();
                break;
        }
    }
	
	// Use this for initialization
	void Start () 
	{
		_oneHeartTexture = OneHeartTexture;
		_twoHeartTexture = TwoHeartTexture;
		_threeHeartTexture = ThreeHeartTexture;
		Menu = MenuHandler;
		QuitDialog = QuitDialogHandler;
		GameOverDialog = GameOverHandler;
		Running = RunningHandler;
		Tutorial = TutorialHandler;
		_score = ScoreTextGameOver;
		_highScore = HighScore;
	}
	
	// Update is called once per frame
	void Update () 
	{
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            OnEscapeButton();
        }
		if (Game.GameState == Game.State.Running)
            ScoreText.text = MainGame.Points.ToString();
	}

}
