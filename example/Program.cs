// The start: loads the first scene (or the one named on the command line), then reads one command
// a line from standard input and plays it. See Game for the commands.
using System;
using UnityEngine;

public static class Program
{
    public static int Main(string[] args)
    {
        Game.Boot(args.Length > 0 ? args[0] : "PANTALLA_PRESENTACION");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            var shown = Game.Execute(line);
            if (shown != null) Console.Write(shown);
            if (Host.Quitted) break;
        }
        return 0;
    }
}
