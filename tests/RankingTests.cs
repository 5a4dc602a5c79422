/*
 * Drives the ranking-entry and score-list scenes. Entrada boots the entry scene with the circuit,
 * lap count and destroyed count set in the boot callback. The first test points http_proxy at a
 * local RankingServer so uploads and list downloads reach it. It submits two scores, then reads
 * the WAR-RING list and checks that another circuit's list lacks them. Each test clears http_proxy
 * in a finally block so no later test inherits it.
 */
using System;
using UnityEngine;
using Xunit;

public class RankingTests
{
    const string Campo = "tap 640 460", Subir = "tap 640 328", VerRanking = "tap 342 207", MenuPrincipal = "tap 930 207";

    static void Entrada(int vueltas, int destruidos)
    {
        Play.Boot("PANTALLA_INTRODUCIR_DATOS_RANKING", () =>
        {
            VariablesGlobales.Circuito = "WAR-RING";
            VariablesGlobales.NumeroTotalVueltas = vueltas;
            VariablesGlobales.VehiculosDestruidos = destruidos;
        });
    }

    [Fact]
    public void ASubmittedScoreShowsInItsCircuitsListBestFirst()
    {
        using (var server = new RankingServer(0))
        {
            // The server is built with 0 and the port it reports is what goes into the proxy URL.
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + server.Port);
            try
            {
                Entrada(2, 9);
                // A first score named "Segundo" (2 laps, 9 destroyed) is uploaded so the list
                // later holds two rows to compare.
                Play.Do("wait 0.1", Campo, "type Segundo", Subir, "wait 0.1");
                Entrada(4, 7);
                var show = Play.Do("wait 0.1", "show");
                Assert.Contains("Laps Number:  4 | Vehicles destroyed : 7", show);
                Assert.Contains("field \"Enter name\"", show);
                // The typed name is cut to its first 20 characters, "A name of far more t".
                show = Play.Do(Campo, "type A name of far more than twenty letters", "show");
                Assert.Contains("field \"A name of far more t\"", show);
                show = Play.Do(Subir, "show");
                Assert.Contains("guitext GUITextoMensajeConectando \"CONNECTING....\"", show);
                // While connecting, the upload button is no longer shown.
                Assert.DoesNotContain("guitexture BotonSubirPuntuacionOnline", show);
                Assert.Contains("guitext GUITextoMensajeConectando \"DATA RECEIVED!!!\"", Play.Do("wait 0.1", "show"));
                Play.Do(VerRanking, "wait 0.1");
                Assert.Equal("PANTALLA_LISTADO_SCORES_RANKING", Play.Scene);
                show = Play.Do("show");
                Assert.Contains("label \"WAR-RING\"", show);
                // The 4-lap entry must come before the 2-lap "Segundo" entry, which is the
                // best-first order. Requiring primero > 0 also proves that the long name was found
                // at all.
                int primero = show.IndexOf("\"A name of far more t\""), segundo = show.IndexOf("\"Segundo\"");
                Assert.True(primero > 0 && segundo > primero, show);
                Assert.True(show.IndexOf("label \"POSITION\"") < show.IndexOf("label \"1\""));
                Assert.Contains("label \"4\"", show);
                Assert.Contains("label \"7\"", show);
                Assert.Contains("label \"2\"", show);
                // The same list scene, booted for COAL-MINE, must not show "Segundo", so scores
                // are kept apart by circuit.
                Play.Boot("PANTALLA_LISTADO_SCORES_RANKING", () => VariablesGlobales.Circuito = "COAL-MINE");
                Assert.DoesNotContain("Segundo", Play.Do("wait 0.1", "show"));
            }
            finally { Environment.SetEnvironmentVariable("http_proxy", null); }
        }
    }

    [Fact]
    public void WithoutTheServerAnUploadFailsTheListIsEmptyStaysPutAndReturnsToTheMainMenu()
    {
        Play.WithoutServer();
        try
        {
            Entrada(1, 1);
            // With no server, the upload ends in the error message rather than "DATA RECEIVED!!!".
            Assert.Contains("guitext GUITextoMensajeConectando \"CONNECTION ERROR!!!\"", Play.Do("wait 0.1", Subir, "wait 0.1", "show"));
            Play.Boot("PANTALLA_LISTADO_SCORES_RANKING");
            var show = Play.Do("wait 0.2", "show");
            Assert.Contains("label \"VEHICLES DESTROYED\"", show);
            // The header is drawn but no row "1" appears, and the failed download must leave
            // Host.Errors empty.
            Assert.DoesNotContain("label \"1\"", show);
            Assert.Empty(Host.Errors);
            // The second dump line is compared before and after a swipe: an empty list must not
            // move.
            var antes = Play.Do("show").Split('\n')[1];
            show = Play.Do("swipe 640 300 640 400", "show");
            Assert.Equal(antes, show.Split('\n')[1]);
            Play.Do("tap 640 200");
            Assert.Equal("ESCENA_INTERMEDIA_INTERSTICIAL", Play.Scene);
        }
        finally { Environment.SetEnvironmentVariable("http_proxy", null); }
    }

    [Fact]
    public void EntryMainMenuButtonLoadsTheInterstitial()
    {
        // Even a 0-lap, 0-destroyed entry offers the main-menu button, which leads to the
        // interstitial scene.
        Entrada(0, 0);
        Play.Do("wait 0.1", MenuPrincipal);
        Assert.Equal("ESCENA_INTERMEDIA_INTERSTICIAL", Play.Scene);
    }
}
