// The host's part: builds the scene, then draws the screen, reads a line and runs the frames until the game quits.
using System;
using System.Collections.Generic;
using UnityEngine;

GameContoller game = GameScene.Build();
Engine.Frame();
while (!Application.quitCalled)
{
    List<string> screen = GameScene.Screen(game);
    Console.WriteLine();
    Console.WriteLine("  abcdefgh");
    int a;
    for (a = 0; a < 8; a++)
    {
        Console.WriteLine((a + 1) + " " + screen[a]);
    }
    for (a = 8; a < screen.Count; a++)
    {
        Console.WriteLine(screen[a]);
    }
    Console.Write("マス(例 d3)かesc> ");
    string line = Console.ReadLine();
    if (line == null)
    {
        break;
    }
    GameScene.Play(line);
}
