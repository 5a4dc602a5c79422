/*
 * Checks car handling through held buttons or tilt, which drive and steer the car. Engine pitch
 * and the speedometer needle follow speed. Surfaces set smoke color and wheel grip, and a skid on
 * oil unmutes its sound. In the air the shadow hides and down force brings the car back, and the
 * mirror camera runs while its button is held. Cars are placed with Race.Put and driven with hold
 * and wait commands.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class DrivingTests
{
    [Fact]
    public void HeldButtonsDriveSteerShiftGearsAndTurnTheNeedle()
    {
        Race.Start();
        var car = Race.Player;
        Play.Do("hold 8 " + Race.Acelerador);
        float speed = Race.Body(car).velocity.magnitude;
        Assert.True(speed > 25, "speed " + speed);
        Assert.True(car.transform.position.x > 100);
        Assert.True(PlayerCar_Script.CurrentGear > 0);
        float pitch = car.GetComponent<AudioSource>().pitch;
        // Engine pitch is abs(RPM) / 3000 + 0.2; for example 4500 RPM gives 1.7.
        Assert.Equal(Mathf.Abs(PlayerCar_Script.EngineRPM / 3000) + 0.2f, pitch, 3);
        Assert.Contains($"sound PlayerCar_1(Clone) motor loop pitch {pitch:0.##}", Play.Do("show"));
        // The needle angle is half the speed in km/h: 20 m/s is 72 km/h, which gives 36 degrees.
        Assert.Equal(PlayerCar_Script.VelocidadRigidbody * 3.6f / 2, Play.Find<IndicadorAnalogico>("HUDVelocimetro").Angle, 2);
        Assert.Contains("rotated", Play.Do("show").Split('\n').First(l => l.Contains("aguja")));
        // From heading 90, facing +x, steering right raises the heading.
        Play.Do("hold 0.5 " + Race.Acelerador + " " + Race.Derecha);
        float rumbo = car.transform.eulerAngles.y;
        Assert.True(rumbo > 100 && rumbo < 270, "heading " + rumbo);
        Play.Do("wait 0.04");
        // 0.04 s after the buttons are released the front wheels are straight again.
        Assert.Equal(0, car.GetComponent<PlayerCar_Script>().FrontLeftWheel.steerAngle);

        // Restarts with a low control sensitivity; the car must still reverse and turn with it.
        Race.Start(() => PlayerPrefs.SetFloat("SensibilidadControles", 0.1f));
        // Braking from a standstill drives backwards, toward negative x.
        Play.Do("hold 2 " + Race.Freno);
        Assert.True(Race.Player.transform.position.x < -1);
        Play.Do("hold 2 " + Race.Acelerador, "hold 1.5 " + Race.Acelerador + " " + Race.Izquierda);
        float izquierda = Race.Player.transform.eulerAngles.y;
        Assert.True(izquierda < 85, "heading " + izquierda);
    }

    [Fact]
    public void TiltSteersWhileTheRightHalfAcceleratesAndTheLeftHalfReverses()
    {
        Race.Start(() => PlayerPrefs.SetString("Control", "Accelerometer"));
        var car = Race.Player;
        // Tilt 0.5 steers right while a touch on the right half of the screen accelerates.
        Play.Do("tilt 0.5", "hold 3 900 600");
        Assert.True(Race.Body(car).velocity.magnitude > 5);
        float rumbo = car.transform.eulerAngles.y;
        Assert.True(rumbo > 95, "heading " + rumbo);
        Race.Put(car, 0, 0);
        // With no tilt, a touch on the left half reverses the car straight back, keeping heading
        // 90.
        Play.Do("tilt 0", "hold 2 300 600");
        Assert.True(car.transform.position.x < -1);
        Assert.Equal(90, car.transform.eulerAngles.y, 1);
    }

    /// <summary>
    /// Single throws unless the car has exactly one audio source with the skid clip.
    /// </summary>
    static AudioSource Derrape(GameObject car) => car.GetComponentsInChildren<AudioSource>().Single(a => a.clip != null && a.clip.name == "derrape");

    [Fact]
    public void SurfacesShowSmokeOilLowersGripAndASkidUnmutesItsSound()
    {
        Race.Start();
        var car = Race.Player;
        var s = car.GetComponent<PlayerCar_Script>();
        // The skid sound loops from the start and is switched by mute, not by starting and
        // stopping it.
        Assert.True(Derrape(car).mute && Derrape(car).loop && Derrape(car).isPlaying);
        // The arguments after the position are heading, speed and height, as the calls in these
        // tests use them.
        Race.Put(car, 200, -100, 0, 25);
        Play.Do("wait 0.06");
        // At speed 25 this surface raises both smoke plumes, in a color other than white.
        Assert.True(s.Humo_Arena_1.activeSelf && s.Humo_Arena_2.activeSelf);
        Assert.NotEqual(Color.white, s.Humo_Arena_1.GetComponent<ParticleSystem>().startColor);
        Race.Put(car, 0, 200, 90, 25);
        Play.Do("wait 0.06");
        Assert.True(s.Humo_Arena_1.activeSelf);
        // A different surface gives white smoke.
        Assert.Equal(Color.white, s.Humo_Arena_1.GetComponent<ParticleSystem>().startColor);
        Assert.Contains("particles RGBA(1, 1, 1, 1)", Play.Do("show").Split('\n').First(l => l.StartsWith("object Humo_Arena_1")));
        Race.Put(car, 0, 200, 90, 10);
        Play.Do("wait 0.06");
        // At speed 10 the smoke stays off, so its speed threshold lies between 10 and 25.
        Assert.False(s.Humo_Arena_1.activeSelf);
        Race.Put(car, 0, 0, 90, 25);
        Play.Do("wait 0.06");
        Assert.False(s.Humo_Arena_1.activeSelf);
        // On the road the sideways grip is 20000.
        Assert.Equal(20000, s.FrontLeftWheel.sidewaysFriction.asymptoteValue);

        // A hard turn at speed skids on the oil, where the grip is low, and not on the road.
        Race.Put(car, -200, 86, 0, 15);
        Play.Do("wait 0.1");
        // On the oil the sideways grip falls to 1000 and the back wheels' forward grip to 5000.
        Assert.Equal(1000, s.FrontLeftWheel.sidewaysFriction.asymptoteValue);
        Assert.Equal(5000, s.BackRightWheel.forwardFriction.asymptoteValue);
        Assert.True(Derrape(car).mute);
        Play.Do("hold 0.8 " + Race.Acelerador + " " + Race.Derecha);
        Assert.False(Derrape(car).mute);
        Race.Put(car, 0, 0, 90);
        Play.Do("wait 0.1");
        Assert.True(Derrape(car).mute);
        Assert.Equal(20000, s.FrontLeftWheel.sidewaysFriction.asymptoteValue);
        Race.Put(car, 0, 0, 90, 15);
        Play.Do("hold 0.8 " + Race.Acelerador + " " + Race.Derecha);
        // The same hard turn on the road, with full grip, keeps the skid muted.
        Assert.True(Derrape(car).mute);
    }

    [Fact]
    public void InTheAirTheShadowHidesAndTheDownForcePullsTheCarBack()
    {
        Race.Start();
        var car = Race.Player;
        var sombra = GameObject.Find("ShadowPlayer");
        Assert.True(sombra.activeSelf);
        // Dropped from height 10 at heading 90 with no speed.
        Race.Put(car, 0, 0, 90, 0, 10);
        Play.Do("wait 0.06");
        Assert.False(sombra.activeSelf);
        Assert.True(Race.Body(car).velocity.y < -0.9f, "fall " + Race.Body(car).velocity.y);
        Play.Do("wait 2");
        Assert.True(sombra.activeSelf);
        // The down force brings the car back to its resting height.
        Assert.Equal(Levels.AlturaCoche, car.transform.position.y, 1);
    }

    [Fact]
    public void WhileTheMirrorButtonIsHeldTheRearCameraIsOnAndMirrored()
    {
        Race.Start();
        var camara = Race.Named("Camara_Retrovisor");
        Assert.False(camara.activeSelf);
        Assert.Contains("camera Camara_Retrovisor", Play.Do("hold 0.1 " + Race.Retrovisor, "show"));
        Assert.True(camara.activeSelf);
        // A negative m00 flips the image left to right.
        Assert.True(camara.GetComponent<Camera>().projectionMatrix.m00 < 0);
        Assert.False(GL.revertBackfacing);
        Play.Do("wait 0.02");
        // The camera goes off within a frame after the button is released.
        Assert.False(camara.activeSelf);
    }
}
