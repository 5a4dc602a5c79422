// The level builders: each builds in code the objects of one scene that the scripts look up or
// carry, with their inspector values. Art (textures, clips, materials, skins) is a blank placeholder.
using System;
using UnityEngine;

public static partial class Levels
{
    /// <summary>
    /// Binds each scene name to the builder that fills it. Game.Boot calls this after Host.Reset
    /// and before Host.LoadLevel, so a name can be loaded only once this has run.
    /// </summary>
    public static void Register()
    {
        Host.RegisterLevel("PANTALLA_PRESENTACION", Presentacion);
        Host.RegisterLevel("MENU_PRINCIPAL", MenuPrincipal);
        Host.RegisterLevel("MENU_CARS", MenuCars);
        Host.RegisterLevel("MENU_CONTROLES", MenuControles);
        Host.RegisterLevel("MENU_CIRCUITOS", MenuCircuitos);
        Host.RegisterLevel("ESCENA_INTERMEDIA_INFORMACION", EscenaInformacion);
        Host.RegisterLevel("ESCENA_INTERMEDIA_INTERSTICIAL", EscenaIntersticial);
        Host.RegisterLevel("PANTALLA_INTRODUCIR_DATOS_RANKING", IntroducirDatos);
        Host.RegisterLevel("PANTALLA_LISTADO_SCORES_RANKING", ListadoScores);
        Host.RegisterLevel("PANTALLA_LOGROS", Logros);
        // Adds the five circuit names, all bound to one race builder, plus the car prefabs that
        // the race loads as resources.
        RegisterRace();
    }

    // ---- placeholders and small pieces ----

    static Texture2D Blank(string name) => new Texture2D { name = name };
    /// <summary>
    /// These placeholders carry nothing but a name. Show prints a playing source's clip by this
    /// name, so "boton" or "motor" is what appears in its output.
    /// </summary>
    static AudioClip Clip(string name) => new AudioClip { name = name };
    static GUISkin Skin(string name) => new GUISkin { name = name };
    static Material Mat(string name) => new Material { name = name };

    /// <summary>
    /// The tag is set only when one is given. The parent is set before any position, so a later At
    /// places the object relative to that parent.
    /// </summary>
    static GameObject Obj(string name, Transform parent = null, string tag = null)
    {
        var go = new GameObject(name);
        if (tag != null) go.tag = tag;
        if (parent != null) go.transform.parent = parent;
        return go;
    }

    /// <summary>
    /// Sets the local position, which for an object with no parent is its world position. It
    /// returns the same object so the builders can chain calls.
    /// </summary>
    static GameObject At(GameObject go, float x, float y, float z)
    {
        go.transform.localPosition = new Vector3(x, y, z);
        return go;
    }

    /// <summary>
    /// Each call makes a new object holding only a GUITexture, whose blank texture has the same
    /// name. Show lists it only while it is enabled and its rect has a positive size and overlaps
    /// the 1280x720 screen.
    /// </summary>
    static GUITexture Gui(string name)
    {
        var t = new GameObject(name).AddComponent<GUITexture>();
        t.texture = Blank(name);
        return t;
    }

    /// <summary>
    /// With a zero scale, the texture's screen rect comes from the pixel inset alone, offset by the
    /// object's position. That position is left at the origin here, so the inset gives screen
    /// pixels directly.
    /// </summary>
    static GUITexture Placed(GUITexture t, Rect inset)
    {
        t.transform.localScale = Vector3.zero;
        t.pixelInset = inset;
        return t;
    }

    /// <summary>
    /// The GUIText starts with no text, so Show prints it with empty quotes until a script fills
    /// it.
    /// </summary>
    static GUIText Text(string name) => new GameObject(name).AddComponent<GUIText>();

    /// <summary>
    /// playOnAwake is off, so the clip stays silent until a script plays it. Show lists only
    /// sources that are playing.
    /// </summary>
    static AudioSource Sound(GameObject go, string clip)
    {
        var s = go.AddComponent<AudioSource>();
        s.clip = Clip(clip);
        s.playOnAwake = false;
        return s;
    }

    /// <summary>
    /// Size is in the object's local units, so a scaled object gets a scaled box, as the race walls
    /// do.
    /// </summary>
    static BoxCollider Box(GameObject go, Vector3 size, bool trigger = false)
    {
        var c = go.AddComponent<BoxCollider>();
        c.isTrigger = trigger;
        c.size = size;
        return c;
    }

    /// <summary>
    /// Camera.main looks up the "MainCamera" tag. Show takes its object list from that camera and
    /// lists every other camera by name only.
    /// </summary>
    static Camera MainCamera(float x, float y, float z)
    {
        var cam = At(Obj("Main Camera", null, "MainCamera"), x, y, z).AddComponent<Camera>();
        return cam;
    }

    // The background music and the hardware keys stand in every scene, so that each works when
    // started by name; a second copy destroys itself.
    static void Common()
    {
        // Both objects carry a tag besides their name. The music object gets a placeholder clip
        // named "musica".
        Obj("MusicaFondo", null, "ObjetoMusicaFondo").AddComponent<ManejadorMusicaFondo>().SoundClip = Clip("musica");
        Obj("BotonesHard", null, "BotonesHard").AddComponent<ManejadorBotonesHard>();
    }

    // ---- the scenes ----

    static void Presentacion()
    {
        // Every builder calls Common first, before adding the scene's own objects.
        Common();
        Obj("Publicidad").AddComponent<IniciarPublicidad>();
        Obj("Presentacion").AddComponent<ManejadorPantallaPresentacion>().MiSkin = Skin("skin");
    }

    static void MenuPrincipal()
    {
        Common();
        var go = Obj("ManejadorMenuPrincipal");
        var m = go.AddComponent<ManejadorPantallaMenuPrincipal>();
        // The boton clip goes on the manager's own object rather than on a separate one.
        Sound(go, "boton");
        m.ImagenBotonSeleccionarDesafio = Gui("BotonDesafio");
        m.ImagenBotonSeleccionarControles = Gui("BotonControles");
        m.ImagenBotonRankingOnline = Gui("BotonRankingOnline");
        m.ImagenBotonSalir = Gui("BotonSalir");
        m.ImagenBotonPromocional = Gui("BotonPromocional");
        m.Titulo = Gui("Titulo");
        var mas = Obj("MasJuegos").AddComponent<BotonMasJuegos>();
        // These two fields take the GameObject of each GUITexture, not the component.
        mas.ObjetoBotonMasJuegos = Gui("BotonMasJuegos").gameObject;
        mas.BotonMasJuegosWELRORIA = Gui("BotonMasJuegosDesarrollador").gameObject;
    }

    static void MenuCars()
    {
        Common();
        MainCamera(0, 0, 0);
        // The three row textures come first. Each bar row then gets ten segments named by bar and
        // index, from Engine_Barra_1 to Peso_Barra_10.
        Gui("GUI_Engine"); Gui("GUI_Intercooler"); Gui("GUI_Peso");
        foreach (var bar in new[] { "Engine", "Intercooler", "Peso" })
            for (int i = 1; i <= 10; i++) Gui(bar + "_Barra_" + i);
        // The script leaves the weapon row where the scene put it.
        Placed(Gui("GUI_PowerWeapon"), new Rect(35.8f, 540, 336.8f, 48));
        // Each segment starts 25.6 pixels after the one before. PowerWeapon_Barra_3 sits at x = 64
        // + 25.6 × 2 = 115.2, y 504, 21 by 28 pixels, inside the row's span from 35.8 to 372.6.
        for (int i = 1; i <= 10; i++) Placed(Gui("PowerWeapon_Barra_" + i), new Rect(64 + 25.6f * (i - 1), 504, 21, 28));
        for (int i = 0; i < 20; i++)
        {
            // All twenty models share one spot, 10 units in front of an unrotated camera at the
            // origin. Show therefore reports each one whose renderer is enabled at the screen
            // centre, (640, 360).
            var model = At(Obj("Modelo_" + i), 0, 0, 10);
            model.AddComponent<MeshRenderer>().sharedMaterial = Mat("coche_" + i);
            model.AddComponent<Rotar>().SpeedRotation = 20;
        }
        var go = Obj("ManejadorMenuCars");
        var m = go.AddComponent<ManejadorPantallaMenuCars>();
        Sound(go, "boton");
        m.MiSkin = Skin("skin");
        m.Titulo = Gui("Titulo");
        m.ImagenBotonContinuar = Gui("BotonContinuar");
        m.ImagenBotonMainMenu = Gui("BotonMainMenu");
        m.ImagenBotonFlechaIzquierda = Gui("FlechaIzquierda");
        m.ImagenBotonFlechaDerecha = Gui("FlechaDerecha");
        m.FondoLabel = Gui("FondoLabel");
    }

    static void MenuControles()
    {
        Common();
        MainCamera(0, 0, 0);
        for (int i = 1; i <= 2; i++)
        {
            // Control_1 goes to x = -3 and Control_2 to x = 3, both 1.5 up and 10 ahead of the
            // camera. Because they have colliders, Show projects the collider's bounds centre
            // rather than the transform.
            var icon = At(Obj("Control_" + i), i == 1 ? -3 : 3, 1.5f, 10);
            Box(icon, new Vector3(2, 2, 2));
            icon.AddComponent<MeshRenderer>().sharedMaterial = Mat("control_" + i);
            icon.AddComponent<Autorotacion>().VelocidadRotacion = 30;
        }
        var go = Obj("ManejadorMenuControles");
        var m = go.AddComponent<ManejadorBotonesMenuControles>();
        Sound(go, "boton");
        m.MiSkin = Skin("skin");
        m.ImagenBotonMenuPrincipal = Gui("BotonMenuPrincipal");
        m.FondoLabel = Gui("FondoLabel");
    }

    // The sixteen buttons stand on a carousel around the camera's line of sight, Boton_1 in front.
    static void MenuCircuitos()
    {
        Common();
        MainCamera(0, 0, -12);
        var carrusel = Obj("MenuRotativo");
        carrusel.AddComponent<ManejadorMenuRotativo>().Speed = 10;
        var circuitos = new GameObject[8];
        var rankings = new GameObject[8];
        for (int i = 0; i < 8; i++)
        {
            // Button i stands at angle i × 45 degrees on a 5-unit circle. For example, i = 0 gives
            // (0, 0, -5), the point nearest the camera at z = -12, and i = 2 gives (5, 0, 0).
            float a = i * 45 * Mathf.Deg2Rad;
            for (int set = 0; set < 2; set++)
            {
                // Both sets take the same position, so each _Ranking button overlaps its circuit
                // button. The two sets differ only by name and by the array they go into.
                var b = At(Obj("Boton_" + (i + 1) + (set == 0 ? "" : "_Ranking"), carrusel.transform), 5 * Mathf.Sin(a), 0, -5 * Mathf.Cos(a));
                Box(b, new Vector3(2.5f, 1.5f, 0.5f));
                b.AddComponent<MeshRenderer>().sharedMaterial = Mat("boton_circuito_" + (i + 1));
                b.AddComponent<ElementoMenuRotativo>();
                (set == 0 ? circuitos : rankings)[i] = b;
            }
        }
        var go = Obj("ManejadorBotonesMenuCircuitos");
        var m = go.AddComponent<ManejadorBotonesMenuCircuitos_Y_Rankings>();
        Sound(go, "boton");
        // Index i in each array holds Boton_(i+1), so both arrays run in carousel order.
        m.BotonesCircuitos = circuitos;
        m.BotonesRankins = rankings;
    }

    static void EscenaInformacion()
    {
        Common();
        MainCamera(0, 0, 0);
        var go = Obj("ManejadorEscenaIntermedia");
        var m = go.AddComponent<ManejadorEscenaIntermedia>();
        m.MiSkin = Skin("skin");
        m.FondoLabel = Gui("FondoLabel");
        var loading = Obj("GUILoading").AddComponent<GUILoading>();
        loading.Activar = true;
        loading.MiSkin = Skin("skin_loading");
        // ObjetoLoading stands at (-4, -2, 10), in front of the camera at the origin. Its
        // TextoObjeto is a separate GUIText object with no parent.
        var objeto = At(Obj("ObjetoLoading"), -4, -2, 10).AddComponent<GUIObjetos>();
        objeto.TextoObjeto = Text("TextoLoading");
    }

    static void EscenaIntersticial()
    {
        Common();
        Obj("EscenaIntersticial").AddComponent<EscenaIntermediaIntersticial>();
    }

    static void IntroducirDatos()
    {
        Common();
        // No field keeps this GUIText; it exists in the scene only under its name.
        Text("GUITextoMensajeConectando");
        var go = Obj("ManejadorIntroducirDatos");
        var m = go.AddComponent<ManejadorPantallaIntroducirDatos>();
        Sound(go, "boton");
        m.MiSkin = Skin("skin");
        // Four of these fields take GameObjects, while Titulo takes the GUITexture component
        // itself.
        m.BotonMenuPrincipal = Gui("BotonMenuPrincipal").gameObject;
        m.BotonVerClasificacionOnline = Gui("BotonVerClasificacionOnline").gameObject;
        m.BotonSubirPuntuacionOnline = Gui("BotonSubirPuntuacionOnline").gameObject;
        m.Fondo = Gui("Fondo").gameObject;
        m.Titulo = Gui("Titulo");
    }

    static void ListadoScores()
    {
        Common();
        var go = Obj("ListadoTiempos");
        var m = go.AddComponent<ListadoTiempos>();
        Sound(go, "boton");
        m.MiSkinTABLA = Skin("tabla");
        m.MiSkinTABLACABECERA = Skin("tabla_cabecera");
        m.MiSkinTABLAVACIA = Skin("tabla_vacia");
        m.MiSkin = Skin("skin");
        m.ImagenBotonMenuPrincipal = Gui("BotonMenuPrincipal");
        m.Titulo = Gui("Titulo");
    }

    static void Logros()
    {
        Common();
        var m = Obj("ManejadorLogros").AddComponent<ManejadorPantallaLogros>();
        m.MiSkin = Skin("skin");
        m.ImagenLogroInactivo = Blank("logro_inactivo");
        // The nineteen fields ImagenLogro_1_Activo to ImagenLogro_19_Activo are set by name
        // through reflection. GetField returns null for a name with no matching public field, so
        // SetValue would then throw and the scene would fail to build.
        for (int i = 1; i <= 19; i++)
            typeof(ManejadorPantallaLogros).GetField("ImagenLogro_" + i + "_Activo").SetValue(m, Blank("logro_" + i));
        m.ImagenBotonMainMenu = Gui("BotonMainMenu");
        m.Titulo = Gui("Titulo");
    }
}
