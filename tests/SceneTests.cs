/*
 * Boots menu and intermediate scenes directly and checks them through "show" dumps, scene names
 * and the Play.Out log. The circuits carousel turns 45 degrees per horizontal swipe and loads the
 * circuit in front once. In ranking mode it shows the ranking buttons and opens the score list.
 * The achievements screen picks pictures from stored PlayerPrefs, and the controls menu writes the
 * control type and sensitivity to PlayerPrefs. The information and interstitial scenes each move
 * on to another scene after a timed wait.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SceneTests
{
    [Fact]
    public void CircuitsMenuShowsOnlyItsModeTurnsBySwipesAndLoadsTheTappedCircuitOnce()
    {
        Play.Boot("MENU_CIRCUITOS");
        var show = Play.Do("wait 0.1", "show");
        Assert.Contains("object Boton_1 at (640, 360)", show);
        Assert.DoesNotContain("Boton_1_Ranking", show);
        var carrusel = GameObject.Find("MenuRotativo").transform;
        Play.Do("swipe 900 650 600 650", "wait 2");
        // A right-to-left swipe turns the carousel to 45 degrees. Boton_2 then shows a world yaw
        // near 0 even though its parent has turned.
        Assert.Equal(45, carrusel.eulerAngles.y, 0);
        Assert.Equal(0, GameObject.Find("Boton_2").transform.eulerAngles.y, 1);
        Play.Do("swipe 600 650 900 650", "wait 2");
        // The angle is taken modulo 360 because turning back may read as 360 instead of 0.
        Assert.Equal(0, carrusel.eulerAngles.y % 360, 0);
        Play.Do("swipe 900 650 600 650", "wait 2");
        // The front button is the active Boton_ object with the smallest z.
        var frente = Host.SceneObjects().Where(g => g.name.StartsWith("Boton_") && g.activeInHierarchy)
                         .OrderBy(g => g.transform.position.z).First().name;
        Assert.Equal("Boton_2", frente);
        Play.Do("tap 640 360", "wait 0.5", "tap 640 360");
        Assert.Equal("MENU_CIRCUITOS", Play.Scene);
        Assert.Equal("WAR-RING", VariablesGlobales.Circuito);
        // Right after the tap, the chosen button is faded to alpha 0.3 while the scene has not yet
        // changed.
        Assert.Equal(0.3f, GameObject.Find("Boton_2").renderer.material.color.a, 3);
        Play.Do("wait 0.6");
        Assert.Equal("ESCENA_INTERMEDIA_INFORMACION", Play.Scene);
        Assert.Single(Play.Out, l => l == "[load] ESCENA_INTERMEDIA_INFORMACION");
    }

    [Fact]
    public void RankingModeShowsTheRankingButtonsAndLoadsTheScoreList()
    {
        Play.Boot("MENU_CIRCUITOS", () => VariablesGlobales.MostrarBotonesRankings = true);
        var show = Play.Do("wait 0.1", "show");
        // With MostrarBotonesRankings set, the _Ranking buttons replace the plain ones at the same
        // screen spot.
        Assert.Contains("object Boton_1_Ranking at (640, 360)", show);
        Assert.DoesNotContain("object Boton_1 at", show);
        Play.WithoutServer();
        try
        {
            Play.Do("tap 640 360", "wait 1.1");
            Assert.Equal("PANTALLA_LISTADO_SCORES_RANKING", Play.Scene);
            // The front button in ranking mode is Boton_1, and tapping it sets the circuit to
            // DEATH-ARENA before the score list loads.
            Assert.Equal("DEATH-ARENA", VariablesGlobales.Circuito);
        }
        finally { System.Environment.SetEnvironmentVariable("http_proxy", null); }
    }

    [Fact]
    public void AchievementsShowTheirPicturesByTheStoredResultsScrollWithinTheListAndReturnToTheMainMenu()
    {
        // Three championships won and Logro_5 stored as "Conseguido" decide which of the 19
        // achievement pictures are shown.
        Play.Boot("PANTALLA_LOGROS", () => { PlayerPrefs.SetInt("CampeonatosGanados", 3); PlayerPrefs.SetString("Logro_5", "Conseguido"); });
        var show = Play.Do("wait 0.1", "show");
        var fotos = show.Split('\n').Where(l => l.StartsWith("texture")).Select(l => l.Split('"')[1]).ToArray();
        // Only entries 1, 2 and 5 show their own picture; the other 16 show logro_inactivo.
        Assert.Equal(new[] { "logro_1", "logro_2", "logro_inactivo", "logro_inactivo", "logro_5" }.Concat(Enumerable.Repeat("logro_inactivo", 14)), fotos);
        Assert.Contains("label \"WIN 1 Championship\" (325.8, 144,", Play.Do("swipe 640 400 640 200", "show"));
        // Three long downward swipes must still leave the list in place, with the last-checked
        // label at y 548, so scrolling stays within the list.
        show = Play.Do("swipe 640 150 640 700", "swipe 640 150 640 700", "swipe 640 150 640 700", "show");
        Assert.Contains("label \"SUPERATE 450 Km/h\" (325.8, 548,", show);
        Play.Do("tap 640 50");
        Assert.Equal("ESCENA_INTERMEDIA_INTERSTICIAL", Play.Scene);
    }

    [Fact]
    public void InformationSceneShowsTheRulesATipAndLoadingThenLoadsTheCircuit()
    {
        Play.Boot("ESCENA_INTERMEDIA_INFORMACION", () => VariablesGlobales.Circuito = "COAL-MINE");
        var show = Play.Do("wait 1", "show");
        Assert.Contains("3. Corre o muere!\n\n", show);
        // Only one tip is checked for, because any of the four may be shown.
        Assert.Contains(new[] { "Ranking", "Desbloquea", "Drone Predator", "mejoras permanentes" }, t => show.Contains(t));
        Assert.Contains("label \"LOADING...\"", show);
        Assert.Contains("guitext TextoLoading \"LOADING . . . . .\"", show);
        var texto = Play.Find<GUIText>("TextoLoading");
        var punto = Camera.main.WorldToScreenPoint(GameObject.Find("ObjetoLoading").transform.position);
        // The loading text's pixel offset must equal the screen position of ObjetoLoading, to two
        // decimals.
        Assert.Equal(punto.x, texto.pixelOffset.x, 2);
        Assert.Equal(punto.y, texto.pixelOffset.y, 2);
        // After 1 + 2.1 s in total, the scene named in VariablesGlobales.Circuito has loaded.
        Play.Do("wait 2.1");
        Assert.Equal("COAL-MINE", Play.Scene);
    }

    [Fact]
    public void ControlsMenuStoresTheTappedControlAndTheSliderSensitivity()
    {
        Play.Boot("MENU_CONTROLES");
        var show = Play.Do("wait 0.1", "show");
        Assert.Contains("SELECTED CONTROL : Buttons", show);
        Assert.Contains("slider \"0.50\"", show);
        show = Play.Do("tap 453 454", "show");
        Assert.Equal("Accelerometer", PlayerPrefs.GetString("Control"));
        Assert.Contains("SELECTED CONTROL : Accelerometer", show);
        Play.Do("tap 827 454");
        Assert.Equal("Buttons", PlayerPrefs.GetString("Control"));
        // The tap on the slider bar sets the sensitivity from the default 0.50 to 0.75.
        Play.Do("tap 885.3 250");
        Assert.Equal(0.75f, PlayerPrefs.GetFloat("SensibilidadControles"), 2);
        var icono = GameObject.Find("Control_1").transform.rotation;
        Play.Do("wait 0.5");
        // Over 0.5 s the Control_1 icon must have turned.
        Assert.NotEqual(icono.eulerAngles, GameObject.Find("Control_1").transform.rotation.eulerAngles);
        // The main-menu button lies under the slider's layout area, not under its bar.
        Play.Do("tap 640 200");
        Assert.Equal(0.75f, PlayerPrefs.GetFloat("SensibilidadControles"), 2);
        Assert.Equal("ESCENA_INTERMEDIA_INTERSTICIAL", Play.Scene);
    }

    [Fact]
    public void InterstitialRestoresTimeAndVolumeShowsTheAdAndReturnsToTheMainMenu()
    {
        Play.Boot("ESCENA_INTERMEDIA_INTERSTICIAL", () => { Time.timeScale = 0; AudioListener.volume = 0; });
        Time.timeScale = 0;
        AudioListener.volume = 0;
        Play.Do("wait 0.1");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(1, AudioListener.volume);
        Assert.Contains("[log] Publicidad.MostrarIntersticialAdmob", Play.Out);
        // At 1.9 s the scene is still the interstitial; by 2.2 s it has gone to MENU_PRINCIPAL.
        Play.Do("wait 1.8");
        Assert.Equal("ESCENA_INTERMEDIA_INTERSTICIAL", Play.Scene);
        Play.Do("wait 0.3");
        Assert.Equal("MENU_PRINCIPAL", Play.Scene);
    }
}
