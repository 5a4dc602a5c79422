// Drives the start program's own level builders and command interpreter, each test with a
// PlayerPrefs file of its own and the game's static state as at a fresh start.
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Play
{
    public static readonly List<string> Out = new List<string>();

    public static void Boot(string level, System.Action prepare = null, int seed = 1)
    {
        PlayerPrefs.FilePath = Path.Combine(Path.GetTempPath(), "prefs-" + System.Guid.NewGuid().ToString("N") + ".txt");
        Out.Clear();
        Host.Output = Out.Add;
        UnityEngine.Random.InitState(seed);
        VariablesGlobales.Circuito = "DIRTY-SNOW";
        VariablesGlobales.CocheSeleccionado = 0;
        VariablesGlobales.ReproducirMusica = true;
        VariablesGlobales.NumeroTotalVueltas = 0;
        VariablesGlobales.VehiculosDestruidos = 0;
        VariablesGlobales.MostrarBotonesRankings = false;
        PlayerCar_Script.CurrentGear = 0;
        prepare?.Invoke();
        Game.Boot(level);
    }

    // Plays the commands; gives back what the last "show" printed.
    public static string Do(params string[] lines)
    {
        string shown = null;
        foreach (var l in lines) shown = Game.Execute(l) ?? shown;
        return shown;
    }

    public static T Find<T>(string name) where T : Component => GameObject.Find(name)?.GetComponent<T>();

    // Points the game's requests at a closed port of this machine: the ranking server is not there.
    public static void WithoutServer()
    {
        int port;
        using (var free = new RankingServer(0)) port = free.Port;
        System.Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + port);
    }
    public static string Scene => Application.loadedLevelName;
}
