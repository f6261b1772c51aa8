// The start: loads the scene and plays it from typed commands, one a line, printing after each what
// a player would see.
using System;
using System.Globalization;
using UnityEngine;

// Ends on the quit flag or at end of input, where ReadLine gives null.
Scene.Load();
Player.Frame();
Show();
string line;
while (!Player.quit && (line = Console.ReadLine()) != null)
{
    // A blank line leaves no words, so words[0] throws and the usage is printed.
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    try
    {
        switch (words[0])
        {
            case "tap":
                Input.Tap(Number(words[1]), Number(words[2]));
                Player.Frame();
                break;
            case "back":
                Input.Back();
                Player.Frame();
                break;
            case "tilt":
                // Sets the tilt only; it acts on the next frame that runs.
                Input.acceleration = new Vector3(Number(words[1]), 0);
                break;
            case "wait":
                Player.Run(Number(words[1]));
                break;
            default:
                throw new FormatException();
        }
        Show();
    }
    catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
    {
        Console.WriteLine("commands: tap X Y, back, tilt X, wait S");
    }
}

static float Number(string word)
{
    // Invariant culture, so "0.5" parses alike on every machine.
    return float.Parse(word, CultureInfo.InvariantCulture);
}

static void Show()
{
    var music = Scene.Music.enabled && Scene.Music.gameObject.activeInHierarchy ? "on" : "off";
    Console.WriteLine($"== state {Game.GameState}, time {(Time.timeScale == 0 ? "stopped" : "runs")}, sound {PlayerPrefs.GetString("Sound")}, audio {(AudioListener.pause ? "paused" : "plays")}, music {music}");
    Console.WriteLine(Player.View());
    if (Player.quit)
        Console.WriteLine("== the game quit");
}
