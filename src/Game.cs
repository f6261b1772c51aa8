/*
 * Global game state, read and set by the flow and gameplay scripts.
 */
using UnityEngine;

public class Game
{
    public enum State 
    { 
        Initial, 
        Running,
        GameOver,
        Paused,
        Tutorial,
    }

    public static State GameState = State.Initial;
}
