/*
 * Runs a touch-driven car selection screen. Twenty car models are shown one at a time, each with
 * four ten-segment stat bars, a name label and an unlock hint. Awake writes unlock flags to
 * PlayerPrefs from the stored destroyed-vehicle total, finds every scene object by name, hides all
 * models except index 0 and lays out the GUI textures. Update records which button a new touch
 * lands on and acts only once no finger remains on screen. On an arrow release it moves Contador
 * with wrap-around and refreshes the model, bars, Continue alpha and texts. OnGUI draws the texts
 * inside rectangles fixed once in EstablecerParametrosOnGUI.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
[System.Serializable]
public class ManejadorPantallaMenuCars : MonoBehaviour
{
    /// <summary>
    /// Assigned in the Inspector. SituarMenu makes it a square Screen.width / 7 pixels on a side,
    /// sets it flush with the top edge at 5% of the width, and gives it z = 1.
    /// </summary>
    public GUITexture Titulo;
    /// <summary>
    /// Label textures for the stat rows, found by object name in Awake. SituarMenu lays out the
    /// Engine, Intercooler and Peso labels at the left edge, each just above its bar row.
    /// </summary>
    private GUITexture ImagenBotonGUI_Engine;
    private GUITexture ImagenBotonGUI_Intercooler;
    private GUITexture ImagenBotonGUI_Peso;
    private GUITexture ImagenBotonGUI_PowerWeapon;
    private GUITexture ImagenBarraEngine_1;
    private GUITexture ImagenBarraEngine_2;
    private GUITexture ImagenBarraEngine_3;
    private GUITexture ImagenBarraEngine_4;
    private GUITexture ImagenBarraEngine_5;
    private GUITexture ImagenBarraEngine_6;
    private GUITexture ImagenBarraEngine_7;
    private GUITexture ImagenBarraEngine_8;
    private GUITexture ImagenBarraEngine_9;
    private GUITexture ImagenBarraEngine_10;
    private GUITexture ImagenBarraIntercooler_1;
    private GUITexture ImagenBarraIntercooler_2;
    private GUITexture ImagenBarraIntercooler_3;
    private GUITexture ImagenBarraIntercooler_4;
    private GUITexture ImagenBarraIntercooler_5;
    private GUITexture ImagenBarraIntercooler_6;
    private GUITexture ImagenBarraIntercooler_7;
    private GUITexture ImagenBarraIntercooler_8;
    private GUITexture ImagenBarraIntercooler_9;
    private GUITexture ImagenBarraIntercooler_10;
    private GUITexture ImagenBarraPeso_1;
    private GUITexture ImagenBarraPeso_2;
    private GUITexture ImagenBarraPeso_3;
    private GUITexture ImagenBarraPeso_4;
    private GUITexture ImagenBarraPeso_5;
    private GUITexture ImagenBarraPeso_6;
    private GUITexture ImagenBarraPeso_7;
    private GUITexture ImagenBarraPeso_8;
    private GUITexture ImagenBarraPeso_9;
    private GUITexture ImagenBarraPeso_10;
    private GUITexture ImagenBarraPowerWeapon_1;
    private GUITexture ImagenBarraPowerWeapon_2;
    private GUITexture ImagenBarraPowerWeapon_3;
    private GUITexture ImagenBarraPowerWeapon_4;
    private GUITexture ImagenBarraPowerWeapon_5;
    private GUITexture ImagenBarraPowerWeapon_6;
    private GUITexture ImagenBarraPowerWeapon_7;
    private GUITexture ImagenBarraPowerWeapon_8;
    private GUITexture ImagenBarraPowerWeapon_9;
    private GUITexture ImagenBarraPowerWeapon_10;
    /// <summary>
    /// Ten bar textures per stat. In the rows that SituarMenu lays out, index 0 is the leftmost
    /// segment at posicionesBarras[0]. AsignarBarritas colours a prefix of each array white and the
    /// rest black, so the count of white segments is the stat value out of ten. All four arrays
    /// must be filled before SituarMenu runs, because it calls MostrarBarritas(0).
    /// </summary>
    private GUITexture[] ArrayBarrasEngine;
    private GUITexture[] ArrayBarrasIntercooler;
    private GUITexture[] ArrayBarrasPeso;
    private GUITexture[] ArrayBarrasPowerWeapon;
    /// <summary>
    /// Press flags, set when a touch begins on Continue or Main Menu and read by Update once no
    /// touches remain. Neither is cleared in this class, because both release paths load another
    /// scene.
    /// </summary>
    private bool BotonContinuarPulsado;
    private bool BotonMainMenuPulsado;
    /// <summary>
    /// Inspector-assigned buttons whose alpha shows their state: 0.7 when idle and 0.3 while
    /// pressed. Continue also drops to 0.2 while the car in view is locked, as set by
    /// ComprobarEstadoBotonContinuar.
    /// </summary>
    public GUITexture ImagenBotonContinuar;
    public GUITexture ImagenBotonMainMenu;
    /// <summary>
    /// Car models found by name in Awake. Only Modelo_0 stays active after Awake; from then on
    /// these objects are reached only through ArrayModelos.
    /// </summary>
    private GameObject Modelo_0;
    private GameObject Modelo_1;
    private GameObject Modelo_2;
    private GameObject Modelo_3;
    private GameObject Modelo_4;
    private GameObject Modelo_5;
    private GameObject Modelo_6;
    private GameObject Modelo_7;
    private GameObject Modelo_8;
    private GameObject Modelo_9;
    private GameObject Modelo_10;
    private GameObject Modelo_11;
    private GameObject Modelo_12;
    private GameObject Modelo_13;
    private GameObject Modelo_14;
    private GameObject Modelo_15;
    private GameObject Modelo_16;
    private GameObject Modelo_17;
    private GameObject Modelo_18;
    private GameObject Modelo_19;
    /// <summary>
    /// Twenty models indexed by Contador, so ArrayModelos[i] is the same car i that
    /// MostrarBarritas, EstablecerInformacionCar and the Car_i_Activado keys refer to. Exactly one
    /// entry is active at a time. Update keeps it that way by deactivating the current index before
    /// it changes Contador.
    /// </summary>
    private GameObject[] ArrayModelos;
    /// <summary>
    /// Arrow buttons assigned in the Inspector. SituarMenu makes both a square Screen.width / 15
    /// pixels on a side at a third of the screen height, with idle alpha 0.6; a press dims them to
    /// 0.3.
    /// </summary>
    public GUITexture ImagenBotonFlechaIzquierda;
    public GUITexture ImagenBotonFlechaDerecha;
    /// <summary>
    /// Set when a touch begins on an arrow and cleared when Update handles the release, so one tap
    /// moves the selection exactly one step.
    /// </summary>
    private bool BotonFlechaIzquierdaPulsado;
    private bool BotonFlechaDerechaPulsado;
    /// <summary>
    /// Index of the car in view, 0 to 19. It starts at 0 to match Awake showing Modelo_0 and
    /// SituarMenu calling MostrarBarritas(0). Update wraps it at both ends, so it never leaves that
    /// range and every ArrayModelos access stays in bounds.
    /// </summary>
    private int Contador;
    /// <summary>
    /// Label rectangles for OnGUI, in pixels with the origin at the top-left, as GUI.Label uses.
    /// The plain set is for the car name and the hint; the _EXP set is for the destroyed-vehicle
    /// counter. They are computed once in EstablecerParametrosOnGUI, so they keep the screen size
    /// seen in Awake.
    /// </summary>
    private float Ancho_GUI;
    private float Alto_GUI;
    private float Posicion_X;
    private float Posicion_Y;
    private float Ancho_GUI_EXP;
    private float Alto_GUI_EXP;
    private float Posicion_X_EXP;
    private float Posicion_Y_EXP;
    /// <summary>
    /// Skin whose label style is reset and edited on every OnGUI call. After OnGUI assigns it to
    /// GUI.skin, GUI.skin.label and MiSkin.label are the same GUIStyle object, so a change made
    /// through either name affects both.
    /// </summary>
    public GUISkin MiSkin;
    /// <summary>
    /// Car name drawn by OnGUI, with the unlock hint below it; the hint is empty when the car is
    /// unlocked. The constructor sets both for car 0, and EstablecerInformacionCar replaces them
    /// after each arrow release.
    /// </summary>
    private string InformacionCar;
    private string InformacionAdicionalCar;
    /// <summary>
    /// Inspector-assigned backdrop. SituarMenu sizes it to 1/1.7 of the width and half the height
    /// and pins it to the top-right corner, behind where the car name is drawn.
    /// </summary>
    public GUITexture FondoLabel;
    /// <summary>
    /// AudioSource on this same GameObject, fetched at the end of Awake. Each handled release plays
    /// its clip once at full volume through PlayOneShot, so overlapping taps do not cut each other
    /// off.
    /// </summary>
    private AudioSource EfectoSonidoBoton;
    /// <summary>
    /// Order matters here. EstablecerParametrosOnGUI and ComprobarCochesDesbloqueados run first, so
    /// the label rectangles and the Car_n_Activado flags exist before anything reads them. Next
    /// every object is located by exact name and the models are toggled so only Modelo_0 shows. The
    /// arrays are filled before SituarMenu is called, because its layout loops and its
    /// MostrarBarritas(0) call walk those arrays.
    /// </summary>
    public virtual void Awake()
    {
        this.EstablecerParametrosOnGUI();
        this.ComprobarCochesDesbloqueados();
        // Each lookup chains Find, GetComponent and a cast. A renamed object therefore stops Awake
        // at this point, and the later layout and bar colouring never run.
        ImagenBotonGUI_Engine = ((GUITexture)(GameObject.Find("GUI_Engine").GetComponent(typeof(GUITexture))));
        ImagenBotonGUI_Intercooler = ((GUITexture)(GameObject.Find("GUI_Intercooler").GetComponent(typeof(GUITexture))));
        ImagenBotonGUI_Peso = ((GUITexture)(GameObject.Find("GUI_Peso").GetComponent(typeof(GUITexture))));
        ImagenBotonGUI_PowerWeapon = ((GUITexture)(GameObject.Find("GUI_PowerWeapon").GetComponent(typeof(GUITexture))));
        // Each bar array needs ten usable slots. The assignments below write indices 0 through 9,
        // and SituarMenu reads posicionesBarras, which has ten entries, by the same index.
        ArrayBarrasEngine = ((GUITexture[])(new UnityScript.Lang.Array(10).ToBuiltin(typeof(GUITexture))));
        ArrayBarrasIntercooler = ((GUITexture[])(new UnityScript.Lang.Array(10).ToBuiltin(typeof(GUITexture))));
        ArrayBarrasPeso = ((GUITexture[])(new UnityScript.Lang.Array(10).ToBuiltin(typeof(GUITexture))));
        ArrayBarrasPowerWeapon = ((GUITexture[])(new UnityScript.Lang.Array(10).ToBuiltin(typeof(GUITexture))));
        // Slot i holds the object whose name ends in i + 1. For example, Engine_Barra_1 goes in
        // slot 0, so the scene numbers segments one higher than the array index.
        ArrayBarrasEngine[0] = ((GUITexture)(GameObject.Find("Engine_Barra_1").GetComponent(typeof(GUITexture))));
        ArrayBarrasEngine[1] = ((GUITexture)(GameObject.Find("Engine_Barra_2").GetComponent(typeof(GUITexture))));
        ArrayBarrasEngine[2] = ((GUITexture)(GameObject.Find("Engine_Barra_3").GetComponent(typeof(GUITexture))));
        ArrayBarrasEngine[3] = ((GUITexture)(GameObject.Find("Engine_Barra_4").GetComponent(typeof(GUITexture))));
        ArrayBarrasEngine[4] = ((GUITexture)(GameObject.Find("Engine_Barra_5").GetComponent(typeof(GUITexture))));
        ArrayBarrasEngine[5] = ((GUITexture)(GameObject.Find("Engine_Barra_6").GetComponent(typeof(GUITexture))));
        ArrayBarrasEngine[6] = ((GUITexture)(GameObject.Find("Engine_Barra_7").GetComponent(typeof(GUITexture))));
        ArrayBarrasEngine[7] = ((GUITexture)(GameObject.Find("Engine_Barra_8").GetComponent(typeof(GUITexture))));
        ArrayBarrasEngine[8] = ((GUITexture)(GameObject.Find("Engine_Barra_9").GetComponent(typeof(GUITexture))));
        ArrayBarrasEngine[9] = ((GUITexture)(GameObject.Find("Engine_Barra_10").GetComponent(typeof(GUITexture))));
        // Same pattern for the Intercooler row: slot 0 takes Intercooler_Barra_1 and slot 9 takes
        // Intercooler_Barra_10.
        ArrayBarrasIntercooler[0] = ((GUITexture)(GameObject.Find("Intercooler_Barra_1").GetComponent(typeof(GUITexture))));
        ArrayBarrasIntercooler[1] = ((GUITexture)(GameObject.Find("Intercooler_Barra_2").GetComponent(typeof(GUITexture))));
        ArrayBarrasIntercooler[2] = ((GUITexture)(GameObject.Find("Intercooler_Barra_3").GetComponent(typeof(GUITexture))));
        ArrayBarrasIntercooler[3] = ((GUITexture)(GameObject.Find("Intercooler_Barra_4").GetComponent(typeof(GUITexture))));
        ArrayBarrasIntercooler[4] = ((GUITexture)(GameObject.Find("Intercooler_Barra_5").GetComponent(typeof(GUITexture))));
        ArrayBarrasIntercooler[5] = ((GUITexture)(GameObject.Find("Intercooler_Barra_6").GetComponent(typeof(GUITexture))));
        ArrayBarrasIntercooler[6] = ((GUITexture)(GameObject.Find("Intercooler_Barra_7").GetComponent(typeof(GUITexture))));
        ArrayBarrasIntercooler[7] = ((GUITexture)(GameObject.Find("Intercooler_Barra_8").GetComponent(typeof(GUITexture))));
        ArrayBarrasIntercooler[8] = ((GUITexture)(GameObject.Find("Intercooler_Barra_9").GetComponent(typeof(GUITexture))));
        ArrayBarrasIntercooler[9] = ((GUITexture)(GameObject.Find("Intercooler_Barra_10").GetComponent(typeof(GUITexture))));
        // Same pattern for the Peso row: names ending 1 to 10 go into slots 0 to 9.
        ArrayBarrasPeso[0] = ((GUITexture)(GameObject.Find("Peso_Barra_1").GetComponent(typeof(GUITexture))));
        ArrayBarrasPeso[1] = ((GUITexture)(GameObject.Find("Peso_Barra_2").GetComponent(typeof(GUITexture))));
        ArrayBarrasPeso[2] = ((GUITexture)(GameObject.Find("Peso_Barra_3").GetComponent(typeof(GUITexture))));
        ArrayBarrasPeso[3] = ((GUITexture)(GameObject.Find("Peso_Barra_4").GetComponent(typeof(GUITexture))));
        ArrayBarrasPeso[4] = ((GUITexture)(GameObject.Find("Peso_Barra_5").GetComponent(typeof(GUITexture))));
        ArrayBarrasPeso[5] = ((GUITexture)(GameObject.Find("Peso_Barra_6").GetComponent(typeof(GUITexture))));
        ArrayBarrasPeso[6] = ((GUITexture)(GameObject.Find("Peso_Barra_7").GetComponent(typeof(GUITexture))));
        ArrayBarrasPeso[7] = ((GUITexture)(GameObject.Find("Peso_Barra_8").GetComponent(typeof(GUITexture))));
        ArrayBarrasPeso[8] = ((GUITexture)(GameObject.Find("Peso_Barra_9").GetComponent(typeof(GUITexture))));
        ArrayBarrasPeso[9] = ((GUITexture)(GameObject.Find("Peso_Barra_10").GetComponent(typeof(GUITexture))));
        // Same pattern for the PowerWeapon row. AsignarBarritas colours these like the other rows.
        ArrayBarrasPowerWeapon[0] = ((GUITexture)(GameObject.Find("PowerWeapon_Barra_1").GetComponent(typeof(GUITexture))));
        ArrayBarrasPowerWeapon[1] = ((GUITexture)(GameObject.Find("PowerWeapon_Barra_2").GetComponent(typeof(GUITexture))));
        ArrayBarrasPowerWeapon[2] = ((GUITexture)(GameObject.Find("PowerWeapon_Barra_3").GetComponent(typeof(GUITexture))));
        ArrayBarrasPowerWeapon[3] = ((GUITexture)(GameObject.Find("PowerWeapon_Barra_4").GetComponent(typeof(GUITexture))));
        ArrayBarrasPowerWeapon[4] = ((GUITexture)(GameObject.Find("PowerWeapon_Barra_5").GetComponent(typeof(GUITexture))));
        ArrayBarrasPowerWeapon[5] = ((GUITexture)(GameObject.Find("PowerWeapon_Barra_6").GetComponent(typeof(GUITexture))));
        ArrayBarrasPowerWeapon[6] = ((GUITexture)(GameObject.Find("PowerWeapon_Barra_7").GetComponent(typeof(GUITexture))));
        ArrayBarrasPowerWeapon[7] = ((GUITexture)(GameObject.Find("PowerWeapon_Barra_8").GetComponent(typeof(GUITexture))));
        ArrayBarrasPowerWeapon[8] = ((GUITexture)(GameObject.Find("PowerWeapon_Barra_9").GetComponent(typeof(GUITexture))));
        ArrayBarrasPowerWeapon[9] = ((GUITexture)(GameObject.Find("PowerWeapon_Barra_10").GetComponent(typeof(GUITexture))));
        // The models are looked up while still active, because GameObject.Find does not return
        // inactive objects. They are deactivated only after all twenty lookups are done.
        Modelo_0 = GameObject.Find("Modelo_0");
        Modelo_1 = GameObject.Find("Modelo_1");
        Modelo_2 = GameObject.Find("Modelo_2");
        Modelo_3 = GameObject.Find("Modelo_3");
        Modelo_4 = GameObject.Find("Modelo_4");
        Modelo_5 = GameObject.Find("Modelo_5");
        Modelo_6 = GameObject.Find("Modelo_6");
        Modelo_7 = GameObject.Find("Modelo_7");
        Modelo_8 = GameObject.Find("Modelo_8");
        Modelo_9 = GameObject.Find("Modelo_9");
        Modelo_10 = GameObject.Find("Modelo_10");
        Modelo_11 = GameObject.Find("Modelo_11");
        Modelo_12 = GameObject.Find("Modelo_12");
        Modelo_13 = GameObject.Find("Modelo_13");
        Modelo_14 = GameObject.Find("Modelo_14");
        Modelo_15 = GameObject.Find("Modelo_15");
        Modelo_16 = GameObject.Find("Modelo_16");
        Modelo_17 = GameObject.Find("Modelo_17");
        Modelo_18 = GameObject.Find("Modelo_18");
        Modelo_19 = GameObject.Find("Modelo_19");
        // Only car 0 is shown at start, matching Contador's initial 0 and the constructor's
        // default text. Every later swap goes through ArrayModelos in Update.
        Modelo_0.SetActive(true);
        Modelo_1.SetActive(false);
        Modelo_2.SetActive(false);
        Modelo_3.SetActive(false);
        Modelo_4.SetActive(false);
        Modelo_5.SetActive(false);
        Modelo_6.SetActive(false);
        Modelo_7.SetActive(false);
        Modelo_8.SetActive(false);
        Modelo_9.SetActive(false);
        Modelo_10.SetActive(false);
        Modelo_11.SetActive(false);
        Modelo_12.SetActive(false);
        Modelo_13.SetActive(false);
        Modelo_14.SetActive(false);
        Modelo_15.SetActive(false);
        Modelo_16.SetActive(false);
        Modelo_17.SetActive(false);
        Modelo_18.SetActive(false);
        Modelo_19.SetActive(false);
        // Copies the models into an indexable array, so Update can swap them with
        // ArrayModelos[Contador] instead of naming each field.
        this.ArrayModelos = new GameObject[20];
        ArrayModelos[0] = Modelo_0;
        ArrayModelos[1] = Modelo_1;
        ArrayModelos[2] = Modelo_2;
        ArrayModelos[3] = Modelo_3;
        ArrayModelos[4] = Modelo_4;
        ArrayModelos[5] = Modelo_5;
        ArrayModelos[6] = Modelo_6;
        ArrayModelos[7] = Modelo_7;
        ArrayModelos[8] = Modelo_8;
        ArrayModelos[9] = Modelo_9;
        ArrayModelos[10] = Modelo_10;
        ArrayModelos[11] = Modelo_11;
        ArrayModelos[12] = Modelo_12;
        ArrayModelos[13] = Modelo_13;
        ArrayModelos[14] = Modelo_14;
        ArrayModelos[15] = Modelo_15;
        ArrayModelos[16] = Modelo_16;
        ArrayModelos[17] = Modelo_17;
        ArrayModelos[18] = Modelo_18;
        ArrayModelos[19] = Modelo_19;
        // Runs after the bar arrays are filled, because it loops over them and ends by colouring
        // them through MostrarBarritas(0).
        this.SituarMenu();
        // Fetched last. Only the release handlers in Update use it, and Update does not start
        // until Awake has finished.
        EfectoSonidoBoton = ((AudioSource)(this.GetComponent(typeof(AudioSource))));
    }
    /// <summary>
    /// Works in two phases each frame. First, every touch that began this frame is tested against
    /// the buttons in a fixed order; a hit only sets a flag and dims that button to 0.3. Second,
    /// once Input.touchCount is 0, the first set flag in the order Main Menu, Continue, left, right
    /// is acted on. A tap therefore acts on release, wherever the finger is lifted; the finger does
    /// not need to still be over the button.
    /// </summary>
    public virtual void Update()
    {
        int indice;
        // With no touches the press phase is skipped entirely, and the release phase below still
        // runs in the same frame.
        if (Input.touchCount > 0)
        {
            indice = 0;
            // Every touch is scanned, so two fingers landing in the same frame can set two flags,
            // for example both arrows. The release phase then handles the left one first and the
            // right one on a later frame that also has no touches.
            for (; (indice < Input.touchCount); indice++)
            {
                // Moved or stationary touches are ignored, so sliding a finger onto a button does
                // not press it.
                if ((Input.GetTouch(indice).phase == TouchPhase.Began))
                {
                    // The hit tests form an else-if chain in the order Main Menu, Continue, left
                    // arrow, right arrow. A touch that falls on overlapping textures presses only
                    // the first of them.
                    if (ImagenBotonMainMenu.HitTest(Input.GetTouch(indice).position))
                    {
                        Color colorMainMenu = ImagenBotonMainMenu.color;
                        colorMainMenu.a = 0.3f;
                        ImagenBotonMainMenu.color = colorMainMenu;
                        BotonMainMenuPulsado = true;
                    }
                    else
                    {
                        // Continue is pressed only when the car in view can be chosen: index 0
                        // always, and any other index only when its key Car_<index>_Activado reads
                        // exactly "true". For a locked car no branch matches, no flag is set, and
                        // the button keeps the 0.2 alpha from ComprobarEstadoBotonContinuar.
                        if (ImagenBotonContinuar.HitTest(Input.GetTouch(indice).position))
                        {
                            // Car 0 has no unlock key and can always be selected.
                            if ((Contador == 0))
                            {
                                Color colorContinuar = ImagenBotonContinuar.color;
                                colorContinuar.a = 0.3f;
                                ImagenBotonContinuar.color = colorContinuar;
                                BotonContinuarPulsado = true;
                            }
                            else
                            {
                                // Each branch pairs one Contador value with its own key, and a
                                // missing key reads as "false" through the default argument. For
                                // example, with Contador 3 and Car_3_Activado = "true", the first
                                // two tests fail on Contador and the flag is set at the Contador
                                // == 3 test.
                                if ((Contador == 1) && (PlayerPrefs.GetString("Car_1_Activado", "false") == "true"))
                                {
                                    Color colorContinuar = ImagenBotonContinuar.color;
                                    colorContinuar.a = 0.3f;
                                    ImagenBotonContinuar.color = colorContinuar;
                                    BotonContinuarPulsado = true;
                                }
                                else
                                {
                                    if ((Contador == 2) && (PlayerPrefs.GetString("Car_2_Activado", "false") == "true"))
                                    {
                                        Color colorContinuar = ImagenBotonContinuar.color;
                                        colorContinuar.a = 0.3f;
                                        ImagenBotonContinuar.color = colorContinuar;
                                        BotonContinuarPulsado = true;
                                    }
                                    else
                                    {
                                        if ((Contador == 3) && (PlayerPrefs.GetString("Car_3_Activado", "false") == "true"))
                                        {
                                            Color colorContinuar = ImagenBotonContinuar.color;
                                            colorContinuar.a = 0.3f;
                                            ImagenBotonContinuar.color = colorContinuar;
                                            BotonContinuarPulsado = true;
                                        }
                                        else
                                        {
                                            if ((Contador == 4) && (PlayerPrefs.GetString("Car_4_Activado", "false") == "true"))
                                            {
                                                Color colorContinuar = ImagenBotonContinuar.color;
                                                colorContinuar.a = 0.3f;
                                                ImagenBotonContinuar.color = colorContinuar;
                                                BotonContinuarPulsado = true;
                                            }
                                            else
                                            {
                                                if ((Contador == 5) && (PlayerPrefs.GetString("Car_5_Activado", "false") == "true"))
                                                {
                                                    Color colorContinuar = ImagenBotonContinuar.color;
                                                    colorContinuar.a = 0.3f;
                                                    ImagenBotonContinuar.color = colorContinuar;
                                                    BotonContinuarPulsado = true;
                                                }
                                                else
                                                {
                                                    if ((Contador == 6) && (PlayerPrefs.GetString("Car_6_Activado", "false") == "true"))
                                                    {
                                                        Color colorContinuar = ImagenBotonContinuar.color;
                                                        colorContinuar.a = 0.3f;
                                                        ImagenBotonContinuar.color = colorContinuar;
                                                        BotonContinuarPulsado = true;
                                                    }
                                                    else
                                                    {
                                                        if ((Contador == 7) && (PlayerPrefs.GetString("Car_7_Activado", "false") == "true"))
                                                        {
                                                            Color colorContinuar = ImagenBotonContinuar.color;
                                                            colorContinuar.a = 0.3f;
                                                            ImagenBotonContinuar.color = colorContinuar;
                                                            BotonContinuarPulsado = true;
                                                        }
                                                        else
                                                        {
                                                            if ((Contador == 8) && (PlayerPrefs.GetString("Car_8_Activado", "false") == "true"))
                                                            {
                                                                Color colorContinuar = ImagenBotonContinuar.color;
                                                                colorContinuar.a = 0.3f;
                                                                ImagenBotonContinuar.color = colorContinuar;
                                                                BotonContinuarPulsado = true;
                                                            }
                                                            else
                                                            {
                                                                if ((Contador == 9) && (PlayerPrefs.GetString("Car_9_Activado", "false") == "true"))
                                                                {
                                                                    Color colorContinuar = ImagenBotonContinuar.color;
                                                                    colorContinuar.a = 0.3f;
                                                                    ImagenBotonContinuar.color = colorContinuar;
                                                                    BotonContinuarPulsado = true;
                                                                }
                                                                else
                                                                {
                                                                    if ((Contador == 10) && (PlayerPrefs.GetString("Car_10_Activado", "false") == "true"))
                                                                    {
                                                                        Color colorContinuar = ImagenBotonContinuar.color;
                                                                        colorContinuar.a = 0.3f;
                                                                        ImagenBotonContinuar.color = colorContinuar;
                                                                        BotonContinuarPulsado = true;
                                                                    }
                                                                    else
                                                                    {
                                                                        if ((Contador == 11) && (PlayerPrefs.GetString("Car_11_Activado", "false") == "true"))
                                                                        {
                                                                            Color colorContinuar = ImagenBotonContinuar.color;
                                                                            colorContinuar.a = 0.3f;
                                                                            ImagenBotonContinuar.color = colorContinuar;
                                                                            BotonContinuarPulsado = true;
                                                                        }
                                                                        else
                                                                        {
                                                                            if ((Contador == 12) && (PlayerPrefs.GetString("Car_12_Activado", "false") == "true"))
                                                                            {
                                                                                Color colorContinuar = ImagenBotonContinuar.color;
                                                                                colorContinuar.a = 0.3f;
                                                                                ImagenBotonContinuar.color = colorContinuar;
                                                                                BotonContinuarPulsado = true;
                                                                            }
                                                                            else
                                                                            {
                                                                                if ((Contador == 13) && (PlayerPrefs.GetString("Car_13_Activado", "false") == "true"))
                                                                                {
                                                                                    Color colorContinuar = ImagenBotonContinuar.color;
                                                                                    colorContinuar.a = 0.3f;
                                                                                    ImagenBotonContinuar.color = colorContinuar;
                                                                                    BotonContinuarPulsado = true;
                                                                                }
                                                                                else
                                                                                {
                                                                                    if ((Contador == 14) && (PlayerPrefs.GetString("Car_14_Activado", "false") == "true"))
                                                                                    {
                                                                                        Color colorContinuar = ImagenBotonContinuar.color;
                                                                                        colorContinuar.a = 0.3f;
                                                                                        ImagenBotonContinuar.color = colorContinuar;
                                                                                        BotonContinuarPulsado = true;
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        if ((Contador == 15) && (PlayerPrefs.GetString("Car_15_Activado", "false") == "true"))
                                                                                        {
                                                                                            Color colorContinuar = ImagenBotonContinuar.color;
                                                                                            colorContinuar.a = 0.3f;
                                                                                            ImagenBotonContinuar.color = colorContinuar;
                                                                                            BotonContinuarPulsado = true;
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            if ((Contador == 16) && (PlayerPrefs.GetString("Car_16_Activado", "false") == "true"))
                                                                                            {
                                                                                                Color colorContinuar = ImagenBotonContinuar.color;
                                                                                                colorContinuar.a = 0.3f;
                                                                                                ImagenBotonContinuar.color = colorContinuar;
                                                                                                BotonContinuarPulsado = true;
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                if ((Contador == 17) && (PlayerPrefs.GetString("Car_17_Activado", "false") == "true"))
                                                                                                {
                                                                                                    Color colorContinuar = ImagenBotonContinuar.color;
                                                                                                    colorContinuar.a = 0.3f;
                                                                                                    ImagenBotonContinuar.color = colorContinuar;
                                                                                                    BotonContinuarPulsado = true;
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    if ((Contador == 18) && (PlayerPrefs.GetString("Car_18_Activado", "false") == "true"))
                                                                                                    {
                                                                                                        Color colorContinuar = ImagenBotonContinuar.color;
                                                                                                        colorContinuar.a = 0.3f;
                                                                                                        ImagenBotonContinuar.color = colorContinuar;
                                                                                                        BotonContinuarPulsado = true;
                                                                                                    }
                                                                                                    else
                                                                                                    {
                                                                                                        // Last case of the chain. No final else follows, so
                                                                                                        // any unmatched case leaves BotonContinuarPulsado
                                                                                                        // unchanged.
                                                                                                        if ((Contador == 19) && (PlayerPrefs.GetString("Car_19_Activado", "false") == "true"))
                                                                                                        {
                                                                                                            Color colorContinuar = ImagenBotonContinuar.color;
                                                                                                            colorContinuar.a = 0.3f;
                                                                                                            ImagenBotonContinuar.color = colorContinuar;
                                                                                                            BotonContinuarPulsado = true;
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Arrows are tested only when the touch missed both Main Menu and
                            // Continue. Unlike Continue, they respond for locked cars too, because
                            // browsing checks no unlock key.
                            if (ImagenBotonFlechaIzquierda.HitTest(Input.GetTouch(indice).position))
                            {
                                BotonFlechaIzquierdaPulsado = true;
                                Color colorFlechaIzquierda = ImagenBotonFlechaIzquierda.color;
                                colorFlechaIzquierda.a = 0.3f;
                                ImagenBotonFlechaIzquierda.color = colorFlechaIzquierda;
                            }
                            else
                            {
                                if (ImagenBotonFlechaDerecha.HitTest(Input.GetTouch(indice).position))
                                {
                                    BotonFlechaDerechaPulsado = true;
                                    Color colorFlechaDerecha = ImagenBotonFlechaDerecha.color;
                                    colorFlechaDerecha.a = 0.3f;
                                    ImagenBotonFlechaDerecha.color = colorFlechaDerecha;
                                }
                            }
                        }
                    }
                }
            }
        }
        // Release phase. Every branch requires zero touches, so nothing fires while any finger is
        // still down and the flags wait. Main Menu takes priority over all other flags.
        if (((Input.touchCount == 0) && BotonMainMenuPulsado))
        {
            EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip, 1);
            // Leaves for the scene named ESCENA_INTERMEDIA_INTERSTICIAL without writing the
            // selection to VariablesGlobales.
            Application.LoadLevel("ESCENA_INTERMEDIA_INTERSTICIAL");
        }
        else
        {
            // Continue is flagged only for a selectable car. Arrow releases rank below it in this
            // chain, so Contador cannot change between the press and this release. Reaching here
            // therefore means Contador names car 0 or an unlocked car.
            if (((Input.touchCount == 0) && BotonContinuarPulsado))
            {
                EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip, 1);
                Color colorContinuar = ImagenBotonContinuar.color;
                // Sets the idle 0.7 alpha again before the scene switch.
                colorContinuar.a = 0.7f;
                ImagenBotonContinuar.color = colorContinuar;
                // Passes the choice to the next scene through static fields of VariablesGlobales:
                // the car index, plus MostrarBotonesRankings set to false.
                VariablesGlobales.CocheSeleccionado = Contador;
                VariablesGlobales.MostrarBotonesRankings = false;
                Application.LoadLevel("MENU_CIRCUITOS");
            }
            else
            {
                // An arrow release moves Contador by one with wrap-around and refreshes everything
                // that depends on it.
                if (((Input.touchCount == 0) && BotonFlechaIzquierdaPulsado))
                {
                    EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip, 1);
                    // Clearing the flag makes each tap count once. Without it, the selection would
                    // advance on every frame that has no touches.
                    BotonFlechaIzquierdaPulsado = false;
                    Color colorFlechaIzquierda = ImagenBotonFlechaIzquierda.color;
                    colorFlechaIzquierda.a = 0.6f;
                    ImagenBotonFlechaIzquierda.color = colorFlechaIzquierda;
                    // Wrap-around: moving left from car 0 goes to car 19, the last index of
                    // ArrayModelos.
                    if ((Contador == 0))
                    {
                        // The refresh order is fixed. The current model is hidden while Contador
                        // still names it, then Contador moves. After that come the bars, showing
                        // the new model, the Continue alpha for the new car and the label texts.
                        // Changing Contador first would leave the old model visible next to the
                        // new one.
                        ArrayModelos[Contador].SetActive(false);
                        Contador = 19;
                        this.MostrarBarritas(Contador);
                        ArrayModelos[Contador].SetActive(true);
                        this.ComprobarEstadoBotonContinuar();
                        this.EstablecerInformacionCar();
                    }
                    else
                    {
                        // Example: Contador 5 hides model 5, becomes 4, lights bars (5, 3, 7, 5),
                        // shows model 4, then dims Continue unless Car_4_Activado is "true".
                        ArrayModelos[Contador].SetActive(false);
                        Contador--;
                        this.MostrarBarritas(Contador);
                        ArrayModelos[Contador].SetActive(true);
                        this.ComprobarEstadoBotonContinuar();
                        this.EstablecerInformacionCar();
                    }
                }
                else
                {
                    // Reached only when no higher-priority flag is set. A right tap that began in
                    // the same frame as a left tap is therefore handled on a later frame with no
                    // touches.
                    if (((Input.touchCount == 0) && BotonFlechaDerechaPulsado))
                    {
                        EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip, 1);
                        BotonFlechaDerechaPulsado = false;
                        Color colorFlechaDerecha = ImagenBotonFlechaDerecha.color;
                        colorFlechaDerecha.a = 0.6f;
                        ImagenBotonFlechaDerecha.color = colorFlechaDerecha;
                        // Wrap-around: moving right from car 19 goes back to car 0, which is
                        // always selectable.
                        if ((Contador == 19))
                        {
                            ArrayModelos[Contador].SetActive(false);
                            Contador = 0;
                            this.MostrarBarritas(Contador);
                            ArrayModelos[Contador].SetActive(true);
                            this.ComprobarEstadoBotonContinuar();
                            this.EstablecerInformacionCar();
                        }
                        else
                        {
                            // Example: Contador 9 becomes 10. The bars change from (9, 3, 8, 6) to
                            // (7, 5, 9, 7), and Continue drops to 0.2 unless Car_10_Activado is
                            // "true".
                            ArrayModelos[Contador].SetActive(false);
                            Contador++;
                            this.MostrarBarritas(Contador);
                            ArrayModelos[Contador].SetActive(true);
                            this.ComprobarEstadoBotonContinuar();
                            this.EstablecerInformacionCar();
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Looks up the four bar counts for car NumeroCar, in the argument order Engine, Intercooler,
    /// Peso, PowerWeapon, and passes them to AsignarBarritas. The table is fixed in code, with one
    /// entry for each index 0 to 19. Any other value matches nothing and leaves the bars as they
    /// were. Every count here is between 1 and 10, so each row always has at least one lit segment.
    /// </summary>
    public virtual void MostrarBarritas(int NumeroCar)
    {
        // Car 0 lights five Engine segments, one Intercooler, five Peso and five PowerWeapon.
        if ((NumeroCar == 0)) { this.AsignarBarritas(5, 1, 5, 5); }
        else
        {
            if ((NumeroCar == 1)) { this.AsignarBarritas(5, 2, 5, 5); }
            else
            {
                if ((NumeroCar == 2)) { this.AsignarBarritas(5, 3, 5, 5); }
                else
                {
                    if ((NumeroCar == 3)) { this.AsignarBarritas(5, 2, 7, 5); }
                    else
                    {
                        if ((NumeroCar == 4)) { this.AsignarBarritas(5, 3, 7, 5); }
                        else
                        {
                            if ((NumeroCar == 5)) { this.AsignarBarritas(7, 2, 7, 6); }
                            else
                            {
                                if ((NumeroCar == 6)) { this.AsignarBarritas(7, 3, 7, 6); }
                                else
                                {
                                    if ((NumeroCar == 7)) { this.AsignarBarritas(7, 3, 8, 6); }
                                    else
                                    {
                                        if ((NumeroCar == 8)) { this.AsignarBarritas(8, 4, 7, 6); }
                                        else
                                        {
                                            if ((NumeroCar == 9)) { this.AsignarBarritas(9, 3, 8, 6); }
                                            else
                                            {
                                                // From index 10 on, the Intercooler value rises
                                                // steadily from 5 to 10, while Engine and Peso vary
                                                // around the upper values.
                                                if ((NumeroCar == 10)) { this.AsignarBarritas(7, 5, 9, 7); }
                                                else
                                                {
                                                    if ((NumeroCar == 11)) { this.AsignarBarritas(8, 6, 8, 7); }
                                                    else
                                                    {
                                                        if ((NumeroCar == 12)) { this.AsignarBarritas(8, 7, 8, 7); }
                                                        else
                                                        {
                                                            if ((NumeroCar == 13)) { this.AsignarBarritas(9, 8, 7, 7); }
                                                            else
                                                            {
                                                                if ((NumeroCar == 14)) { this.AsignarBarritas(9, 9, 7, 7); }
                                                                else
                                                                {
                                                                    if ((NumeroCar == 15)) { this.AsignarBarritas(10, 9, 7, 7); }
                                                                    else
                                                                    {
                                                                        if ((NumeroCar == 16)) { this.AsignarBarritas(10, 10, 7, 7); }
                                                                        else
                                                                        {
                                                                            if ((NumeroCar == 17)) { this.AsignarBarritas(8, 10, 10, 7); }
                                                                            else
                                                                            {
                                                                                if ((NumeroCar == 18)) { this.AsignarBarritas(10, 9, 10, 8); }
                                                                                else
                                                                                {
                                                                                    // Car 19 fills the Engine, Intercooler and Peso rows
                                                                                    // completely. PowerWeapon never goes above 8
                                                                                    // anywhere in the table.
                                                                                    if ((NumeroCar == 19)) { this.AsignarBarritas(10, 10, 10, 8); }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Colours each stat row as a bar graph: segment indices below the count turn Color.white and
    /// the rest turn Color.black. Every segment is written on each call, so nothing from the
    /// previous car carries over. A count of 0 or less blackens the whole row, and 10 or more
    /// whitens it. Example: NumeroBarrasEngine = 7 whitens indices 0–6 and blackens 7–9.
    /// </summary>
    public virtual void AsignarBarritas(int NumeroBarrasEngine, int NumeroBarrasIntercooler, int NumeroBarrasPeso, int NumeroBarrasPowerWeapon)
    {
        int indice = 0;
        // The loops are bounded by each array's Length, so the white-prefix rule holds whatever
        // size the arrays have.
        for (; (indice < this.ArrayBarrasEngine.Length); indice++)
        {
            if ((indice < NumeroBarrasEngine)) { this.ArrayBarrasEngine[indice].color = Color.white; }
            else { this.ArrayBarrasEngine[indice].color = Color.black; }
        }
        indice = 0;
        for (; (indice < this.ArrayBarrasIntercooler.Length); indice++)
        {
            if ((indice < NumeroBarrasIntercooler)) { this.ArrayBarrasIntercooler[indice].color = Color.white; }
            else { this.ArrayBarrasIntercooler[indice].color = Color.black; }
        }
        indice = 0;
        for (; (indice < this.ArrayBarrasPeso.Length); indice++)
        {
            if ((indice < NumeroBarrasPeso)) { this.ArrayBarrasPeso[indice].color = Color.white; }
            else { this.ArrayBarrasPeso[indice].color = Color.black; }
        }
        indice = 0;
        for (; (indice < this.ArrayBarrasPowerWeapon.Length); indice++)
        {
            if ((indice < NumeroBarrasPowerWeapon)) { this.ArrayBarrasPowerWeapon[indice].color = Color.white; }
            else { this.ArrayBarrasPowerWeapon[indice].color = Color.black; }
        }
    }
    /// <summary>
    /// Lays out the GUI textures in pixels from the current screen size. For each texture, position
    /// and scale are zeroed so that pixelInset alone sets its rectangle, measured from the
    /// bottom-left corner of the screen. pixelInset is a Rect struct, so each edit reads a copy,
    /// changes one field and writes it back; changing the copy alone would move nothing. It is
    /// called once, from Awake, so a later resolution change is not followed.
    /// </summary>
    public virtual void SituarMenu()
    {
        // Integer division: at 1280×720 a bar is 1280/60 = 21 px wide and 720/25 = 28 px tall,
        // with the fractions dropped.
        int anchoBarra = (Screen.width / 60);
        int altoBarra = (Screen.height / 25);
        // Left edges of the ten segments, from 5% to 23% of the width in steps of 2%. At 1280 px
        // these are 64, 89.6, …, 294.4, a 25.6 px pitch that leaves about 4.6 px between 21 px
        // bars.
        float[] posicionesBarras = new float[]{(Screen.width * 0.05f), (Screen.width * 0.07f), (Screen.width * 0.09f), (Screen.width * 0.11f), (Screen.width * 0.13f), (Screen.width * 0.15f), (Screen.width * 0.17f), (Screen.width * 0.19f), (Screen.width * 0.21f), (Screen.width * 0.23f)};
        // The label width uses float division (1280/3.8 ≈ 336.8), while the label height uses
        // integer division (720/15 = 48).
        float anchoEtiqueta = (Screen.width / 3.8f);
        int altoEtiqueta = (Screen.height / 15);
        // Main Menu and Continue share one size, about 365.7 × 48 px at 1280×720, and sit at the
        // same height, 20% up the screen.
        float anchoBoton = (Screen.width / 3.5f);
        int altoBoton = (Screen.height / 15);
        int indice;
        Rect rect;
        Color color;
        Vector3 posicion;
        // Zeroing position and localScale makes the texture's screen rectangle exactly its
        // pixelInset.
        ImagenBotonMainMenu.transform.position = Vector3.zero;
        ImagenBotonMainMenu.transform.localScale = Vector3.zero;
        rect = ImagenBotonMainMenu.guiTexture.pixelInset;
        rect.width = anchoBoton;
        ImagenBotonMainMenu.guiTexture.pixelInset = rect;
        rect = ImagenBotonMainMenu.guiTexture.pixelInset;
        rect.height = altoBoton;
        ImagenBotonMainMenu.guiTexture.pixelInset = rect;
        rect = ImagenBotonMainMenu.guiTexture.pixelInset;
        // Main Menu starts at 40% of the width and Continue at 70%. At 1280 px they span about
        // 512–877.7 and 896–1261.7, so the two do not overlap.
        rect.x = (Screen.width * 0.4f);
        ImagenBotonMainMenu.guiTexture.pixelInset = rect;
        rect = ImagenBotonMainMenu.guiTexture.pixelInset;
        rect.y = (Screen.height * 0.2f);
        ImagenBotonMainMenu.guiTexture.pixelInset = rect;
        ImagenBotonContinuar.transform.position = Vector3.zero;
        ImagenBotonContinuar.transform.localScale = Vector3.zero;
        rect = ImagenBotonContinuar.guiTexture.pixelInset;
        rect.width = anchoBoton;
        ImagenBotonContinuar.guiTexture.pixelInset = rect;
        rect = ImagenBotonContinuar.guiTexture.pixelInset;
        rect.height = altoBoton;
        ImagenBotonContinuar.guiTexture.pixelInset = rect;
        rect = ImagenBotonContinuar.guiTexture.pixelInset;
        rect.x = (Screen.width * 0.7f);
        ImagenBotonContinuar.guiTexture.pixelInset = rect;
        rect = ImagenBotonContinuar.guiTexture.pixelInset;
        rect.y = (Screen.height * 0.2f);
        ImagenBotonContinuar.guiTexture.pixelInset = rect;
        ImagenBotonFlechaDerecha.transform.position = Vector3.zero;
        ImagenBotonFlechaDerecha.transform.localScale = Vector3.zero;
        rect = ImagenBotonFlechaDerecha.guiTexture.pixelInset;
        // Each arrow is made square by copying the width just written into the height, for example
        // 1280/15 = 85 px each way.
        rect.width = (Screen.width / 15);
        ImagenBotonFlechaDerecha.guiTexture.pixelInset = rect;
        rect = ImagenBotonFlechaDerecha.guiTexture.pixelInset;
        rect.height = ImagenBotonFlechaDerecha.guiTexture.pixelInset.width;
        ImagenBotonFlechaDerecha.guiTexture.pixelInset = rect;
        rect = ImagenBotonFlechaDerecha.guiTexture.pixelInset;
        // The right arrow sits at 90% of the width and the left arrow at width / 2.5, which is
        // 40%. Both sit at Screen.height / 3, which is 240 px at 720 with integer division.
        rect.x = (Screen.width * 0.9f);
        ImagenBotonFlechaDerecha.guiTexture.pixelInset = rect;
        rect = ImagenBotonFlechaDerecha.guiTexture.pixelInset;
        rect.y = (Screen.height / 3);
        ImagenBotonFlechaDerecha.guiTexture.pixelInset = rect;
        ImagenBotonFlechaIzquierda.transform.position = Vector3.zero;
        ImagenBotonFlechaIzquierda.transform.localScale = Vector3.zero;
        rect = ImagenBotonFlechaIzquierda.guiTexture.pixelInset;
        rect.width = (Screen.width / 15);
        ImagenBotonFlechaIzquierda.guiTexture.pixelInset = rect;
        rect = ImagenBotonFlechaIzquierda.guiTexture.pixelInset;
        rect.height = ImagenBotonFlechaIzquierda.guiTexture.pixelInset.width;
        ImagenBotonFlechaIzquierda.guiTexture.pixelInset = rect;
        rect = ImagenBotonFlechaIzquierda.guiTexture.pixelInset;
        rect.x = (Screen.width / 2.5f);
        ImagenBotonFlechaIzquierda.guiTexture.pixelInset = rect;
        rect = ImagenBotonFlechaIzquierda.guiTexture.pixelInset;
        rect.y = (Screen.height / 3);
        ImagenBotonFlechaIzquierda.guiTexture.pixelInset = rect;
        // Idle alphas are 0.7 for the two buttons and 0.6 for the arrows. Update sets the Continue
        // and arrow values again when those buttons are released.
        color = ImagenBotonContinuar.color;
        color.a = 0.7f;
        ImagenBotonContinuar.color = color;
        color = ImagenBotonMainMenu.color;
        color.a = 0.7f;
        ImagenBotonMainMenu.color = color;
        color = ImagenBotonFlechaDerecha.color;
        color.a = 0.6f;
        ImagenBotonFlechaDerecha.color = color;
        color = ImagenBotonFlechaIzquierda.color;
        color.a = 0.6f;
        ImagenBotonFlechaIzquierda.color = color;
        // The stat labels share one size and an x of 2.8% of the width. Each sits 5% of the height
        // above its bar row: labels at 0.39, 0.51 and 0.63 against bars at 0.34, 0.46 and 0.58.
        // The rows are 12% of the height apart.
        ImagenBotonGUI_Engine.transform.position = Vector3.zero;
        ImagenBotonGUI_Engine.transform.localScale = Vector3.zero;
        rect = ImagenBotonGUI_Engine.guiTexture.pixelInset;
        rect.width = anchoEtiqueta;
        ImagenBotonGUI_Engine.guiTexture.pixelInset = rect;
        rect = ImagenBotonGUI_Engine.guiTexture.pixelInset;
        rect.height = altoEtiqueta;
        ImagenBotonGUI_Engine.guiTexture.pixelInset = rect;
        rect = ImagenBotonGUI_Engine.guiTexture.pixelInset;
        rect.x = (Screen.width * 0.028f);
        ImagenBotonGUI_Engine.guiTexture.pixelInset = rect;
        rect = ImagenBotonGUI_Engine.guiTexture.pixelInset;
        rect.y = (Screen.height * 0.39f);
        ImagenBotonGUI_Engine.guiTexture.pixelInset = rect;
        indice = 0;
        // Every Engine segment gets the same size and y; only x differs, taken from
        // posicionesBarras, which has ten entries.
        for (; (indice < this.ArrayBarrasEngine.Length); indice++)
        {
            this.ArrayBarrasEngine[indice].transform.position = Vector3.zero;
            this.ArrayBarrasEngine[indice].transform.localScale = Vector3.zero;
            rect = this.ArrayBarrasEngine[indice].guiTexture.pixelInset;
            rect.width = anchoBarra;
            this.ArrayBarrasEngine[indice].guiTexture.pixelInset = rect;
            rect = this.ArrayBarrasEngine[indice].guiTexture.pixelInset;
            rect.height = altoBarra;
            this.ArrayBarrasEngine[indice].guiTexture.pixelInset = rect;
            rect = this.ArrayBarrasEngine[indice].guiTexture.pixelInset;
            rect.x = posicionesBarras[indice];
            this.ArrayBarrasEngine[indice].guiTexture.pixelInset = rect;
            rect = this.ArrayBarrasEngine[indice].guiTexture.pixelInset;
            rect.y = (Screen.height * 0.34f);
            this.ArrayBarrasEngine[indice].guiTexture.pixelInset = rect;
        }
        ImagenBotonGUI_Intercooler.transform.position = Vector3.zero;
        ImagenBotonGUI_Intercooler.transform.localScale = Vector3.zero;
        rect = ImagenBotonGUI_Intercooler.guiTexture.pixelInset;
        rect.width = anchoEtiqueta;
        ImagenBotonGUI_Intercooler.guiTexture.pixelInset = rect;
        rect = ImagenBotonGUI_Intercooler.guiTexture.pixelInset;
        rect.height = altoEtiqueta;
        ImagenBotonGUI_Intercooler.guiTexture.pixelInset = rect;
        rect = ImagenBotonGUI_Intercooler.guiTexture.pixelInset;
        rect.x = (Screen.width * 0.028f);
        ImagenBotonGUI_Intercooler.guiTexture.pixelInset = rect;
        rect = ImagenBotonGUI_Intercooler.guiTexture.pixelInset;
        rect.y = (Screen.height * 0.51f);
        ImagenBotonGUI_Intercooler.guiTexture.pixelInset = rect;
        indice = 0;
        // Same layout as the Engine row, placed 12% of the height higher because y counts up from
        // the bottom.
        for (; (indice < this.ArrayBarrasIntercooler.Length); indice++)
        {
            this.ArrayBarrasIntercooler[indice].transform.position = Vector3.zero;
            this.ArrayBarrasIntercooler[indice].transform.localScale = Vector3.zero;
            rect = this.ArrayBarrasIntercooler[indice].guiTexture.pixelInset;
            rect.width = anchoBarra;
            this.ArrayBarrasIntercooler[indice].guiTexture.pixelInset = rect;
            rect = this.ArrayBarrasIntercooler[indice].guiTexture.pixelInset;
            rect.height = altoBarra;
            this.ArrayBarrasIntercooler[indice].guiTexture.pixelInset = rect;
            rect = this.ArrayBarrasIntercooler[indice].guiTexture.pixelInset;
            rect.x = posicionesBarras[indice];
            this.ArrayBarrasIntercooler[indice].guiTexture.pixelInset = rect;
            rect = this.ArrayBarrasIntercooler[indice].guiTexture.pixelInset;
            rect.y = (Screen.height * 0.46f);
            this.ArrayBarrasIntercooler[indice].guiTexture.pixelInset = rect;
        }
        ImagenBotonGUI_Peso.transform.position = Vector3.zero;
        ImagenBotonGUI_Peso.transform.localScale = Vector3.zero;
        rect = ImagenBotonGUI_Peso.guiTexture.pixelInset;
        rect.width = anchoEtiqueta;
        ImagenBotonGUI_Peso.guiTexture.pixelInset = rect;
        rect = ImagenBotonGUI_Peso.guiTexture.pixelInset;
        rect.height = altoEtiqueta;
        ImagenBotonGUI_Peso.guiTexture.pixelInset = rect;
        rect = ImagenBotonGUI_Peso.guiTexture.pixelInset;
        rect.x = (Screen.width * 0.028f);
        ImagenBotonGUI_Peso.guiTexture.pixelInset = rect;
        rect = ImagenBotonGUI_Peso.guiTexture.pixelInset;
        rect.y = (Screen.height * 0.63f);
        ImagenBotonGUI_Peso.guiTexture.pixelInset = rect;
        indice = 0;
        // The Peso row, 12% higher again, at 0.58 of the height.
        for (; (indice < this.ArrayBarrasPeso.Length); indice++)
        {
            this.ArrayBarrasPeso[indice].transform.position = Vector3.zero;
            this.ArrayBarrasPeso[indice].transform.localScale = Vector3.zero;
            rect = this.ArrayBarrasPeso[indice].guiTexture.pixelInset;
            rect.width = anchoBarra;
            this.ArrayBarrasPeso[indice].guiTexture.pixelInset = rect;
            rect = this.ArrayBarrasPeso[indice].guiTexture.pixelInset;
            rect.height = altoBarra;
            this.ArrayBarrasPeso[indice].guiTexture.pixelInset = rect;
            rect = this.ArrayBarrasPeso[indice].guiTexture.pixelInset;
            rect.x = posicionesBarras[indice];
            this.ArrayBarrasPeso[indice].guiTexture.pixelInset = rect;
            rect = this.ArrayBarrasPeso[indice].guiTexture.pixelInset;
            rect.y = (Screen.height * 0.58f);
            this.ArrayBarrasPeso[indice].guiTexture.pixelInset = rect;
        }
        // Colours the bars for car 0 now that they are placed, matching the model Awake left
        // active. Later cars are coloured from Update.
        this.MostrarBarritas(0);
        // The title and backdrop get z = 1 after their position is zeroed. This orders them
        // against GUI textures left at z = 0 where they overlap.
        Titulo.transform.position = Vector3.zero;
        posicion = Titulo.transform.position;
        posicion.z = 1;
        Titulo.transform.position = posicion;
        Titulo.transform.localScale = Vector3.zero;
        rect = Titulo.guiTexture.pixelInset;
        // A square Screen.width / 7 pixels on a side (182 px at 1280), placed at 5% of the width
        // and flush with the top edge.
        rect.width = (Screen.width / 7);
        Titulo.guiTexture.pixelInset = rect;
        rect = Titulo.guiTexture.pixelInset;
        rect.height = (Screen.width / 7);
        Titulo.guiTexture.pixelInset = rect;
        rect = Titulo.guiTexture.pixelInset;
        rect.x = (Screen.width * 0.05f);
        Titulo.guiTexture.pixelInset = rect;
        rect = Titulo.guiTexture.pixelInset;
        // Reads the height written two steps earlier, so the height must be set before y. Example:
        // 720 − 182 = 538.
        rect.y = (Screen.height - Titulo.guiTexture.pixelInset.height);
        Titulo.guiTexture.pixelInset = rect;
        FondoLabel.transform.position = Vector3.zero;
        posicion = FondoLabel.transform.position;
        posicion.z = 1;
        FondoLabel.transform.position = posicion;
        FondoLabel.transform.localScale = Vector3.zero;
        rect = FondoLabel.guiTexture.pixelInset;
        // At 1280×720 the backdrop is 1280/1.7 ≈ 752.9 px wide and 360 px tall. The x and y below
        // are derived from those sizes to pin it to the top-right corner, at x ≈ 527.1 and y =
        // 360.
        rect.width = (Screen.width / 1.7f);
        FondoLabel.guiTexture.pixelInset = rect;
        rect = FondoLabel.guiTexture.pixelInset;
        rect.height = (Screen.height / 2);
        FondoLabel.guiTexture.pixelInset = rect;
        rect = FondoLabel.guiTexture.pixelInset;
        // Uses the width already written above; moving this step before the width assignment would
        // use the old inset width.
        rect.x = (Screen.width - FondoLabel.guiTexture.pixelInset.width);
        FondoLabel.guiTexture.pixelInset = rect;
        rect = FondoLabel.guiTexture.pixelInset;
        rect.y = (Screen.height - FondoLabel.guiTexture.pixelInset.height);
        FondoLabel.guiTexture.pixelInset = rect;
    }
    /// <summary>
    /// Sets the Continue alpha for the car in view. It uses 0.2 when Contador is 1 to 19 and that
    /// car's Car_&lt;n&gt;_Activado reads exactly "false" (a missing key counts as "false"), and
    /// 0.7 otherwise. Car 0 always reaches the final else and gets 0.7. This only changes the look;
    /// Update checks the key against "true" again when Continue is pressed.
    /// </summary>
    public virtual void ComprobarEstadoBotonContinuar()
    {
        // Example: Contador 1 with 150 destroyed vehicles and no saved key reads "false", so
        // Continue dims to 0.2.
        if (((Contador == 1) && (PlayerPrefs.GetString("Car_1_Activado", "false") == "false")))
        {
            Color colorContinuar = ImagenBotonContinuar.color;
            colorContinuar.a = 0.2f;
            ImagenBotonContinuar.color = colorContinuar;
        }
        else
        {
            if (((Contador == 2) && (PlayerPrefs.GetString("Car_2_Activado", "false") == "false")))
            {
                Color colorContinuar = ImagenBotonContinuar.color;
                colorContinuar.a = 0.2f;
                ImagenBotonContinuar.color = colorContinuar;
            }
            else
            {
                if (((Contador == 3) && (PlayerPrefs.GetString("Car_3_Activado", "false") == "false")))
                {
                    Color colorContinuar = ImagenBotonContinuar.color;
                    colorContinuar.a = 0.2f;
                    ImagenBotonContinuar.color = colorContinuar;
                }
                else
                {
                    if (((Contador == 4) && (PlayerPrefs.GetString("Car_4_Activado", "false") == "false")))
                    {
                        Color colorContinuar = ImagenBotonContinuar.color;
                        colorContinuar.a = 0.2f;
                        ImagenBotonContinuar.color = colorContinuar;
                    }
                    else
                    {
                        if (((Contador == 5) && (PlayerPrefs.GetString("Car_5_Activado", "false") == "false")))
                        {
                            Color colorContinuar = ImagenBotonContinuar.color;
                            colorContinuar.a = 0.2f;
                            ImagenBotonContinuar.color = colorContinuar;
                        }
                        else
                        {
                            if (((Contador == 6) && (PlayerPrefs.GetString("Car_6_Activado", "false") == "false")))
                            {
                                Color colorContinuar = ImagenBotonContinuar.color;
                                colorContinuar.a = 0.2f;
                                ImagenBotonContinuar.color = colorContinuar;
                            }
                            else
                            {
                                if (((Contador == 7) && (PlayerPrefs.GetString("Car_7_Activado", "false") == "false")))
                                {
                                    Color colorContinuar = ImagenBotonContinuar.color;
                                    colorContinuar.a = 0.2f;
                                    ImagenBotonContinuar.color = colorContinuar;
                                }
                                else
                                {
                                    if (((Contador == 8) && (PlayerPrefs.GetString("Car_8_Activado", "false") == "false")))
                                    {
                                        Color colorContinuar = ImagenBotonContinuar.color;
                                        colorContinuar.a = 0.2f;
                                        ImagenBotonContinuar.color = colorContinuar;
                                    }
                                    else
                                    {
                                        if (((Contador == 9) && (PlayerPrefs.GetString("Car_9_Activado", "false") == "false")))
                                        {
                                            Color colorContinuar = ImagenBotonContinuar.color;
                                            colorContinuar.a = 0.2f;
                                            ImagenBotonContinuar.color = colorContinuar;
                                        }
                                        else
                                        {
                                            if (((Contador == 10) && (PlayerPrefs.GetString("Car_10_Activado", "false") == "false")))
                                            {
                                                Color colorContinuar = ImagenBotonContinuar.color;
                                                colorContinuar.a = 0.2f;
                                                ImagenBotonContinuar.color = colorContinuar;
                                            }
                                            else
                                            {
                                                if (((Contador == 11) && (PlayerPrefs.GetString("Car_11_Activado", "false") == "false")))
                                                {
                                                    Color colorContinuar = ImagenBotonContinuar.color;
                                                    colorContinuar.a = 0.2f;
                                                    ImagenBotonContinuar.color = colorContinuar;
                                                }
                                                else
                                                {
                                                    if (((Contador == 12) && (PlayerPrefs.GetString("Car_12_Activado", "false") == "false")))
                                                    {
                                                        Color colorContinuar = ImagenBotonContinuar.color;
                                                        colorContinuar.a = 0.2f;
                                                        ImagenBotonContinuar.color = colorContinuar;
                                                    }
                                                    else
                                                    {
                                                        if (((Contador == 13) && (PlayerPrefs.GetString("Car_13_Activado", "false") == "false")))
                                                        {
                                                            Color colorContinuar = ImagenBotonContinuar.color;
                                                            colorContinuar.a = 0.2f;
                                                            ImagenBotonContinuar.color = colorContinuar;
                                                        }
                                                        else
                                                        {
                                                            if (((Contador == 14) && (PlayerPrefs.GetString("Car_14_Activado", "false") == "false")))
                                                            {
                                                                Color colorContinuar = ImagenBotonContinuar.color;
                                                                colorContinuar.a = 0.2f;
                                                                ImagenBotonContinuar.color = colorContinuar;
                                                            }
                                                            else
                                                            {
                                                                if (((Contador == 15) && (PlayerPrefs.GetString("Car_15_Activado", "false") == "false")))
                                                                {
                                                                    Color colorContinuar = ImagenBotonContinuar.color;
                                                                    colorContinuar.a = 0.2f;
                                                                    ImagenBotonContinuar.color = colorContinuar;
                                                                }
                                                                else
                                                                {
                                                                    if (((Contador == 16) && (PlayerPrefs.GetString("Car_16_Activado", "false") == "false")))
                                                                    {
                                                                        Color colorContinuar = ImagenBotonContinuar.color;
                                                                        colorContinuar.a = 0.2f;
                                                                        ImagenBotonContinuar.color = colorContinuar;
                                                                    }
                                                                    else
                                                                    {
                                                                        if (((Contador == 17) && (PlayerPrefs.GetString("Car_17_Activado", "false") == "false")))
                                                                        {
                                                                            Color colorContinuar = ImagenBotonContinuar.color;
                                                                            colorContinuar.a = 0.2f;
                                                                            ImagenBotonContinuar.color = colorContinuar;
                                                                        }
                                                                        else
                                                                        {
                                                                            if (((Contador == 18) && (PlayerPrefs.GetString("Car_18_Activado", "false") == "false")))
                                                                            {
                                                                                Color colorContinuar = ImagenBotonContinuar.color;
                                                                                colorContinuar.a = 0.2f;
                                                                                ImagenBotonContinuar.color = colorContinuar;
                                                                            }
                                                                            else
                                                                            {
                                                                                if (((Contador == 19) && (PlayerPrefs.GetString("Car_19_Activado", "false") == "false")))
                                                                                {
                                                                                    Color colorContinuar = ImagenBotonContinuar.color;
                                                                                    colorContinuar.a = 0.2f;
                                                                                    ImagenBotonContinuar.color = colorContinuar;
                                                                                }
                                                                                else
                                                                                {
                                                                                    // Reached for car 0 and for every unlocked car.
                                                                                    // Restoring 0.7 here keeps the button from staying
                                                                                    // dim after leaving a locked car.
                                                                                    Color colorContinuar = ImagenBotonContinuar.color;
                                                                                    colorContinuar.a = 0.7f;
                                                                                    ImagenBotonContinuar.color = colorContinuar;
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Sets InformacionCar to the display name for Contador and InformacionAdicionalCar to an
    /// unlock hint, which is empty for unlocked cars. Each car's name is the same in both branches;
    /// only the hint depends on Car_&lt;n&gt;_Activado being exactly "true". The numbers in the
    /// hints are the thresholds that ComprobarCochesDesbloqueados tests. Values outside 0 to 19
    /// match nothing and leave both strings unchanged.
    /// </summary>
    public virtual void EstablecerInformacionCar()
    {
        // Car 0 has no lock, so it never shows a hint.
        if ((Contador == 0))
        {
            InformacionCar = "FRX 350 [BRUTAL VERSION]";
            InformacionAdicionalCar = string.Empty;
        }
        else
        {
            if ((Contador == 1))
            {
                // Example: if Car_1_Activado is unset it reads "false", so the 200-vehicle hint is
                // shown below the name in yellow by OnGUI.
                if ((PlayerPrefs.GetString("Car_1_Activado", "false") == "true"))
                {
                    InformacionCar = "ZX 200 [BRUTAL VERSION]";
                    InformacionAdicionalCar = string.Empty;
                }
                else
                {
                    InformacionCar = "ZX 200 [BRUTAL VERSION]";
                    InformacionAdicionalCar = "Unlock: 200 TOTAL DESTROYED";
                }
            }
            else
            {
                if ((Contador == 2))
                {
                    if ((PlayerPrefs.GetString("Car_2_Activado", "false") == "true"))
                    {
                        InformacionCar = "MUSCLE 400L [BRUTAL VERSION]";
                        InformacionAdicionalCar = string.Empty;
                    }
                    else
                    {
                        InformacionCar = "MUSCLE 400L [BRUTAL VERSION]";
                        InformacionAdicionalCar = "Unlock: 400 TOTAL DESTROYED";
                    }
                }
                else
                {
                    if ((Contador == 3))
                    {
                        if ((PlayerPrefs.GetString("Car_3_Activado", "false") == "true"))
                        {
                            InformacionCar = "MUSCLE 450Z [BRUTAL VERSION]";
                            InformacionAdicionalCar = string.Empty;
                        }
                        else
                        {
                            InformacionCar = "MUSCLE 450Z [BRUTAL VERSION]";
                            InformacionAdicionalCar = "Unlock: 800 TOTAL DESTROYED";
                        }
                    }
                    else
                    {
                        if ((Contador == 4))
                        {
                            if ((PlayerPrefs.GetString("Car_4_Activado", "false") == "true"))
                            {
                                InformacionCar = "BURN 360 [BRUTAL VERSION]";
                                InformacionAdicionalCar = string.Empty;
                            }
                            else
                            {
                                InformacionCar = "BURN 360 [BRUTAL VERSION]";
                                InformacionAdicionalCar = "Unlock: 1200 TOTAL DESTROYED";
                            }
                        }
                        else
                        {
                            if ((Contador == 5))
                            {
                                if ((PlayerPrefs.GetString("Car_5_Activado", "false") == "true"))
                                {
                                    InformacionCar = "SPIDER 8000 [BRUTAL VERSION]";
                                    InformacionAdicionalCar = string.Empty;
                                }
                                else
                                {
                                    InformacionCar = "SPIDER 8000 [BRUTAL VERSION]";
                                    InformacionAdicionalCar = "Unlock: 2400 TOTAL DESTROYED";
                                }
                            }
                            else
                            {
                                if ((Contador == 6))
                                {
                                    if ((PlayerPrefs.GetString("Car_6_Activado", "false") == "true"))
                                    {
                                        InformacionCar = "THUNDER ZX [BRUTAL VERSION]";
                                        InformacionAdicionalCar = string.Empty;
                                    }
                                    else
                                    {
                                        InformacionCar = "THUNDER ZX [BRUTAL VERSION]";
                                        InformacionAdicionalCar = "Unlock: 3600 TOTAL DESTROYED";
                                    }
                                }
                                else
                                {
                                    if ((Contador == 7))
                                    {
                                        if ((PlayerPrefs.GetString("Car_7_Activado", "false") == "true"))
                                        {
                                            InformacionCar = "RAPTOR 750 [BRUTAL VERSION]";
                                            InformacionAdicionalCar = string.Empty;
                                        }
                                        else
                                        {
                                            InformacionCar = "RAPTOR 750 [BRUTAL VERSION]";
                                            InformacionAdicionalCar = "Unlock: 4800 TOTAL DESTROYED";
                                        }
                                    }
                                    else
                                    {
                                        if ((Contador == 8))
                                        {
                                            if ((PlayerPrefs.GetString("Car_8_Activado", "false") == "true"))
                                            {
                                                InformacionCar = "SPIDER-Z [BRUTAL VERSION]";
                                                InformacionAdicionalCar = string.Empty;
                                            }
                                            else
                                            {
                                                InformacionCar = "SPIDER-Z [BRUTAL VERSION]";
                                                InformacionAdicionalCar = "Unlock: 6000 TOTAL DESTROYED";
                                            }
                                        }
                                        else
                                        {
                                            if ((Contador == 9))
                                            {
                                                if ((PlayerPrefs.GetString("Car_9_Activado", "false") == "true"))
                                                {
                                                    InformacionCar = "950 INTERCEPTOR [BRUTAL VERSION]";
                                                    InformacionAdicionalCar = string.Empty;
                                                }
                                                else
                                                {
                                                    InformacionCar = "950 INTERCEPTOR [BRUTAL VERSION]";
                                                    InformacionAdicionalCar = "Unlock: 8000 TOTAL DESTROYED";
                                                }
                                            }
                                            else
                                            {
                                                // From index 10 on, the names repeat those of
                                                // indices 0 to 9 with TURBO added, and the
                                                // thresholds keep rising up to 50000 at index 19.
                                                if ((Contador == 10))
                                                {
                                                    if ((PlayerPrefs.GetString("Car_10_Activado", "false") == "true"))
                                                    {
                                                        InformacionCar = "FRX 350 TURBO [BRUTAL VERSION]";
                                                        InformacionAdicionalCar = string.Empty;
                                                    }
                                                    else
                                                    {
                                                        InformacionCar = "FRX 350 TURBO [BRUTAL VERSION]";
                                                        InformacionAdicionalCar = "Unlock: 10000 TOTAL DESTROYED";
                                                    }
                                                }
                                                else
                                                {
                                                    if ((Contador == 11))
                                                    {
                                                        if ((PlayerPrefs.GetString("Car_11_Activado", "false") == "true"))
                                                        {
                                                            InformacionCar = "ZX 200 TURBO [BRUTAL VERSION]";
                                                            InformacionAdicionalCar = string.Empty;
                                                        }
                                                        else
                                                        {
                                                            InformacionCar = "ZX 200 TURBO [BRUTAL VERSION]";
                                                            InformacionAdicionalCar = "Unlock: 12000 TOTAL DESTROYED";
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if ((Contador == 12))
                                                        {
                                                            if ((PlayerPrefs.GetString("Car_12_Activado", "false") == "true"))
                                                            {
                                                                InformacionCar = "MUSCLE 400L TURBO [BRUTAL VERSION]";
                                                                InformacionAdicionalCar = string.Empty;
                                                            }
                                                            else
                                                            {
                                                                InformacionCar = "MUSCLE 400L TURBO [BRUTAL VERSION]";
                                                                InformacionAdicionalCar = "Unlock: 15000 TOTAL DESTROYED";
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if ((Contador == 13))
                                                            {
                                                                if ((PlayerPrefs.GetString("Car_13_Activado", "false") == "true"))
                                                                {
                                                                    InformacionCar = "MUSCLE 450Z TURBO [BRUTAL VERSION]";
                                                                    InformacionAdicionalCar = string.Empty;
                                                                }
                                                                else
                                                                {
                                                                    InformacionCar = "MUSCLE 450Z TURBO [BRUTAL VERSION]";
                                                                    InformacionAdicionalCar = "Unlock: 20000 TOTAL DESTROYED";
                                                                }
                                                            }
                                                            else
                                                            {
                                                                if ((Contador == 14))
                                                                {
                                                                    if ((PlayerPrefs.GetString("Car_14_Activado", "false") == "true"))
                                                                    {
                                                                        InformacionCar = "BURN 360 TURBO [BRUTAL VERSION]";
                                                                        InformacionAdicionalCar = string.Empty;
                                                                    }
                                                                    else
                                                                    {
                                                                        InformacionCar = "BURN 360 TURBO [BRUTAL VERSION]";
                                                                        InformacionAdicionalCar = "Unlock: 25000 TOTAL DESTROYED";
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    if ((Contador == 15))
                                                                    {
                                                                        if ((PlayerPrefs.GetString("Car_15_Activado", "false") == "true"))
                                                                        {
                                                                            InformacionCar = "SPIDER 8000 TURBO [BRUTAL VERSION]";
                                                                            InformacionAdicionalCar = string.Empty;
                                                                        }
                                                                        else
                                                                        {
                                                                            InformacionCar = "SPIDER 8000 TURBO [BRUTAL VERSION]";
                                                                            InformacionAdicionalCar = "Unlock: 30000 TOTAL DESTROYED";
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        if ((Contador == 16))
                                                                        {
                                                                            if ((PlayerPrefs.GetString("Car_16_Activado", "false") == "true"))
                                                                            {
                                                                                InformacionCar = "THUNDER ZX TURBO [BRUTAL VERSION]";
                                                                                InformacionAdicionalCar = string.Empty;
                                                                            }
                                                                            else
                                                                            {
                                                                                InformacionCar = "THUNDER ZX TURBO [BRUTAL VERSION]";
                                                                                InformacionAdicionalCar = "Unlock: 35000 TOTAL DESTROYED";
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            if ((Contador == 17))
                                                                            {
                                                                                if ((PlayerPrefs.GetString("Car_17_Activado", "false") == "true"))
                                                                                {
                                                                                    InformacionCar = "RAPTOR 750 TURBO [BRUTAL VERSION]";
                                                                                    InformacionAdicionalCar = string.Empty;
                                                                                }
                                                                                else
                                                                                {
                                                                                    InformacionCar = "RAPTOR 750 TURBO [BRUTAL VERSION]";
                                                                                    InformacionAdicionalCar = "Unlock: 40000 TOTAL DESTROYED";
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                if ((Contador == 18))
                                                                                {
                                                                                    if ((PlayerPrefs.GetString("Car_18_Activado", "false") == "true"))
                                                                                    {
                                                                                        InformacionCar = "SPIDER-Z TURBO [BRUTAL VERSION]";
                                                                                        InformacionAdicionalCar = string.Empty;
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        InformacionCar = "SPIDER-Z TURBO [BRUTAL VERSION]";
                                                                                        InformacionAdicionalCar = "Unlock: 45000 TOTAL DESTROYED";
                                                                                    }
                                                                                }
                                                                                else
                                                                                {
                                                                                    if ((Contador == 19))
                                                                                    {
                                                                                        if ((PlayerPrefs.GetString("Car_19_Activado", "false") == "true"))
                                                                                        {
                                                                                            InformacionCar = "950 INTERCEPTOR TURBO [BRUTAL VERSION]";
                                                                                            InformacionAdicionalCar = string.Empty;
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            InformacionCar = "950 INTERCEPTOR TURBO [BRUTAL VERSION]";
                                                                                            InformacionAdicionalCar = "Unlock: 50000 TOTAL DESTROYED";
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Turns the stored total VEHICULOS_TOTALES_DESTRUIDOS (0 when absent) into per-car flags. Each
    /// of cars 1 to 19 gets Car_n_Activado = "true" once the total reaches its threshold, from 200
    /// for car 1 to 50000 for car 19. The tests are independent and the thresholds ascend, so every
    /// car up to the highest threshold reached is unlocked. Only "true" is ever written, so a lower
    /// total later never locks a car again. Example: 5000 reaches 4800 but not 6000, unlocking cars
    /// 1 to 7.
    /// </summary>
    public virtual void ComprobarCochesDesbloqueados()
    {
        // Runs in Awake, before the press test, the Continue alpha and the hint text read these
        // keys.
        if ((PlayerPrefs.GetInt("VEHICULOS_TOTALES_DESTRUIDOS", 0) >= 200)) { PlayerPrefs.SetString("Car_1_Activado", "true"); }
        if ((PlayerPrefs.GetInt("VEHICULOS_TOTALES_DESTRUIDOS", 0) >= 400)) { PlayerPrefs.SetString("Car_2_Activado", "true"); }
        if ((PlayerPrefs.GetInt("VEHICULOS_TOTALES_DESTRUIDOS", 0) >= 800)) { PlayerPrefs.SetString("Car_3_Activado", "true"); }
        if ((PlayerPrefs.GetInt("VEHICULOS_TOTALES_DESTRUIDOS", 0) >= 1200)) { PlayerPrefs.SetString("Car_4_Activado", "true"); }
        if ((PlayerPrefs.GetInt("VEHICULOS_TOTALES_DESTRUIDOS", 0) >= 2400)) { PlayerPrefs.SetString("Car_5_Activado", "true"); }
        if ((PlayerPrefs.GetInt("VEHICULOS_TOTALES_DESTRUIDOS", 0) >= 3600)) { PlayerPrefs.SetString("Car_6_Activado", "true"); }
        if ((PlayerPrefs.GetInt("VEHICULOS_TOTALES_DESTRUIDOS", 0) >= 4800)) { PlayerPrefs.SetString("Car_7_Activado", "true"); }
        if ((PlayerPrefs.GetInt("VEHICULOS_TOTALES_DESTRUIDOS", 0) >= 6000)) { PlayerPrefs.SetString("Car_8_Activado", "true"); }
        if ((PlayerPrefs.GetInt("VEHICULOS_TOTALES_DESTRUIDOS", 0) >= 8000)) { PlayerPrefs.SetString("Car_9_Activado", "true"); }
        if ((PlayerPrefs.GetInt("VEHICULOS_TOTALES_DESTRUIDOS", 0) >= 10000)) { PlayerPrefs.SetString("Car_10_Activado", "true"); }
        if ((PlayerPrefs.GetInt("VEHICULOS_TOTALES_DESTRUIDOS", 0) >= 12000)) { PlayerPrefs.SetString("Car_11_Activado", "true"); }
        if ((PlayerPrefs.GetInt("VEHICULOS_TOTALES_DESTRUIDOS", 0) >= 15000)) { PlayerPrefs.SetString("Car_12_Activado", "true"); }
        if ((PlayerPrefs.GetInt("VEHICULOS_TOTALES_DESTRUIDOS", 0) >= 20000)) { PlayerPrefs.SetString("Car_13_Activado", "true"); }
        if ((PlayerPrefs.GetInt("VEHICULOS_TOTALES_DESTRUIDOS", 0) >= 25000)) { PlayerPrefs.SetString("Car_14_Activado", "true"); }
        if ((PlayerPrefs.GetInt("VEHICULOS_TOTALES_DESTRUIDOS", 0) >= 30000)) { PlayerPrefs.SetString("Car_15_Activado", "true"); }
        if ((PlayerPrefs.GetInt("VEHICULOS_TOTALES_DESTRUIDOS", 0) >= 35000)) { PlayerPrefs.SetString("Car_16_Activado", "true"); }
        if ((PlayerPrefs.GetInt("VEHICULOS_TOTALES_DESTRUIDOS", 0) >= 40000)) { PlayerPrefs.SetString("Car_17_Activado", "true"); }
        if ((PlayerPrefs.GetInt("VEHICULOS_TOTALES_DESTRUIDOS", 0) >= 45000)) { PlayerPrefs.SetString("Car_18_Activado", "true"); }
        if ((PlayerPrefs.GetInt("VEHICULOS_TOTALES_DESTRUIDOS", 0) >= 50000)) { PlayerPrefs.SetString("Car_19_Activado", "true"); }
    }
    /// <summary>
    /// Draws three labels on each GUI event, in this order: the car name in white, the
    /// destroyed-vehicle counter in white at a smaller size, and the unlock hint in yellow. Style
    /// changes stay on MiSkin between calls, so the font size and colour are set before each label
    /// instead of being assumed. The counter is read from PlayerPrefs on every call, so it always
    /// shows the stored value.
    /// </summary>
    public virtual void OnGUI()
    {
        GUI.skin = MiSkin;
        // Font sizes scale with the width by integer division: 1280/40 = 32 and 1280/50 = 25.
        MiSkin.label.fontSize = (Screen.width / 40);
        // White has to be set here because the previous call left the style yellow after its last
        // label.
        GUI.skin.label.normal.textColor = Color.white;
        GUI.Label(new Rect(Posicion_X, Posicion_Y, Ancho_GUI, Alto_GUI), InformacionCar);
        MiSkin.label.fontSize = (Screen.width / 50);
        // Two lines: a fixed caption, then the current stored total.
        GUI.Label(new Rect(Posicion_X_EXP, Posicion_Y_EXP, Ancho_GUI_EXP, Alto_GUI_EXP), "TOTAL VEHICLES DESTROYED\n" + PlayerPrefs.GetInt("VEHICULOS_TOTALES_DESTRUIDOS", 0));
        MiSkin.label.fontSize = (Screen.width / 40);
        // RGB (1, 0.9, 0) at full alpha gives the hint line its yellow colour.
        GUI.skin.label.normal.textColor = new Color(1, 0.9f, 0, 1);
        // The hint's y is Posicion_Y × 8.5, that is 0.05 × 8.5 = 42.5% of the height from the top
        // (306 px at 720), with the same x and size as the name. An empty hint draws nothing
        // visible.
        GUI.Label(new Rect(Posicion_X, (Posicion_Y * 8.5f), Ancho_GUI, Alto_GUI), InformacionAdicionalCar);
    }
    /// <summary>
    /// Computes the two label rectangles and the base label style once, from the screen size at
    /// Awake. Widths and heights use integer division before being stored as floats, for example
    /// 1280/2 = 640 and 720/6 = 120, while the positions are float products.
    /// </summary>
    public virtual void EstablecerParametrosOnGUI()
    {
        Ancho_GUI = (Screen.width / 2);
        Alto_GUI = (Screen.height / 6);
        // The name label starts at mid-width and 5% down from the top. That places it inside the
        // area FondoLabel covers at the top right.
        Posicion_X = (Screen.width * 0.5f);
        Posicion_Y = (Screen.height * 0.05f);
        Ancho_GUI_EXP = (Screen.width / 2);
        Alto_GUI_EXP = (Screen.height / 6);
        // The counter label sits at 2% of the width and 65% down from the top (468 px at 720),
        // which in GUITexture's bottom-up terms is 35% up.
        Posicion_X_EXP = (Screen.width * 0.02f);
        Posicion_Y_EXP = (Screen.height * 0.65f);
        // MiddleLeft centres text vertically in each rectangle and aligns it to the left edge.
        // OnGUI changes only the font size and colour, so this alignment stays in force.
        MiSkin.label.alignment = TextAnchor.MiddleLeft;
        MiSkin.label.fontSize = (Screen.width / 40);
    }
    public virtual void Main()
    {
    }
    /// <summary>
    /// Sets the labels for car 0 because EstablecerInformacionCar runs only after an arrow release.
    /// The values match its car 0 branch, and Awake shows Modelo_0 and its bars to match.
    /// </summary>
    public ManejadorPantallaMenuCars()
    {
        InformacionCar = "FRX 350 [BRUTAL VERSION]";
        InformacionAdicionalCar = string.Empty;
    }
}
