/*
 * Checks DirectionalWaypoint on the default circuit: its distance to a point, the waypoint it
 * returns inside and outside a 50 reach, and that WayPoint8 loops back to WayPoint1.
 */
using UnityEngine;
using Xunit;

public class WaypointTests
{
    [Fact]
    public void AWaypointGivesItsDistanceItsSuccessorWithinReachAndItselfOutOfReach()
    {
        Race.Start();
        var primero = GameObject.Find("WayPoint1").GetComponent<DirectionalWaypoint>();
        Assert.Equal(50, primero.CalculateDistance(new Vector3(200, 0, -150)), 3);
        Assert.Equal("WayPoint2", primero.CalculateTargetPosition(new Vector3(200, 0, -160), 50).name);
        // At exactly distance 50 with reach 50, the waypoint returns itself.
        Assert.Same(primero, primero.CalculateTargetPosition(new Vector3(200, 0, -150), 50));
        Assert.Same(primero, primero.CalculateTargetPosition(new Vector3(100, 0, -200), 50));
        Assert.Same(primero, GameObject.Find("WayPoint8").GetComponent<DirectionalWaypoint>().NextWaypoint);
    }
}
