/*
 * Checks the race weapons, pooled bullets, hits, explosions, AI car destruction and the turret.
 * Cars are placed with Race.Put, time passes through timed commands, and results are read from
 * health, pool objects and scene clones. Bullets are inactive "(Clone)" objects created at start
 * and switched on for each shot. Hits leave effect clones that go away on a timer.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CombatTests
{
    /// <summary>
    /// Pooled and spawned instances carry the prefab name followed by "(Clone)".
    /// </summary>
    static GameObject[] Balas(string prefab) => Host.SceneObjects().Where(g => g.name == prefab + "(Clone)").ToArray();

    // An AI car that stays where it is put.
    static GameObject Blanco(int i, float x, float z)
    {
        var ai = Race.Ias[i];
        // Zero torque keeps the AI car from driving off along its waypoints.
        Race.Of<AICar_Script>(ai).EngineTorque = 0;
        Race.Put(ai, x, z);
        return ai;
    }

    [Fact]
    public void TheFireButtonShootsPooledBulletsAtTheFireRateWithTheMuzzleFlash()
    {
        Race.Start();
        var flash = Race.Named("Flash").GetComponent<Renderer>();
        var punto = Race.Named("PuntoDisparo").transform;
        // The machine gun pool holds eight bullets, all created and switched off before any shot.
        Assert.Equal(8, Balas("BalaAmetralladora").Length);
        Assert.All(Balas("BalaAmetralladora").Concat(Balas("BalaLaser")).Concat(Balas("MisilGrande")), b => Assert.False(b.activeSelf));
        Assert.False(flash.enabled);
        // The accelerator's left edge is beside the fire button, not under it.
        Play.Do("tap 1100 300");
        Assert.All(Balas("BalaAmetralladora"), b => Assert.False(b.activeSelf));
        // A touch that begins on the fire button and lasts one frame fires one bullet and lights
        // the flash.
        Input.SetTouches(new Touch { position = new Vector2(1003, 289), phase = TouchPhase.Began });
        Host.Frame();
        Assert.True(flash.enabled);
        Assert.Single(Balas("BalaAmetralladora"), b => b.activeSelf);
        Play.Do("hold 0.5 " + Race.Disparo);
        // At the default fire rate of 0.12 s, 0.5 s adds about four shots; bullets still in flight
        // count too, so 4 or 5 are active.
        Assert.InRange(Balas("BalaAmetralladora").Count(b => b.activeSelf), 4, 5);
        var bala = Balas("BalaAmetralladora").First(b => b.activeSelf);
        Assert.True(bala.transform.position.x > punto.position.x + 1);
        Play.Do("wait 0.2");
        Assert.False(flash.enabled);
        Play.Do("wait 2");
        Assert.All(Balas("BalaAmetralladora"), b => Assert.False(b.activeSelf));
        // A bullet that goes back to its pool is moved back to the firing point.
        Assert.Equal(punto.position, bala.transform.position);
    }

    [Fact]
    public void ABulletHitDamagesShowsItsEffectPlaysTheHitSoundAndGoesBackToItsPool()
    {
        Race.Start();
        // The car is turned half way between two axes: the shot leaves it and hits what is ahead.
        Race.Put(Race.Player, 0, -200, 45);
        // The offset (10.6, 10.6) from the player lies on its 45 degree heading, about 15 units
        // ahead.
        var ai = Blanco(0, 10.6f, -189.4f);
        Play.Do("tap " + Race.Disparo, "wait 1");
        // AI cars start at 30 health, so the one bullet took 20.
        Assert.Equal(10, Race.Of<DamageManager>(ai).HP);
        Assert.Equal(500, Race.Of<DamageManager>(Race.Player).HP);
        Assert.NotEmpty(Balas("ImpactoBala"));
        Assert.All(Balas("BalaAmetralladora"), b => Assert.False(b.activeSelf));
        Assert.Contains(ai.GetComponentsInChildren<AudioSource>().SelectMany(a => a.played), c => c != null && c.name == "impacto_bala");
        Play.Do("wait 1.1");
        // The impact effect is removed somewhere between 1 and 2.1 s after the hit.
        Assert.Empty(Balas("ImpactoBala"));
    }

    [Fact]
    public void TheBigMissilesExplosionDamagesAndPushesWhatIsInItsRadius()
    {
        Race.Start();
        // Selects the big missile through the same message a weapon pick-up uses.
        GameObject.Find("ManejadorPowerUps").SendMessage("ReceptorPOWERUP", "SeleccionarMisilesGrandes");
        var cerca = Blanco(0, 25, -200);
        var lado = Blanco(1, 28, -190);
        var lejos = Blanco(2, 80, -200);
        Play.Do("tap " + Race.Disparo);
        Assert.Single(Balas("MisilGrande"), b => b.activeSelf);
        Play.Do("wait 1.2");
        var explosion = Balas("ExplosionMisil").Single().transform.position;
        // Both cars near the blast lose 15 of their 30; the car at x 80 is outside the radius and
        // untouched.
        Assert.Equal(15, Race.Of<DamageManager>(cerca).HP);
        Assert.Equal(15, Race.Of<DamageManager>(lado).HP);
        Assert.Equal(30, Race.Of<DamageManager>(lejos).HP);
        Assert.Equal(500, Race.Of<DamageManager>(Race.Player).HP);
        // A positive dot product means the push points away from the blast.
        Assert.True(Vector3.Dot(Race.Body(lado).velocity, lado.transform.position - explosion) > 0);
        Assert.Equal(Vector3.zero, Race.Body(lejos).velocity);
    }

    [Fact]
    public void ADestroyedAiCarCountsAndComesBackAtTheRespawnPointWithItsHealth()
    {
        Race.Start();
        var ai = Race.Ias[5];
        var s = Race.Of<AICar_Script>(ai);
        s.ActiveWaypoint = GameObject.Find("WayPoint3").GetComponent<DirectionalWaypoint>();
        // Put at y -48, below the track, the car is destroyed within the next frames.
        Race.Put(ai, 0, 0, 90, 0, -48);
        Play.Do("wait 0.02");
        Assert.Equal(1, VariablesGlobales.VehiculosDestruidos);
        // The respawn sends the car back to WayPoint1 from whatever waypoint it had.
        Assert.Equal("WayPoint1", s.ActiveWaypoint.name);
        Assert.NotEmpty(Balas("Explosion"));
        Assert.Equal(GameObject.Find("PuntoRespawn").transform.position.x, ai.transform.position.x, 0);
        Assert.Equal(GameObject.Find("PuntoRespawn").transform.position.z, ai.transform.position.z, 0);
        Play.Do("wait 0.02");
        // Full health comes back a few frames after the respawn.
        Assert.Equal(30, Race.Of<DamageManager>(ai).HP);
        Assert.Contains("VEHICLES: 1", Play.Do("show"));
    }

    [Fact]
    public void TheTurretFacingThePlayerInRangeFiresItsPooledBulletsAtHim()
    {
        Race.Start();
        Race.Put(Race.Player, 200, 0, 0);
        Play.Do("wait 4");
        Assert.All(Balas("BalaTorreta"), b => Assert.False(b.activeSelf));
        var torreta = GameObject.Find("Torreta").transform;
        var hacia = (Race.Player.transform.position - torreta.position).normalized;
        // A dot product above 0.99 means within about 8 degrees: after 4 s the turret faces the
        // player but has not fired yet.
        Assert.True(Vector3.Dot(torreta.forward, hacia) > 0.99f);
        Play.Do("wait 1.2");
        Assert.Single(Balas("BalaTorreta"), b => b.activeSelf);
        Play.Do("wait 2");
        Assert.True(Race.Of<DamageManager>(Race.Player).HP < 500);
        // At the middle of the track the player is out of the turret's range, so health stays the
        // same.
        Race.Put(Race.Player, 0, 0);
        int vida = Race.Of<DamageManager>(Race.Player).HP;
        Play.Do("wait 3");
        Assert.Equal(vida, Race.Of<DamageManager>(Race.Player).HP);
    }
}
