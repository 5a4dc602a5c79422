/*
 * Checks the car selection menu through tap commands on its arrows and buttons, reading the shown
 * text, GUITexture colors and which model object exists. The twenty models are stepped with
 * wrap-around in both directions, and each shows its name, four stat rows and, when locked, its
 * unlock count. Continue stays dimmed and does nothing on a locked car. On an unlocked car it
 * stores the model index for the circuit menu.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CarMenuTests
{
    /// <summary>
    /// Tap commands at the screen points of the right arrow, the left arrow and the Continue
    /// button.
    /// </summary>
    const string Derecha = "tap 1194 282", Izquierda = "tap 554 282", Continuar = "tap 1078 168";

    /// <summary>
    /// Single throws unless exactly one of Modelo_0 to Modelo_19 is found, so this also asserts
    /// that only one model is shown.
    /// </summary>
    static int ModeloVisible() => Enumerable.Range(0, 20).Single(i => GameObject.Find("Modelo_" + i) != null);
    /// <summary>
    /// Counts how many of a row's ten bars are white; the rest are black, so 5 means the first five
    /// are lit.
    /// </summary>
    static int Barras(string fila) => Enumerable.Range(1, 10).Count(i => Play.Find<GUITexture>(fila + "_Barra_" + i).color == Color.white);

    [Fact]
    public void ArrowsCycleTheTwentyCarsWrappingAtBothEndsWithModelNameAndBars()
    {
        Play.Boot("MENU_CARS");
        var show = Play.Do("wait 0.1", "show");
        Assert.Contains("FRX 350 [BRUTAL VERSION]", show);
        Assert.Contains("object Modelo_0 at (640, 360)", show);
        Assert.Contains("guitexture Engine_Barra_1 (64, 244.8, 21, 28) alpha 1 color (1, 1, 1)", show);
        Assert.Contains("guitexture Engine_Barra_10 (294.4, 244.8, 21, 28) alpha 1 color (0, 0, 0)", show);
        Assert.Equal(0, ModeloVisible());
        Assert.Equal((5, 1, 5, 5), (Barras("Engine"), Barras("Intercooler"), Barras("Peso"), Barras("PowerWeapon")));
        // Left from model 0 wraps round to model 19.
        show = Play.Do(Izquierda, "show");
        Assert.Equal(19, ModeloVisible());
        Assert.Contains("950 INTERCEPTOR TURBO [BRUTAL VERSION]", show);
        Assert.Contains("Unlock: 50000 TOTAL DESTROYED", show);
        Assert.Equal((10, 10, 10, 8), (Barras("Engine"), Barras("Intercooler"), Barras("Peso"), Barras("PowerWeapon")));
        // Two rights from 19 go to 0 and then 1, wrapping the other way.
        Play.Do(Derecha, Derecha);
        Assert.Equal(1, ModeloVisible());
        Assert.Contains("ZX 200 [BRUTAL VERSION]", Play.Do("show"));
        var modelo = GameObject.Find("Modelo_1").transform;
        var antes = modelo.rotation;
        Play.Do("wait 1");
        // The shown model turns by itself, so its heading must differ after a second.
        Assert.NotEqual(antes.eulerAngles.y, modelo.rotation.eulerAngles.y, 1);
    }

    [Fact]
    public void ALockedCarShowsItsUnlockAndItsContinueStaysDimmedAndDoesNothing()
    {
        Play.Boot("MENU_CARS");
        Play.Do("wait 0.1", Derecha);
        // With a fresh preference file the total destroyed is zero, so car 1 stays locked behind
        // 200.
        Assert.Contains("Unlock: 200 TOTAL DESTROYED", Play.Do("show"));
        Assert.Equal(0.2f, Play.Find<GUITexture>("BotonContinuar").color.a, 3);
        // The Continue tap must leave both the scene and the dimmed alpha unchanged.
        Play.Do(Continuar, "wait 0.1");
        Assert.Equal("MENU_CARS", Play.Scene);
        Assert.Equal(0.2f, Play.Find<GUITexture>("BotonContinuar").color.a, 3);
    }

    [Fact]
    public void UnlocksFollowTheTotalDestroyedAndContinueStoresTheCarForTheRaceMenu()
    {
        // 400 destroyed is past car 2's unlock count, so it shows no Unlock line.
        Play.Boot("MENU_CARS", () => PlayerPrefs.SetInt("VEHICULOS_TOTALES_DESTRUIDOS", 400));
        var show = Play.Do("wait 0.1", Derecha, Derecha, "show");
        Assert.Contains("TOTAL VEHICLES DESTROYED\n400", show);
        Assert.Contains("MUSCLE 400L [BRUTAL VERSION]", show);
        Assert.DoesNotContain("Unlock:", show);
        // The unlock is judged from the total each time; no Car_3_Activado key gets written.
        Assert.Equal("false", PlayerPrefs.GetString("Car_3_Activado", "false"));
        // Set first so that Continue clearing it can be seen.
        VariablesGlobales.MostrarBotonesRankings = true;
        Play.Do(Continuar);
        Assert.Equal("MENU_CIRCUITOS", Play.Scene);
        // Index 2 is the model reached by two right arrows from 0.
        Assert.Equal(2, VariablesGlobales.CocheSeleccionado);
        Assert.False(VariablesGlobales.MostrarBotonesRankings);
    }

    [Fact]
    public void MainMenuButtonLoadsTheInterstitial()
    {
        Play.Boot("MENU_CARS");
        Play.Do("wait 0.1", "tap 694 168");
        Assert.Equal("ESCENA_INTERMEDIA_INTERSTICIAL", Play.Scene);
    }
}
