// Plays the game's scene on the stand-in engine. Each line read is an optional number of frames
// (1 when left out) and the keys held during them: "100 w", "space", "50".
using System;
using System.Linq;
using UnityEngine;

Level.Load();
string line;
while ((line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    int frames = 1;
    bool counted = words.Length > 0 && int.TryParse(words[0], out frames);
    string[] keys = words.Skip(counted ? 1 : 0).ToArray();
    for (int i = 0; i < (counted ? frames : 1); i++)
    {
        EngineHost.Frame(keys);
    }

    PlayerController player = GameObject.FindWithTag("player").GetComponent<PlayerController>();
    Console.WriteLine(string.Join(" | ", player.countText.text, player.gravityText.text, player.powerUpText.text,
        player.powerUpText2.text, player.zoneText.text, player.HighScore.text));
    Console.WriteLine("Info: " + player.infoText.text);
    Vector3 ball = player.transform.position;
    GameObject pack = GameObject.FindGameObjectsWithTag("Pickup").OrderBy(p => (p.transform.position - ball).sqrMagnitude).FirstOrDefault();
    Console.WriteLine("Ball: " + ball + "   Nearest fuel pack: " + (pack == null ? "none" : pack.transform.position.ToString())
        + "   Spikeball: " + (player.spikeball.GetComponent<Renderer>().enabled ? "shown" : "hidden"));
    Console.WriteLine();
}
