/*
 * Checks the drone attack that starts when PuntosInstanciarBombas is switched on. A missile and a
 * ray appear at one of five bomb points. The ray grows, and the missile explodes, pushes a nearby
 * car and leaves a decal. New drops keep coming while old decals go away. A second test checks
 * where the missile does and does not explode.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class DroneTests
{
    static GameObject[] Clones(string prefab) => Host.SceneObjects().Where(g => g.name == prefab + "(Clone)").ToArray();

    [Fact]
    public void OnceActiveTheDroneDropsAMissileAndARayThatExplodeGrowAndGoAway()
    {
        Race.Start();
        Race.Named("PuntosInstanciarBombas").SetActive(true);
        Play.Do("wait 0.02");
        var misil = Clones("MisilDrone").Single();
        var rayo = Clones("RayoDrone").Single();
        // Single also asserts that the missile lies within 0.5 of exactly one bomb point.
        var punto = Enumerable.Range(1, 5).Select(i => GameObject.Find("PuntoBomba_" + i).transform.position)
                              .Single(p => (p - misil.transform.position).magnitude < 0.5f);
        Assert.Equal(punto, rayo.transform.position);
        var ai = Race.Ias[0];
        Race.Of<AICar_Script>(ai).EngineTorque = 0;
        // An AI car is held still 4 units along +x from the point.
        Race.Put(ai, punto.x + 4, punto.z);
        Play.Do("wait 1");
        Assert.Equal(30, rayo.transform.localScale.y, 0);
        Play.Do("wait 2");
        // Unity's == null is true for a destroyed object.
        Assert.True(misil == null);
        var explosion = Clones("ExplosionDrone").Single().transform;
        Assert.Single(Clones("DecalExplosion"));
        // The blast pushes the car along +x, away from the point.
        Assert.True(Race.Body(ai).velocity.x > 0.5f);
        var escala = explosion.localScale.x;
        var giro = explosion.eulerAngles.y;
        Play.Do("wait 0.1");
        Assert.True(explosion.localScale.x > escala);
        Assert.NotEqual(giro, explosion.eulerAngles.y);
        Play.Do("wait 2");
        Assert.Empty(Clones("ExplosionDrone"));
        Assert.Empty(Clones("RayoDrone"));
        Assert.Single(Clones("DecalExplosion"));
        Play.Do("wait 5");
        // Five seconds on, a new missile or decal has appeared.
        Assert.True(Clones("MisilDrone").Length + Clones("DecalExplosion").Length >= 2);
        Play.Do("wait 5");
        // By then the first decal, 0.1 above the bomb point, is gone.
        Assert.DoesNotContain(Clones("DecalExplosion"), d => (d.transform.position - new Vector3(punto.x, 0.1f, punto.z)).magnitude < 0.5f);
    }

    [Fact]
    public void TheDroneMissileDoesNotExplodeOnAWallNamedMuro()
    {
        Race.Start();
        Race.Named("PuntosInstanciarBombas").SetActive(true);
        Play.Do("wait 0.02");
        var misil = Clones("MisilDrone").Single();
        // Held in the air at (600, 5, 0) without gravity or speed, the missile must survive 0.1 s
        // with no explosion.
        misil.transform.position = new Vector3(600, 5, 0);
        Race.Body(misil).useGravity = false;
        Race.Body(misil).velocity = Vector3.zero;
        Play.Do("wait 0.1");
        Assert.True(misil != null);
        Assert.Empty(Clones("ExplosionDrone"));
        Race.Body(misil).useGravity = true;
        // Dropped over the middle of the track with gravity, it explodes within a second.
        misil.transform.position = new Vector3(0, 3, 0);
        Play.Do("wait 1");
        Assert.True(misil == null);
        Assert.Single(Clones("ExplosionDrone"));
    }
}
