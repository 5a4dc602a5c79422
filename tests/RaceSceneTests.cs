/*
 * Boots the default race and checks it by sending input commands through Play.Do and reading the
 * text dump that "show" returns. One test pauses the race, checks that the clock stays frozen,
 * resumes, then leaves through the pause menu. The other checks the frame label, the meshes placed
 * over each wall, the idle smoke pool, and the bomb points that turn and move with the player's
 * car.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RaceSceneTests
{
    const string Pausa = "tap 1240 690", Reanudar = "tap 640 440", MenuPrincipal = "tap 640 310";

    [Fact]
    public void PauseStopsTheClockAndTheSoundResumeRestoresAndMainMenuLeaves()
    {
        Race.Start();
        var show = Play.Do(Pausa, "wait 1", "show");
        Assert.Contains("guitexture BotonResume", show);
        Assert.Contains("guitexture BotonMenuPrincipalPausa", show);
        Assert.Contains("listener volume 0 time scale 0", show);
        // The CRONO line is captured while paused so the dump one simulated second later can be
        // checked to still contain the same text; a running clock would change it.
        var crono = show.Split('\n').First(l => l.StartsWith("CRONO"));
        Assert.Contains(crono, Play.Do("wait 1", "show"));
        show = Play.Do(Reanudar, "show");
        Assert.Contains("listener volume 1 time scale 1", show);
        Assert.DoesNotContain("BotonResume", show);
        // The race is paused again first, because the main-menu button is only offered on the
        // pause screen.
        show = Play.Do(Pausa, MenuPrincipal, "show");
        Assert.Equal("ESCENA_INTERMEDIA_INTERSTICIAL", Play.Scene);
        Assert.DoesNotContain("LAP:", show);
    }

    [Fact]
    public void TheRaceShowsFramesWallMeshesAPoolOfSmokeAndBombPointsThatFollowThePlayer()
    {
        Race.Start();
        Assert.Contains("label \"FRAMES: 50.00\"", Play.Do("wait 0.6", "show"));
        var mallas = Host.SceneObjects().Where(g => g.name == "MallaMuro(Clone)").ToArray();
        var muros = GameObject.FindGameObjectsWithTag("Muro");
        // Each of the four meshes must match exactly one wall; Single fails if no mesh, or more
        // than one, sits 10 units above a given wall.
        Assert.Equal(4, mallas.Length);
        foreach (var muro in muros)
        {
            var malla = mallas.Single(m => Vector3.Distance(m.transform.position, muro.transform.position + Vector3.up * 10) < 0.01f);
            Assert.Equal(1200, malla.transform.lossyScale.x);
            Assert.Equal(muro.transform.eulerAngles, malla.transform.eulerAngles);
        }
        var pool = GameObject.Find("PoolHumo").transform;
        var humos = Host.SceneObjects().Where(g => g.transform.parent == pool).ToArray();
        Assert.Equal(10, humos.Length);
        Assert.All(humos, h => Assert.True(!h.activeSelf && h.GetComponent<ParticleSystem>() != null));

        // Race.Put places the player at x=100, z=0, heading 90, at rest. The bomb-point group is
        // only activated after that, so its yaw and positions after 0.1 s reflect the new pose.
        Race.Put(Race.Player, 100, 0);
        Race.Named("PuntosInstanciarBombas").SetActive(true);
        Play.Do("wait 0.1");
        var coche = Race.Player.transform.position;
        Assert.Equal(Race.Player.transform.eulerAngles.y, Race.Named("PuntosInstanciarBombas").transform.eulerAngles.y, 0);
        // Distances are taken with y dropped, so only horizontal spread counts. Each of
        // PuntoBomba_1 to PuntoBomba_5 must lie 10 to 20 units from the car.
        foreach (var punto in Enumerable.Range(1, 5).Select(i => GameObject.Find("PuntoBomba_" + i).transform.position))
            Assert.InRange(Vector3.Distance(new Vector3(punto.x, 0, punto.z), new Vector3(coche.x, 0, coche.z)), 10, 20);
    }
}
