// The start: `dotnet run --project example [scene]` plays the game from a terminal, from the Menu
// or from the named scene, one command a line on standard input, until the input ends or the
// game quits.
using System;
using UnityEngine;

string scene = args.Length > 0 ? args[0] : "Menu";
if (!Scenes.Exists(scene))
{
    Console.Error.WriteLine("no scene named " + scene);
    return 1;
}
var player = new Player(Console.Out);
player.Load(scene);
string line;
while (!Application.quitRequested && (line = Console.ReadLine()) != null)
{
    try
    {
        player.Do(line);
    }
    catch (Exception e)
    {
        // Unity logs a script's exception and plays on; so does this start.
        Console.WriteLine("exception: " + e.GetType().Name + ": " + e.Message);
    }
}
if (Application.quitRequested)
{
    Console.WriteLine("quit");
}
return 0;
