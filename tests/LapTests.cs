/*
 * Checks lap counting through the two Posicionador triggers, the reshuffle of power-up groups each
 * lap, and the clock reset and drone start after the third lap. It also checks the two ways a race
 * ends. Cars are moved with Race.Put and time passes through wait commands. Results are read from
 * GameLogic, the HUD text and the loaded scene.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LapTests
{
    // The player's car drives through a lap trigger and on to the middle of the track.
    static void Pasar(string trigger)
    {
        // GameObject.Find skips inactive objects, so an inactive trigger is looked up through
        // Race.Named instead.
        var p = GameObject.Find(trigger)?.transform.position ?? Race.Named(trigger).transform.position;
        Race.Put(Race.Player, p.x, p.z);
        // The wait lets the trigger see the car before it is moved away.
        Play.Do("wait 0.04");
        Race.Put(Race.Player, 0, 0);
        Play.Do("wait 0.04");
    }

    /// <summary>
    /// Names of the power-up groups that are switched on.
    /// </summary>
    static string[] Grupos() => Host.SceneObjects().Where(g => g.name.StartsWith("GruposPOWERUPS_") && g.activeSelf).Select(g => g.name).ToArray();

    [Fact]
    public void LapsCountThroughBothTriggersAndEveryThirdResetsTheClockAndLapThreeStartsTheDrone()
    {
        Race.Start();
        var show = Play.Do("show");
        // 03:29 is 209 seconds.
        Assert.Contains("LAP:  1\nHEALTH:  500\nENGINE:  250\nVEHICLES: 0\nCRONO: 03:29", show);
        Assert.Contains("sound MusicaFondo musica loop muted pitch 1", show);
        Assert.Equal(3, Grupos().Length);
        var logica = Play.Find<GameLogic>("GameLogic");
        var antes = Grupos();
        Pasar("Posicionador");
        Pasar("Posicionador_2");
        // Passing both triggers keeps lap 1; the lap rises when Posicionador is passed again after
        // Posicionador_2.
        Assert.Equal(1, logica.Lap);
        Play.Do("wait 20");
        Pasar("Posicionador");
        Assert.Equal(2, logica.Lap);
        Assert.Equal(1, VariablesGlobales.NumeroTotalVueltas);
        Assert.Equal(3, Grupos().Length);
        // The three groups are drawn again at the lap; with seed 1 the new draw differs from the
        // first.
        Assert.NotEqual(antes, Grupos());
        Pasar("Posicionador_2");
        Play.Do("wait 20");
        Pasar("Posicionador");
        Assert.Equal(3, logica.Lap);
        // Hidden here so that its return at the next lap can be checked.
        Race.Named("SeleccionarMejoras").SetActive(false);
        Pasar("Posicionador_2");
        Play.Do("wait 20");
        // 209 s less about 61 s of waits leaves about 148 s, which is 02:28.
        Assert.Contains("CRONO: 02:2", Play.Do("show"));
        Pasar("Posicionador");
        show = Play.Do("show");
        Assert.Equal(4, logica.Lap);
        Assert.Contains("label \"RESET TIME\"", show);
        // After the third completed lap the clock is back at 03:29 with a RESET TIME label.
        Assert.Contains("CRONO: 03:29", show);
        Assert.True(Race.Named("SeleccionarMejoras").activeSelf);
        Assert.False(Race.Named("PuntosInstanciarBombas").activeSelf);
        // The drone warning and the bomb points come on 2 s after the reset.
        show = Play.Do("wait 2", "show");
        Assert.Contains("!!! DANGER !!!\nDRONE PREDATOR ACTIVE", show);
        Assert.True(Race.Named("PuntosInstanciarBombas").activeSelf);
        Assert.Equal("DIRTY-SNOW", Play.Scene);
    }

    [Fact]
    public void MissingATriggerReturnsToTheMainMenu()
    {
        Race.Start();
        Pasar("Posicionador");
        Play.Do("wait 20");
        // The car reaches (10, -200) without having passed Posicionador_2.
        Race.Put(Race.Player, 10, -200);
        Play.Do("wait 0.04");
        Assert.Equal("MENU_PRINCIPAL", Play.Scene);
    }

    [Fact]
    public void WhenThePlayerIsDestroyedGameOverStaysThreeSecondsAndTheDestroyedAreAdded()
    {
        Race.Start(() => PlayerPrefs.SetInt("VEHICULOS_TOTALES_DESTRUIDOS", 100));
        // 50 damage destroys an AI car with 30 health, counting one vehicle.
        Race.Of<DamageManager>(Race.Ias[0]).ApplyDamage(50);
        Race.Put(Race.Player, 0, 0, 90, 0, -48);
        Play.Do("wait 0.1");
        // The destroyed player car no longer exists under the Player tag.
        Assert.Null(GameObject.FindGameObjectWithTag("Player"));
        Assert.Contains("label \"GAME OVER\"", Play.Do("show"));
        Play.Do("wait 2.8");
        Assert.Contains("label \"GAME OVER\"", Play.Do("show"));
        Play.Do("wait 0.2");
        Assert.Equal("PANTALLA_INTRODUCIR_DATOS_RANKING", Play.Scene);
        // The race's one destroyed vehicle is added to the stored 100.
        Assert.Equal(101, PlayerPrefs.GetInt("VEHICULOS_TOTALES_DESTRUIDOS"));
        Assert.True(VariablesGlobales.ReproducirMusica);
        Assert.Contains("Vehicles destroyed : 1", Play.Do("wait 0.1", "show"));
    }

    [Fact]
    public void WhenTheClockRunsOutTheRaceIsOver()
    {
        Race.Start();
        // TiempoTotal is the Time.time at which the clock reaches zero, here one second ahead.
        Play.Find<GameLogic>("GameLogic").TiempoTotal = Time.time + 1;
        Assert.Contains("CRONO: 00:00", Play.Do("wait 1.1", "show"));
        Assert.Contains("label \"GAME OVER\"", Play.Do("show"));
        Play.Do("wait 3");
        Assert.Equal("PANTALLA_INTRODUCIR_DATOS_RANKING", Play.Scene);
    }
}
