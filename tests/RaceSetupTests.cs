/*
 * Checks how a race scene builds its cars from VariablesGlobales and PlayerPrefs, set in the boot
 * callback before the scene loads. The chosen index picks the player prefab and torque, and the
 * player starts on Punto_23. The AI cars fill Punto_1 to Punto_17 and get fixed torques and
 * waypoint routes. The last test checks the touch-control layout, which is chosen by the stored
 * "Control" preference.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RaceSetupTests
{
    [Fact]
    public void TheChosenCarAndSeventeenAiCarsSpawnWithTheirTorquesAndRoutes()
    {
        Play.Boot("WAR-RING", () => VariablesGlobales.CocheSeleccionado = 14);
        var player = Race.Player;
        // The prefab number is the index plus one: index 14 gives PlayerCar_15.
        Assert.Equal("PlayerCar_15(Clone)", player.name);
        Assert.Equal(GameObject.Find("Punto_23").transform.position, player.transform.position);
        Assert.Equal(375, Race.Of<PlayerCar_Script>(player).EngineTorque);
        Assert.Equal(500, Race.Of<DamageManager>(player).HP);
        Assert.Equal(500, Race.Of<DamageManager>(player).HPGeneral);
        var ias = Race.Ias;
        Assert.Equal(17, ias.Length);
        // This relies on Race.Ias returning the AI cars in the same order as Punto_1 to Punto_17.
        for (int i = 0; i < 17; i++) Assert.Equal(GameObject.Find("Punto_" + (i + 1)).transform.position, ias[i].transform.position);
        // The torques are read only after a 0.1 s wait, not straight after Boot.
        Play.Do("wait 0.1");
        Assert.Equal(new float[] { 350, 310, 330, 360, 380, 400, 410, 250, 260, 270, 280, 290, 300, 310, 320, 180, 200 },
                     ias.Select(a => Race.Of<AICar_Script>(a).EngineTorque).ToArray());
        // EstablecerWayPointsIA is called directly. It gives the first 10 AI cars the route
        // WayPoint1_2 and the last 7 the route WayPoint1.
        Play.Find<ConfiguradorPartida>("ConfiguradorPartida").EstablecerWayPointsIA();
        Assert.Equal(Enumerable.Repeat("WayPoint1_2", 10).Concat(Enumerable.Repeat("WayPoint1", 7)),
                     ias.Select(a => Race.Of<AICar_Script>(a).WaypointString));
    }

    /// <summary>
    /// Sample indices run from the first to the last car: 0 gives 250, 11 gives 360 and 19 gives
    /// 400. The expected HUD text has two spaces after "ENGINE:".
    /// </summary>
    [Theory]
    [InlineData(0, 250)]
    [InlineData(11, 360)]
    [InlineData(19, 400)]
    public void EachCarIndexGetsItsEngineTorque(int coche, float torque)
    {
        Race.Start(() => VariablesGlobales.CocheSeleccionado = coche);
        Assert.Equal("PlayerCar_" + (coche + 1) + "(Clone)", Race.Player.name);
        Assert.Contains("ENGINE:  " + torque, Play.Do("show"));
    }

    [Fact]
    public void TheButtonsLayoutPlacesFourButtonsAndTheAccelerometerLayoutTheTwoHalves()
    {
        Race.Start();
        var show = Play.Do("show");
        // With no "Control" preference, the default button layout shows four driving buttons and
        // no half-screen areas.
        Assert.Contains("guitexture ControlACELERADOR (1079.8, 240, 182, 182)", show);
        Assert.Contains("guitexture ControlFRENAR (1079.8, 24, 182, 182)", show);
        Assert.Contains("guitexture ControlIZQUIERDA (25, 24, 182, 182)", show);
        Assert.Contains("guitexture ControlDERECHA (283.1, 24, 182, 182)", show);
        Assert.DoesNotContain("ControlMitad", show);
        Assert.Contains("guitexture ControlDISPARO (939, 225, 128, 128) alpha 0.5", show);
        Assert.Contains("guitexture ControlRETROVISOR (1177.6, 450, 85, 85) alpha 0.5", show);

        // A second Start with Control set to "Accelerometer" swaps the four buttons for two
        // half-screen areas. The shoot and mirror buttons keep the same rectangles.
        Race.Start(() => PlayerPrefs.SetString("Control", "Accelerometer"));
        show = Play.Do("show");
        Assert.Contains("guitexture ControlMitadIzquierda (0, 0, 640, 720)", show);
        Assert.Contains("guitexture ControlMitadDerecha (640, 0, 640, 720)", show);
        Assert.DoesNotContain("ControlACELERADOR", show);
        Assert.DoesNotContain("ControlIZQUIERDA", show);
        Assert.Contains("guitexture ControlDISPARO (939, 225, 128, 128)", show);
        Assert.Contains("guitexture ControlRETROVISOR (1177.6, 450, 85, 85)", show);
    }
}
