// Starts the game at its title screen and reads a person's commands from standard input, one a line.
using System;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        Console.WriteLine("commands: tap NAME | wait SECONDS | pause | resume | offline | online | show | quit");
        Host.Start();
        EngineHost.RunSeconds(0.5f);
        string line;
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            if (line.Trim().Length == 0) continue;
            Console.WriteLine("> " + line.Trim());
            if (!Host.Run(line)) Console.WriteLine("unknown command: " + line.Trim());
        }
    }
}
