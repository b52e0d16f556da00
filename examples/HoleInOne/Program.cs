// The start: does the host's part that Unity and a game's scene do on a device (the controller on
// its GameObject), fills the HSP stand-in's game catalogue, then loads the games as a game's script does.
using System;
using System.Collections.Generic;
using com.hangame.hsp.unity;
using UnityEngine;

class Program : HSPGame.HSPLoadGamesCB
{
    static void Main()
    {
        new GameObject("HSPUnityPluginController").AddComponent<HSPUnityPluginController>();

        HSPUnityPluginAndroid.Games.Add(new Game { GameNo = 10289, GameName = "The Hole in One", Installed = true });
        HSPUnityPluginAndroid.Games.Add(new Game { GameNo = 10301, GameName = "SolroLio" });

        HSPGame.LoadGames(0, -1, new Program());
    }

    public void OnGamesLoad(List<HSPGame> games, HSPResult result)
    {
        Console.WriteLine("Games loaded, result " + result.GetCode() + ":");
        foreach (HSPGame game in games)
        {
            Console.WriteLine(game.GetGameNo() + " " + game.GetGameName());
        }
    }
}
