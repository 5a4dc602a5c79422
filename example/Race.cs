// The race level, one builder for the five circuits, and the prefabs that the race loads with
// Resources.Load or holds in inspector fields. The track is a flat square loop of 400 m a side:
// the start line on its south side heading east, the two lap triggers on the south and north
// sides, two waypoint routes around it, walls at the ground's edge and a kill zone below.
using UnityEngine;

public static partial class Levels
{
    /// <summary>
    /// All five names go to the same builder, so every circuit builds an identical scene.
    /// </summary>
    public static readonly string[] Circuitos = { "DEATH-ARENA", "WAR-RING", "COAL-MINE", "JUMP-DEATH-ARENA", "DIRTY-SNOW" };
    /// <summary>
    /// This spawn height is shared by the start point, the respawn point and the grid points.
    /// </summary>
    public const float AlturaCoche = 0.7f;
    /// <summary>
    /// The start sits at the middle of the south side, where z = -200 and the loop runs from x =
    /// -200 to 200.
    /// </summary>
    public static readonly Vector3 Salida = new Vector3(0, AlturaCoche, -200);
    /// <summary>
    /// Torreta stands 30 m outside the east side, which lies at x = 200, level with that side's
    /// midpoint.
    /// </summary>
    public static readonly Vector3 PosicionTorreta = new Vector3(230, 1, 0);

    /// <summary>
    /// RegisterRace builds this once and every Carrera build reuses it, so the race can be built
    /// only after Register has run.
    /// </summary>
    static Prefabs efectos;

    static void RegisterRace()
    {
        foreach (var c in Circuitos) Host.RegisterLevel(c, Carrera);
        // The effects are built before the cars because the cars' weapon and damage fields point
        // at them.
        efectos = Efectos();
        // Each of the twenty player cars is its own prefab, registered under its number. The IA
        // car is a single prefab under one path.
        for (int i = 1; i <= 20; i++) Host.RegisterResource("Coches/Player/PlayerCar_" + i, CochePlayer(i, efectos));
        Host.RegisterResource("Coches/IA/PlayerCarIA", CocheIA(efectos.explosion));
    }

    sealed class Prefabs
    {
        public GameObject explosion, impacto, explosionMisil, balaAmetralladora, balaLaser, misilGrande, balaTorreta;
        public GameObject misilDrone, rayoDrone, malla, humo;
    }

    /// <summary>
    /// Builds a visible effect that carries an AutoDestruir with nTime set to the given seconds.
    /// </summary>
    static GameObject Efecto(string name, float segundos)
    {
        var go = Host.Prefab(name);
        go.AddComponent<MeshRenderer>().sharedMaterial = Mat(name);
        go.AddComponent<AutoDestruir>().nTime = segundos;
        return go;
    }

    /// <summary>
    /// Every bullet shares the same body: tag Bullet, a 0.1-mass rigidbody without gravity, a 0.3 ×
    /// 0.3 × 0.6 box, Lifetime 2 and Speed 80. Only the damage, the effect and the explosive flag
    /// differ.
    /// </summary>
    static GameObject Bala(string name, int dano, GameObject efecto, bool explosiva)
    {
        var go = Host.Prefab(name);
        go.tag = "Bullet";
        var rb = go.AddComponent<Rigidbody>();
        rb.useGravity = false;
        rb.mass = 0.1f;
        Box(go, new Vector3(0.3f, 0.3f, 0.6f));
        go.AddComponent<MeshRenderer>().sharedMaterial = Mat(name);
        var mover = go.AddComponent<MoverBullet>();
        mover.Lifetime = 2;
        mover.Speed = 80;
        go.AddComponent<BulletRespawn>();
        var d = go.AddComponent<Damage>();
        d.CantidadDamage = dano;
        d.Effect = efecto;
        d.Explosive = explosiva;
        return go;
    }

    /// <summary>
    /// Each object is built before the bullet or component that holds it. ImpactoBala and
    /// ExplosionMisil come before the four bullets, the decal before ExplosionDrone, and
    /// ExplosionDrone before MisilDrone.
    /// </summary>
    static Prefabs Efectos()
    {
        var p = new Prefabs();
        p.explosion = Efecto("Explosion", 2);
        p.impacto = Efecto("ImpactoBala", 1);
        p.explosionMisil = Efecto("ExplosionMisil", 2);
        // Of the effects, only ExplosionMisil carries DamageExplosion, with radius 20, force 1000
        // and damage 15.
        var de = p.explosionMisil.AddComponent<DamageExplosion>();
        de.ExplosionRadius = 20;
        de.ExplosionForce = 1000;
        de.Damage = 15;
        p.balaAmetralladora = Bala("BalaAmetralladora", 20, p.impacto, false);
        p.balaLaser = Bala("BalaLaser", 30, p.impacto, false);
        // MisilGrande has CantidadDamage 0. It is flagged explosive, and its effect is
        // ExplosionMisil with the DamageExplosion above.
        p.misilGrande = Bala("MisilGrande", 0, p.explosionMisil, true);
        p.balaTorreta = Bala("BalaTorreta", 10, p.impacto, false);

        // The decal is held only by ExplosionDrone's rotation component and is not stored in
        // Prefabs.
        var decal = Efecto("DecalExplosion", 10);
        // Unlike the objects built by Efecto, ExplosionDrone gets no AutoDestruir.
        var explosionDrone = Host.Prefab("ExplosionDrone");
        explosionDrone.AddComponent<MeshRenderer>().sharedMaterial = Mat("ExplosionDrone");
        var rot = explosionDrone.AddComponent<ManejadorRotacionExplosionDronePredator>();
        rot.RotacionIzquierda = true;
        rot.MaximoSize = 30;
        rot.DecallExplosion = decal;
        // MisilDrone has a mass-10 rigidbody with gravity left on. Its Explosivo uses radius 15,
        // power 500 and ExplosionDrone as the effect.
        p.misilDrone = Host.Prefab("MisilDrone");
        p.misilDrone.AddComponent<Rigidbody>().mass = 10;
        Box(p.misilDrone, new Vector3(0.6f, 1.5f, 0.6f));
        var ex = p.misilDrone.AddComponent<Explosivo>();
        ex.radius = 15;
        ex.power = 500;
        ex.Effect = explosionDrone;
        p.rayoDrone = Host.Prefab("RayoDrone");
        // RayoDrone is stretched to 3 × 40 × 3 and carries an AutoDestruir of 3 seconds.
        p.rayoDrone.transform.localScale = new Vector3(3, 40, 3);
        p.rayoDrone.AddComponent<MeshRenderer>().sharedMaterial = Mat("RayoDrone");
        p.rayoDrone.AddComponent<ManejadorRayoDronePredator>();
        p.rayoDrone.AddComponent<AutoDestruir>().nTime = 3;
        p.malla = Host.Prefab("MallaMuro");
        p.malla.AddComponent<MeshRenderer>().sharedMaterial = Mat("muro");
        p.humo = Host.Prefab("Humo");
        p.humo.AddComponent<ParticleSystem>();
        return p;
    }

    // Four wheels under a body, with their meshes that follow them.
    static WheelCollider[] Ruedas(GameObject coche)
    {
        // The array order here (front-left, front-right, rear-left, rear-right) is the order in
        // which CochePlayer and CocheIA read r[0] to r[3].
        var nombres = new[] { "DelanteraIzquierda", "DelanteraDerecha", "TraseraIzquierda", "TraseraDerecha" };
        var ruedas = new WheelCollider[4];
        for (int i = 0; i < 4; i++)
        {
            // Even indices go left, and the first two go forward. For example, i = 0 gives (-0.8,
            // -0.3, 1.3) and i = 3 gives (0.8, -0.3, -1.3).
            float x = i % 2 == 0 ? -0.8f : 0.8f, z = i < 2 ? 1.3f : -1.3f;
            ruedas[i] = At(Obj("Rueda" + nombres[i], coche.transform), x, -0.3f, z).AddComponent<WheelCollider>();
            // The rim stands at the same local point as its wheel collider and is linked to it.
            // Show skips wheel colliders, so only the rims, which have renderers, can be listed as
            // objects.
            var llanta = At(Obj("Llanta" + nombres[i], coche.transform), x, -0.3f, z);
            llanta.AddComponent<MeshRenderer>().sharedMaterial = Mat("llanta");
            llanta.AddComponent<WheelAlignment_Script>().CorrespondingCollider = ruedas[i];
        }
        return ruedas;
    }

    /// <summary>
    /// This body is shared by player and IA cars. Only the name, tag and mass differ; the box, the
    /// motor clip and the Collisionador clips are the same for both.
    /// </summary>
    static GameObject Carroceria(string name, string tag, float masa)
    {
        var coche = Host.Prefab(name);
        coche.tag = tag;
        coche.AddComponent<Rigidbody>().mass = masa;
        // The 1.8 × 0.8 × 4 box has its centre raised 0.3, so it spans local y from -0.1 to 0.7.
        Box(coche, new Vector3(1.8f, 0.8f, 4)).center = new Vector3(0, 0.3f, 0);
        coche.AddComponent<MeshRenderer>().sharedMaterial = Mat(name);
        var motor = Sound(coche, "motor");
        // The motor clip both loops and plays on awake, so each car built from this body appears
        // in Show as a looping motor sound.
        motor.loop = motor.playOnAwake = true;
        var choque = coche.AddComponent<Collisionador>();
        choque.ClipGolpe = Clip("golpe");
        choque.ClipImpactoBala = Clip("impacto_bala");
        return coche;
    }

    static GameObject CochePlayer(int n, Prefabs p)
    {
        // Player cars carry the Player tag and mass 100, half of the IA car's 200.
        var coche = Carroceria("PlayerCar_" + n, "Player", 100);
        var r = Ruedas(coche);
        // Humo_Arena_1 and Humo_Arena_2 sit behind the rear wheels at z = -2.2 with the same start
        // colour, which Show prints after "particles".
        var humo1 = At(Obj("Humo_Arena_1", coche.transform), -0.8f, -0.5f, -2.2f);
        var humo2 = At(Obj("Humo_Arena_2", coche.transform), 0.8f, -0.5f, -2.2f);
        humo1.AddComponent<ParticleSystem>().startColor = new Color(0.76f, 0.6f, 0.42f, 1);
        humo2.AddComponent<ParticleSystem>().startColor = new Color(0.76f, 0.6f, 0.42f, 1);
        var armas = Obj("Armas", coche.transform);
        var flashes = Obj("Flashes", armas.transform);
        // The two flash objects sit at z = 2.2, and PuntoDisparo is 0.4 further forward at z =
        // 2.6, centred.
        At(Obj("Flash", flashes.transform), -0.3f, 0.5f, 2.2f).AddComponent<MeshRenderer>();
        At(Obj("Flash_2", flashes.transform), 0.3f, 0.5f, 2.2f).AddComponent<MeshRenderer>();
        At(Obj("PuntoDisparo", armas.transform), 0, 0.5f, 2.6f);
        Obj("PuntoReferenciaMisiles", coche.transform);
        At(Obj("ShadowPlayer", coche.transform), 0, -0.65f, 0).AddComponent<MeshRenderer>();
        var retrovisor = At(Obj("Camara_Retrovisor", coche.transform), 0, 1, 0);
        // Turned 180 degrees about y, Camara_Retrovisor faces backward from the car.
        retrovisor.transform.localRotation = Quaternion.Euler(0, 180, 0);
        retrovisor.AddComponent<Retrovisor>();

        var s = coche.AddComponent<PlayerCar_Script>();
        s.FrontLeftWheel = r[0]; s.FrontRightWheel = r[1]; s.BackLeftWheel = r[2]; s.BackRightWheel = r[3];
        // Six ratios, from 4.31 in the first slot down to 0.93 in the last.
        s.GearRatio = new[] { 4.31f, 2.71f, 1.88f, 1.41f, 1.13f, 0.93f };
        s.clipDerrape = Clip("derrape");
        s.Humo_Arena_1 = humo1;
        s.Humo_Arena_2 = humo2;
        var dm = coche.AddComponent<DamageManager>();
        dm.effect = p.explosion;
        dm.hitsound = Clip("golpe");
        var w = coche.AddComponent<WeaponLauncher>();
        // Slots 0 to 2 hold BalaAmetralladora, BalaLaser and MisilGrande, in that order.
        w.PrefabBullet_0 = p.balaAmetralladora;
        w.PrefabBullet_1 = p.balaLaser;
        w.PrefabBullet_2 = p.misilGrande;
        w.FireRate = 0.12f;
        w.FlashActivo = true;
        w.MaterialOriginalFlash = Mat("flash");
        w.MaterialLaser = Mat("laser");
        w.MaterialPlasma = Mat("plasma");
        return coche;
    }

    static GameObject CocheIA(GameObject explosion)
    {
        var coche = Carroceria("PlayerCarIA", "PlayerIA", 200);
        var r = Ruedas(coche);
        var sombra = At(Obj("ShadowIA", coche.transform), 0, -0.65f, 0);
        sombra.AddComponent<MeshRenderer>();
        // BarraSalud floats 2 units above the body and is handed to ManejadorBarraSaludIA.
        var barra = At(Obj("BarraSalud", coche.transform), 0, 2, 0);
        barra.AddComponent<MeshRenderer>().sharedMaterial = Mat("barra_salud");
        var s = coche.AddComponent<AICar_Script>();
        s.FrontLeftWheel = r[0]; s.FrontRightWheel = r[1]; s.BackLeftWheel = r[2]; s.BackRightWheel = r[3];
        s.CentroDeMasa = -0.9f;
        s.DivisorDrag = 100;
        s.EngineTorque = 300;
        s.GiroMaximo = 25;
        // "WayPoint1" is the name of the first point built by Ruta("", 200). The points of the 180
        // route end in "_2", and no field here names them.
        s.WaypointString = "WayPoint1";
        s.Shadow = sombra;
        var dm = coche.AddComponent<DamageManager>();
        // HP and HPGeneral both start at 30.
        dm.HP = dm.HPGeneral = 30;
        dm.effect = explosion;
        dm.WaypointString = "WayPoint1";
        coche.AddComponent<ManejadorBarraSaludIA>().BarraSalud = barra;
        return coche;
    }

    /// <summary>
    /// Places a box at a world position with no parent. Callers pass "Untagged" rather than null
    /// when they want no real tag.
    /// </summary>
    static GameObject Solido(string name, string tag, Vector3 centro, Vector3 tamano, bool trigger = false)
    {
        var go = At(Obj(name, null, tag), centro.x, centro.y, centro.z);
        Box(go, tamano, trigger);
        return go;
    }

    // A route of waypoints around the square, each naming the next; the last names the first.
    static void Ruta(string sufijo, float lado)
    {
        // Seen from above, the eight points run counterclockwise from the south-east corner: east
        // midpoint, north-east, north midpoint, north-west, west midpoint, south-west, south
        // midpoint. With lado 200 they lie on the track, and with 180 they lie 20 m inside it.
        var puntos = new[] { new Vector3(lado, 0, -lado), new Vector3(lado, 0, 0), new Vector3(lado, 0, lado), new Vector3(0, 0, lado),
                             new Vector3(-lado, 0, lado), new Vector3(-lado, 0, 0), new Vector3(-lado, 0, -lado), new Vector3(0, 0, -lado) };
        var ruta = new DirectionalWaypoint[puntos.Length];
        for (int i = 0; i < puntos.Length; i++)
            ruta[i] = At(Obj("WayPoint" + (i + 1) + sufijo), puntos[i].x, 0, puntos[i].z).AddComponent<DirectionalWaypoint>();
        // The modulo closes the loop: the eighth point names the first as its next.
        for (int i = 0; i < ruta.Length; i++) ruta[i].NextWaypoint = ruta[(i + 1) % ruta.Length];
    }

    /// <summary>
    /// Maps a fraction of the 1600 m perimeter (four sides of 400) to a point on the centre line,
    /// going east from the start, then north, west and south. For t = 0.5, d = 800 falls in the
    /// third branch and gives (200 - 200, 0, 200) = (0, 0, 200), the north midpoint.
    /// </summary>
    static Vector3 PuntoDeRuta(float t)
    {
        // t in [0, 1) around the loop, from the start line heading east.
        float d = t * 1600, s = 200;
        if (d < 200) return new Vector3(d, 0, -s);
        if (d < 600) return new Vector3(s, 0, -s + (d - 200));
        if (d < 1000) return new Vector3(s - (d - 600), 0, s);
        if (d < 1400) return new Vector3(-s, 0, s - (d - 1000));
        return new Vector3(-s + (d - 1400), 0, -s);
    }

    /// <summary>
    /// The eight tags are handed out in turn. Across 30 power-ups, the first six tags are used four
    /// times and the last two three times.
    /// </summary>
    static readonly string[] TagsPowerUps = { "POWERUP_Speed", "POWERUP_HealthRecovery", "POWERUP_PowerWeapons", "POWERUP_Invulnerable",
                                              "POWERUP_Time", "SeleccionarAmetralladora", "SeleccionarMisilesSmall", "SeleccionarMisilesGrandes" };

    /// <summary>
    /// Builds a 4 m trigger cube with a PowerUp component and a material named after its tag.
    /// </summary>
    static GameObject Recogible(string name, string tag, Transform parent, Vector3 pos)
    {
        var go = At(Obj(name, parent, tag), pos.x, pos.y, pos.z);
        Box(go, new Vector3(4, 4, 4), true);
        go.AddComponent<MeshRenderer>().sharedMaterial = Mat(tag);
        go.AddComponent<PowerUp>();
        return go;
    }

    static void Carrera()
    {
        Common();
        var p = efectos;
        // The camera stands 600 behind and 350 above the centre, pitched 30 degrees down.
        var cam = MainCamera(0, 350, -600);
        cam.transform.rotation = Quaternion.Euler(30, 0, 0);

        // The ground, its surfaces, the walls, the kill zone and the lap triggers.
        Solido("Suelo", "Carretera", new Vector3(0, -0.5f, 0), new Vector3(1200, 1, 1200));
        // The ground's top is at y = 0. These patches are centred at -0.45, so their tops stand
        // 0.05 above it: Arena on the east side, Nieve at the north midpoint and ManchaAceite on
        // the west side.
        Solido("Arena", "Arena", new Vector3(200, -0.45f, -100), new Vector3(60, 1, 60));
        Solido("Nieve", "Nieve", new Vector3(0, -0.45f, 200), new Vector3(60, 1, 60));
        Solido("ManchaAceite", "ManchaAceite", new Vector3(-200, -0.45f, 100), new Vector3(30, 1, 30));
        // Each wall is a unit box scaled to its size, the west and east ones turned 90 degrees.
        for (int i = 0; i < 4; i++)
        {
            // i = 0 and 1 give the walls at x = -600 and x = 600, turned 90 degrees; i = 2 and 3
            // give the ones at z = -600 and z = 600. Each is 1200 long, 10 high and 2 thick,
            // standing on the ground's edge.
            bool eje = i < 2;
            float lado = i % 2 == 0 ? -600 : 600;
            var muro = Solido("Muro", "Muro", eje ? new Vector3(lado, 5, 0) : new Vector3(0, 5, lado), Vector3.one);
            muro.transform.localScale = new Vector3(1200, 10, 2);
            if (eje) muro.transform.rotation = Quaternion.Euler(0, 90, 0);
        }
        // The kill trigger is 4000 square and is centred 50 below the ground.
        Solido("Aniquilador", "Untagged", new Vector3(0, -50, 0), new Vector3(4000, 10, 4000), true).AddComponent<ManejadorAniquilador>();
        // Posicionador crosses the south side 10 m past the start, spanning z from -230 to -170.
        // Posicionador_2 crosses the north side and is told apart by its flag.
        Solido("Posicionador", "Untagged", new Vector3(10, 2, -200), new Vector3(2, 10, 60), true).AddComponent<EstadoPosicionador>();
        Solido("Posicionador_2", "Untagged", new Vector3(0, 2, 200), new Vector3(2, 10, 60), true).AddComponent<EstadoPosicionador>().Posicionador_2 = true;

        Ruta("", 200);
        Ruta("_2", 180);
        // With yaw 90 its forward is +x, so the respawn point faces east, 100 m behind the start.
        var respawn = At(Obj("PuntoRespawn"), -100, AlturaCoche, -200);
        respawn.transform.rotation = Quaternion.Euler(0, 90, 0);
        for (int i = 1; i <= 17; i++)
        {
            // Spots pair up in columns 10 m apart, going west from x = -20 and alternating z =
            // -205 and -195. For example, Punto_1 is at (-20, -205), Punto_2 at (-20, -195) and
            // Punto_17 at (-100, -205).
            var punto = At(Obj("Punto_" + i), -20 - 10 * ((i - 1) / 2), AlturaCoche, (i % 2 == 0 ? -195 : -205));
            punto.transform.rotation = Quaternion.Euler(0, 90, 0);
        }
        // Punto_23 marks the start point itself, facing east.
        At(Obj("Punto_23"), Salida.x, Salida.y, Salida.z).transform.rotation = Quaternion.Euler(0, 90, 0);

        // The HUD that the player's car finds.
        foreach (var n in new[] { "ControlACELERADOR", "ControlFRENAR", "ControlIZQUIERDA", "ControlDERECHA",
                                  "ControlMitadDerecha", "ControlMitadIzquierda", "ControlDISPARO", "ControlRETROVISOR" })
            Gui(n);
        var hud = Obj("HUDVelocimetro").AddComponent<IndicadorAnalogico>();
        hud.TextureVelocimetro = Blank("velocimetro");
        hud.TextureAguja = Blank("aguja");

        Obj("GameLogic").AddComponent<GameLogic>();
        var info = Obj("InformacionCarrera");
        info.AddComponent<InformacionGUICarrera>().MiSkin = Skin("skin_carrera");
        Sound(info, "mensaje");

        var grupos = new GameObject[30];
        for (int i = 0; i < 30; i++)
        {
            // Each group is an empty parent holding one power-up. They are spaced 1600 / 30 ≈ 53.3
            // m along the centre line, the first at t = 1/60, about (26.7, 1, -200).
            grupos[i] = Obj("GruposPOWERUPS_" + (i + 1));
            var pos = PuntoDeRuta((i + 0.5f) / 30f) + Vector3.up * 1;
            Recogible("POWERUP_" + (i + 1), TagsPowerUps[i % TagsPowerUps.Length], grupos[i].transform, pos).AddComponent<MovimientoPowerUps>().Speed = 1;
        }
        Obj("ManejadorPowerUps").AddComponent<ManejadorPowerUps>().ArrayGruposPOWERUPS = grupos;
        var mejoras = Obj("SeleccionarMejoras");
        // Three upgrades stand in a row 80 m north of the start, at x = -20, 0 and 20.
        Recogible("MejoraEngine", "AumentarEngineTorque_GENERAL", mejoras.transform, new Vector3(-20, 1, -120));
        Recogible("MejoraSalud", "AumentarSalud_GENERAL", mejoras.transform, new Vector3(0, 1, -120));
        Recogible("MejoraTiempo", "AumentarTiempoPowerUps_GENERAL", mejoras.transform, new Vector3(20, 1, -120));

        // The bomb points stand around the player's missile reference point, which they follow.
        var bombas = Obj("PuntosInstanciarBombas");
        // The five points are children of this object, so they move with it.
        bombas.AddComponent<SeguirPlayer>();
        var drone = bombas.AddComponent<ManejadorDronePredator>();
        drone.Misil = p.misilDrone;
        drone.Rayo = p.rayoDrone;
        drone.PuntosInstanciarBombas = new GameObject[5];
        for (int i = 0; i < 5; i++)
        {
            // The points are 72 degrees apart on a 15 m circle, 40 up: point 1 at (0, 40, 15) and
            // point 2 at about (14.3, 40, 4.6).
            float a = i * 72 * Mathf.Deg2Rad;
            drone.PuntosInstanciarBombas[i] = At(Obj("PuntoBomba_" + (i + 1), bombas.transform), 15 * Mathf.Sin(a), 40, 15 * Mathf.Cos(a));
        }

        // Builds the cars, before Controles hides the buttons that the player's car finds.
        Obj("ConfiguradorPartida").AddComponent<ConfiguradorPartida>();
        var controles = Obj("Controles").AddComponent<Controles>();
        // GameObject.Find returns null when no active object has the name, so each field depends
        // on the HUD object of that name built above.
        controles.BotonACELERADOR = GameObject.Find("ControlACELERADOR");
        controles.BotonFRENAR = GameObject.Find("ControlFRENAR");
        controles.BotonIZQUIERDA = GameObject.Find("ControlIZQUIERDA");
        controles.BotonDERECHA = GameObject.Find("ControlDERECHA");
        controles.BotonMitadDerecha = GameObject.Find("ControlMitadDerecha");
        controles.BotonMitadIzquierda = GameObject.Find("ControlMitadIzquierda");
        controles.BotonDISPARO = GameObject.Find("ControlDISPARO");
        controles.BotonRETROVISOR = GameObject.Find("ControlRETROVISOR");

        var torreta = At(Obj("Torreta"), PosicionTorreta.x, PosicionTorreta.y, PosicionTorreta.z);
        torreta.AddComponent<MeshRenderer>().sharedMaterial = Mat("torreta");
        torreta.AddComponent<MirarPlayer>();
        var disparo = torreta.AddComponent<ControlDisparoIA>();
        // Torreta gets a range of 40, an angle of 10 and a rate of 1, with its firing point 1.5
        // ahead of it.
        disparo.shootRange = 40;
        disparo.shootAngle = 10;
        disparo.RatioDeDisparo = 1;
        disparo.PrefabBullet = p.balaTorreta;
        disparo.PuntoDisparo = At(Obj("PuntoDisparoTorreta", torreta.transform), 0, 0, 1.5f);

        var pausa = Obj("MenuPausa");
        var mp = pausa.AddComponent<ManejadorGUIMenuPausa>();
        Sound(pausa, "boton");
        // The three pause fields take GameObjects, not the GUITexture components.
        mp.BotonPause = Gui("BotonPausa").gameObject;
        mp.BotonResume = Gui("BotonResume").gameObject;
        mp.BotonMenuPrincipal = Gui("BotonMenuPrincipalPausa").gameObject;

        var muros = Obj("CombinadorMuros");
        muros.AddComponent<CombinadorMallasMuros>().Malla = p.malla;
        // CombineChildren is added disabled, so Unity runs none of its update methods until
        // something enables it.
        muros.AddComponent<CombineChildren>().enabled = false;
        // The pool holds the Humo prefab, the one object in Prefabs built with a ParticleSystem.
        Obj("PoolHumo").AddComponent<PoolHumo>().PrefabHumo = p.humo;
        Obj("MostrarFPS").AddComponent<MostrarFPS>().MiSkin = Skin("skin_fps");
    }
}
