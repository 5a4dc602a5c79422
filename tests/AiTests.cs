/*
 * Exercises the AI cars in a started race. Each test places a car or the player with Race.Put and
 * advances game time with Play.Do("wait …"). It then checks the front-left wheel's motor torque,
 * the active waypoint, the heading and speed, or the health bar's scale and screen position.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class AiTests
{
    static float Motor(GameObject ai) => Race.Of<AICar_Script>(ai).FrontLeftWheel.motorTorque;

    [Fact]
    public void AiCarsDriveTheirRouteSlowingNearAWaypointAndMovingOnWithinReach()
    {
        Race.Start();
        var ai = Race.Ias[0];
        var s = Race.Of<AICar_Script>(ai);
        Assert.Equal("WayPoint1", s.ActiveWaypoint.name);
        Play.Do("wait 0.1");
        Assert.Equal(350, Motor(ai));
        Race.Put(ai, 120, -200);
        Play.Do("wait 0.04");
        // Placed at (120, -200) near the waypoint, the car's torque falls to a fifth of 350, that
        // is 70, compared to two decimal places.
        Assert.Equal(350 * 0.2f, Motor(ai), 2);
        Race.Put(ai, 160, -200);
        Play.Do("wait 0.02");
        Assert.Equal("WayPoint2", s.ActiveWaypoint.name);
        Play.Do("wait 12");
        Assert.NotEqual("WayPoint2", s.ActiveWaypoint.name);
        Assert.True(ai.transform.position.z > -150, "position " + ai.transform.position);
        Assert.True(Race.Body(ai).velocity.magnitude > 10);
    }

    [Fact]
    public void AStuckAiCarBacksOutAfterTwoSecondsThenDrivesOn()
    {
        Race.Start();
        var ai = Race.Ias[0];
        var s = Race.Of<AICar_Script>(ai);
        s.EngineTorque = 1;
        Race.Put(ai, -20, -205);
        Play.Do("wait 1.5");
        Assert.Equal(1, Motor(ai));
        Play.Do("wait 1");
        // At 1.5 s the stuck car still drives forward with EngineTorque 1. By 2.5 s it is past the
        // two-second mark and the torque is negated to -1.
        Assert.Equal(-1, Motor(ai));
        s.EngineTorque = 300;
        Play.Do("wait 0.5");
        // Raising EngineTorque while backing out gives -300, so the reverse torque follows the
        // current EngineTorque rather than a value fixed when reversing began.
        Assert.Equal(-300, Motor(ai));
        Assert.True(Vector3.Dot(Race.Body(ai).velocity, ai.transform.forward) < -1);
        Play.Do("wait 1.5");
        Assert.Equal(300, Motor(ai));
    }

    [Fact]
    public void AnAiCarChasesThePlayerOncePerseguirPlayerIsSet()
    {
        Race.Start();
        var ai = Race.Ias[16];
        Race.Put(Race.Player, 0, 100);
        Race.Put(ai, -100, -100);
        Race.Of<AICar_Script>(ai).PerseguirPlayer = true;
        Play.Do("wait 3");
        var hacia = (Race.Player.transform.position - ai.transform.position).normalized;
        Assert.True(Vector3.Dot(ai.transform.forward, hacia) > 0.9f);
        Assert.True(Vector3.Distance(ai.transform.position, Race.Player.transform.position) < 200);
    }

    [Fact]
    public void TheHealthBarFollowsTheAiCarsHp()
    {
        Race.Start();
        var ai = Race.Ias[3];
        var barra = ai.transform.Find("BarraSalud");
        Assert.Equal(30, Race.Of<DamageManager>(ai).HP);
        Assert.Equal(30, barra.localScale.x);
        Race.Of<DamageManager>(ai).ApplyDamage(12);
        Play.Do("wait 0.02");
        // The bar's x scale tracks HP one to one: 30 less 12 damage gives 18 after a short wait.
        Assert.Equal(18, barra.localScale.x);
        var pantalla = Camera.main.WorldToScreenPoint(barra.position);
        Assert.Contains($"object BarraSalud at ({pantalla.x:0}, {pantalla.y:0}) scale (18, 1, 1)", Play.Do("show"));
    }
}
