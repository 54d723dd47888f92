using System;
using UnityEngine;

namespace Example
{
    /// <summary>
    /// The start: does the engine's part and no more. It registers the scenes, loads scene 0 and
    /// reads the player's commands from standard input, one a line, answering each on standard output.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            Scenes.Register();
            Engine.Begin(0);
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                try
                {
                    var answer = Player.Execute(line);
                    if (answer != null)
                    {
                        Console.WriteLine(answer);
                    }
                }
                catch (Exception e)
                {
                    // The game's own scripts threw: said on one line, as the engine's console would.
                    Console.WriteLine($"error: {e.GetType().Name}: {e.Message}");
                }
            }
        }
    }
}
