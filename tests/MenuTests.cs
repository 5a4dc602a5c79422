/*
 * Checks the front-end scenes: the presentation timer, the single music object that survives scene
 * loads, and the hardware keys. It covers main-menu buttons, which dim while touched and load
 * their scene on lift, and the exit and link buttons. Part of it runs Program.Main with commands
 * fed through standard input. Scene changes and opened links are read from Play.Scene and from the
 * "[load]", "[url]", "[log]" and "[quit]" lines in Play.Out.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
    static float Alpha(string name) => Play.Find<GUITexture>(name).color.a;
    /// <summary>
    /// Lines the game printed for each page it opened.
    /// </summary>
    static string[] Urls() => Play.Out.Where(l => l.StartsWith("[url] ")).ToArray();

    [Fact]
    public void PresentationShowsNewVersionThenLoadsMainMenu()
    {
        Play.Boot("PANTALLA_PRESENTACION");
        // After 1 s the presentation shows its label and has not moved on yet.
        Assert.Contains("label \"NEW VERSION\"", Play.Do("wait 1", "show"));
        Assert.Equal("PANTALLA_PRESENTACION", Play.Scene);
        Play.Do("wait 2.1");
        Assert.Equal("MENU_PRINCIPAL", Play.Scene);
        Assert.Contains("[log] Publicidad.IniciarIntersticialAdmob", Play.Out);
    }

    [Fact]
    public void OneMusicObjectLoopsAcrossLoadsAndIsMutedWhileMusicIsOff()
    {
        Play.Boot("PANTALLA_PRESENTACION");
        Play.Do("wait 0.1");
        var musica = GameObject.FindGameObjectWithTag("ObjetoMusicaFondo");
        // The tap at 1000 443 is the main menu's cars button.
        Play.Do("wait 3.1", "tap 1000 443", "wait 0.1");
        Assert.Equal("MENU_CARS", Play.Scene);
        var todas = GameObject.FindGameObjectsWithTag("ObjetoMusicaFondo");
        Assert.Single(todas);
        // The object found in the first scene survives the loads, and no second copy is made.
        Assert.Same(musica, todas[0]);
        var audio = musica.GetComponent<AudioSource>();
        Assert.Contains("sound MusicaFondo musica loop pitch 1", Play.Do("show"));
        // The music was started once across both scenes.
        Assert.Single(audio.played);
        VariablesGlobales.ReproducirMusica = false;
        Play.Do("wait 0.1");
        Assert.True(audio.mute);
        VariablesGlobales.ReproducirMusica = true;
        Play.Do("wait 0.1");
        Assert.False(audio.mute);
    }

    [Fact]
    public void HardwareKeysLoadTheMainMenuFromAnySceneAndOneInstanceSurvives()
    {
        Play.Boot("MENU_CARS");
        Play.Do("wait 0.1", "key Escape", "wait 0.1");
        Assert.Equal("MENU_PRINCIPAL", Play.Scene);
        // The tap at 1000 357 loads the controls menu, and Home then brings back the main menu.
        Play.Do("tap 1000 357", "wait 0.1", "key Home", "wait 0.1");
        Assert.Equal("MENU_PRINCIPAL", Play.Scene);
        Assert.Contains("[load] MENU_CONTROLES", Play.Out);
        Assert.Single(GameObject.FindGameObjectsWithTag("BotonesHard"));
    }

    [Theory]
    [InlineData(1000, 443, "MENU_CARS")]
    [InlineData(1000, 357, "MENU_CONTROLES")]
    [InlineData(1000, 270, "MENU_CIRCUITOS")]
    public void MainMenuButtonsDimWhileTouchedAndLoadTheirSceneOnLift(int x, int y, string escena)
    {
        Play.Boot("MENU_PRINCIPAL");
        Play.Do("wait 0.1");
        // The button is the first GUITexture whose area holds the tap point.
        var boton = Host.SceneObjects().Select(g => g.GetComponent<GUITexture>()).First(t => t != null && t.HitTest(new Vector3(x, y)));
        Assert.Equal(0.7f, boton.color.a, 3);
        Input.SetTouches(new Touch { position = new Vector2(x, y), phase = TouchPhase.Began });
        Host.Frame();
        // Touched for a frame, the button dims to 0.3 and nothing loads yet.
        Assert.Equal(0.3f, boton.color.a, 3);
        Assert.Equal("MENU_PRINCIPAL", Play.Scene);
        // With no touch on the next frame the lift loads the scene.
        Play.Do("wait 0.1");
        Assert.Equal(escena, Play.Scene);
        // Only the circuit button sets the rankings flag.
        Assert.Equal(escena == "MENU_CIRCUITOS", VariablesGlobales.MostrarBotonesRankings);
    }

    [Fact]
    public void MainMenuExitQuitsPromotionOpensItsPageAndOnlyTheDevelopersButtonOpensAPage()
    {
        Play.Boot("MENU_PRINCIPAL");
        Play.Do("wait 0.1");
        Assert.Equal(new[] { "[load] MENU_PRINCIPAL", "[log] Publicidad.IniciarIntersticialAdmob" }, Play.Out);
        // The start program ends at the exit: no frame and no command runs after it.
        Play.Out.Clear();
        var pantalla = Console.Out;
        var salida = new StringWriter();
        // Program.Main reads its commands from standard input; the tap at 1000 180 is the exit.
        Console.SetIn(new StringReader("wait 0.1\ntap 1000 180\nwait 0.5\ntap 1000 443\nshow\n"));
        Console.SetOut(salida);
        try { Program.Main(new[] { "MENU_PRINCIPAL" }); }
        finally { Console.SetOut(pantalla); }
        Assert.Equal("[quit]", Play.Out.Last());
        Assert.Single(Play.Out, l => l == "[quit]");
        // The show after the exit would have printed to the console, and nothing did.
        Assert.Equal("", salida.ToString());
        Assert.Equal("MENU_PRINCIPAL", Play.Scene);
        Play.Boot("MENU_PRINCIPAL");
        Play.Do("wait 0.1", "tap 900 530", "wait 0.5");
        // The tap at 900 530 opens exactly one store page.
        Assert.Contains("details?id=", Assert.Single(Urls()));
        Play.Boot("MENU_PRINCIPAL");
        Play.Do("wait 0.1");
        Input.SetTouches(new Touch { position = new Vector2(300, 68), phase = TouchPhase.Began });
        Host.Frame();
        // The more-games button dims while touched, and when lifted after a frame it opens no
        // page.
        Assert.Equal(0.3f, Alpha("BotonMasJuegos"), 3);
        Play.Do("wait 0.1");
        Assert.Equal(0.7f, Alpha("BotonMasJuegos"), 3);
        Assert.Empty(Urls());
        Play.Do("tap 900 68");
        // The tap at 900 68 opens the developer's page.
        Assert.Contains("developer?id=", Assert.Single(Urls()));
        Assert.Equal("MENU_PRINCIPAL", Play.Scene);
    }
}
