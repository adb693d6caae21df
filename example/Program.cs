using System;
using UnityEngine;

// The host (Unity's part): loads the GamePlay scene, runs a frame, then takes the player's commands
// from standard input until `quit` or the end of input. An optional argument names the prefs file.
public static class Program
{
    public static void Main(string[] args)
    {
        if (args.Length > 0) PlayerPrefs.FilePath = args[0];
        Scene.Register();
        Engine.LoadScene("GamePlay");
        Engine.Tick(Player.Frame);

        Player player = new Player();
        string line;
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
            Console.Write(player.Run(line));
    }
}
