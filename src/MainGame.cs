/*
 * Static score and life holders whose setters drive side effects. Raising Points past the stored
 * best saves a new HighScore, and every Life change updates the hearts and ends the game when it
 * reaches zero.
 */
using UnityEngine;

public abstract class MainGame : MonoBehaviour {

    private static int life = 3;
    private static int points;
    public static GameObject Spawn;

    public static int Points 
    {
        get 
        {
            return points;
        }
        set
        {
            points = value;
            if(PlayerPrefs.GetInt("HighScore") < points)
                PlayerPrefs.SetInt("HighScore", points);
        }
    }

    public static int Life
    {
        get
        {
            return life;
        }
        set
        {
            life = value;
            FlowController.DecrementHeart();
            if (life == 0)
            {
                FlowController.GameOver();
            }
        }
    }
}
