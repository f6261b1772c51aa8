/*
 * Game-over panel helper that shows a given score beside the stored HighScore preference and can
 * hide its content.
 */
using UnityEngine;

public class GameOverBehaviour : MonoBehaviour 
{
	public TextMesh Score;
	public TextMesh HighScore;
	public GameObject Content;

	// Use this for initialization
	void Start () {

	}
	
	public void SetGameOver(int scoreInGame)
	{
		Score.text = scoreInGame.ToString();
		HighScore.text = PlayerPrefs.GetInt("HighScore").ToString();
    }
	
	public void HideGameOver()
	{
		Content.SetActive(false);
	}
}
