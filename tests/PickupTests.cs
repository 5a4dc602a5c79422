/*
 * Checks the pick-ups by putting the player's car on one, then reading the HUD label and the
 * changed values of the car, its health and its weapons. Timed effects are measured with wait
 * commands. Weapon pick-ups change the weapon index and fire rate at once. Upgrades are permanent
 * and close the picker. The power-up groups and AI cars are checked separately.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PickupTests
{
    // The player's car drives into a pick-up of that tag (its group put out first), then back to
    // the middle of the track; gives the HUD of that frame.
    static string Recoger(string tag)
    {
        var p = Host.SceneObjects().First(g => g.tag == tag);
        // The pick-up's group is switched on, or the pick-up would stay out of the scene.
        p.transform.parent.gameObject.SetActive(true);
        p.SetActive(true);
        // The car is put at the pick-up's own height, heading 90, at rest.
        Race.Put(Race.Player, p.transform.position.x, p.transform.position.z, 90, 0, p.transform.position.y);
        var show = Play.Do("wait 0.02", "show");
        Race.Put(Race.Player, 0, 0);
        return show;
    }

    static PlayerCar_Script Coche => Race.Of<PlayerCar_Script>(Race.Player);
    static DamageManager Vida => Race.Of<DamageManager>(Race.Player);
    static WeaponLauncher Armas => Race.Of<WeaponLauncher>(Race.Player);

    [Fact]
    public void TimedPowerUpsLastTwentySecondsAndHideTheirPickUp()
    {
        Race.Start();
        Assert.Contains("label \"+ SPEED\n20 Sec\"", Recoger("POWERUP_Speed"));
        Assert.Contains("label \"+POWER WEAPON\n20 Sec\"", Recoger("POWERUP_PowerWeapons"));
        Assert.Contains("label \"INVULNERABLE\n20 Sec\"", Recoger("POWERUP_Invulnerable"));
        Assert.False(Host.SceneObjects().First(g => g.tag == "POWERUP_Speed").activeSelf);
        // Speed raises the torque from 250 to 450, both the current and the starting value.
        Assert.Equal(450, Coche.EngineTorque);
        Assert.Equal(450, Coche.EngineTorqueInicial);
        // Power weapon cuts the fire rate from 0.12 to 0.10.
        Assert.Equal(0.10f, Armas.FireRate, 3);
        Vida.ApplyDamage(100);
        // While invulnerable, 100 damage leaves health at 500.
        Assert.Equal(500, Vida.HP);
        // A second invulnerability while the first runs lasts its own twenty seconds.
        Play.Do("wait 10");
        Recoger("POWERUP_Invulnerable");
        // At 20.1 s speed and power weapon have ended, but the second invulnerability, taken at 10
        // s, runs until about 30 s.
        Play.Do("wait 10.1");
        Assert.Equal(250, Coche.EngineTorque);
        Assert.Equal(0.12f, Armas.FireRate, 3);
        Vida.ApplyDamage(100);
        Assert.Equal(500, Vida.HP);
        Play.Do("wait 10");
        Vida.ApplyDamage(100);
        // After 30.1 s damage lands again.
        Assert.Equal(400, Vida.HP);
    }

    [Fact]
    public void HealthTimeAndWeaponPickUpsActAtOnce()
    {
        Race.Start();
        Vida.ApplyDamage(300);
        Assert.Contains("label \"HEALT RECOVERY\"", Recoger("POWERUP_HealthRecovery"));
        // The recovery restores full health, 500.
        Assert.Equal(500, Vida.HP);
        float total = Play.Find<GameLogic>("GameLogic").TiempoTotal;
        Assert.Contains("label \"+TIME\n10 Sec\"", Recoger("POWERUP_Time"));
        // TiempoTotal grows by exactly 10.
        Assert.Equal(total + 10, Play.Find<GameLogic>("GameLogic").TiempoTotal);
        Assert.Contains("label \"LASER\"", Recoger("SeleccionarMisilesSmall"));
        // Weapon pick-ups set the index and the fire rate: laser 1 at 0.12, big missile 2 at 0.5,
        // machine gun 0 at 0.12.
        Assert.Equal((1, 0.12f), (Armas.ArmaSeleccionada, Armas.FireRate));
        Assert.Contains("label \"BIG MISILE\"", Recoger("SeleccionarMisilesGrandes"));
        Assert.Equal((2, 0.5f), (Armas.ArmaSeleccionada, Armas.FireRate));
        // Unlike the speed pick-up, this one stays out after being taken.
        Assert.True(Host.SceneObjects().First(g => g.tag == "SeleccionarMisilesGrandes").activeSelf);
        Play.Do("tap " + Race.Disparo);
        Assert.Single(Host.SceneObjects(), g => g.name == "MisilGrande(Clone)" && g.activeSelf);
        Assert.Contains("label \"MACHINE GUN\"", Recoger("SeleccionarAmetralladora"));
        Assert.Equal((0, 0.12f), (Armas.ArmaSeleccionada, Armas.FireRate));
    }

    [Fact]
    public void PermanentUpgradesLastAndCloseThePicker()
    {
        Race.Start();
        var picker = Race.Named("SeleccionarMejoras");
        Assert.Contains("label \"+POWER ENGINE\"", Recoger("AumentarEngineTorque_GENERAL"));
        Assert.False(picker.activeSelf);
        // The engine upgrade adds 5 to both torques, 250 to 255.
        Assert.Equal((255f, 255f), (Coche.EngineTorque, Coche.EngineTorqueInicial));
        picker.SetActive(true);
        Assert.Contains("label \"+HEALTH\"", Recoger("AumentarSalud_GENERAL"));
        // The health upgrade adds 10 to the general and the current health, 500 to 510.
        Assert.Equal((510, 510), (Vida.HPGeneral, Vida.HP));
        Assert.False(picker.activeSelf);
        picker.SetActive(true);
        Assert.Contains("label \"+POWERUPS DURATION\"", Recoger("AumentarTiempoPowerUps_GENERAL"));
        Assert.False(picker.activeSelf);
        // The duration upgrade adds a tenth: 20 s becomes 22 s and 10 s becomes 11 s.
        Assert.Contains("label \"+ SPEED\n22 Sec\"", Recoger("POWERUP_Speed"));
        Assert.Contains("label \"+TIME\n11 Sec\"", Recoger("POWERUP_Time"));
    }

    [Fact]
    public void ThreeOfTheThirtyGroupsAreOutAndThePickUpsBob()
    {
        Race.Start();
        var grupos = Host.SceneObjects().Where(g => g.name.StartsWith("GruposPOWERUPS_")).ToArray();
        Assert.Equal(30, grupos.Length);
        // Substring(15) skips "GruposPOWERUPS_", leaving the group number 1 to 30.
        var fuera = grupos.Where(g => g.activeSelf).Select(g => int.Parse(g.name.Substring(15))).OrderBy(n => n).ToArray();
        Assert.Equal(3, fuera.Length);
        // (n - 1) / 5 puts groups in blocks of five, 0 for 1–5 up to 5 for 26–30; the three active
        // groups must be in three different blocks of the same parity, e.g. 2, 14 and 23 in blocks
        // 0, 2 and 4.
        Assert.True(fuera.Select(n => (n - 1) / 5).Distinct().Count() == 3 && fuera.All(n => (n - 1) / 5 % 2 == (fuera[0] - 1) / 5 % 2));
        var p = grupos.First(g => g.activeSelf).transform.GetChild(0);
        float y = p.position.y;
        Play.Do("wait 1");
        Assert.NotEqual(y, p.position.y);
        // The bobbing keeps the pick-up between heights -4 and 6.
        Assert.InRange(p.position.y, -4, 6);
    }

    [Fact]
    public void AiCarsDoNotTakePickUps()
    {
        Race.Start();
        var p = Host.SceneObjects().First(g => g.tag == "POWERUP_Speed");
        p.transform.parent.gameObject.SetActive(true);
        Race.Put(Race.Ias[0], p.transform.position.x, p.transform.position.z, 90, 0, p.transform.position.y);
        Play.Do("wait 0.02");
        // An AI car on the pick-up leaves it out and the player's torque at 250.
        Assert.True(p.activeSelf);
        Assert.Equal(250, Coche.EngineTorque);
    }
}
