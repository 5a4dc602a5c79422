/*
 * Runs one race. Lap progress comes from two static counters that other scripts increment, and the
 * race ends on a countdown or when the player's HP runs out. Each valid lap moves the power-ups
 * through ManejadorPowerUps. Every third lap also shows the upgrade picker and restarts the
 * 210-second clock, and on lap 3 it enables the bomb spawn points after a delay. At game over it
 * adds the destroyed-vehicle count to PlayerPrefs and loads the ranking entry scene. Update
 * assumes that Awake and Start have already found every referenced scene object.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class GameLogic : MonoBehaviour
{
	//Apartado posisión lap
	private float Ancho_GUI_LAP, Alto_GUI_LAP;
	private float Posicion_X_LAP, Posicion_Y_LAP, AnchoPantalla;
	
	
	/// <summary>
	/// The lap currently being driven, starting at 1 and incremented in Update after each valid
	/// lap.
	/// </summary>
	[HideInInspector]
	public int  Lap=1;

	//Posición actual del player, GLOBALES porque otros scripts las actualizan
	int ContadorSiguienteVuelta=2;
	/// <summary>
	/// Static, so the values survive scene loads. Start resets both to 0 at the beginning of each
	/// race.
	/// </summary>
	[System.NonSerialized]
	public static int Contador_Coche_Player, Contador_Coche_Player_II;
	/// <summary>
	/// Set only once GAME OVER is detected. It stops Update from starting further end-of-race
	/// coroutines and makes Cronometro show 00:00.
	/// </summary>
	private bool FinalCarrera;

    private GameObject Player;
	private PlayerCar_Script ScriptPlayer;
    private DamageManager ScriptDamagePlayer;
	
	
	//Referencias y scripts a utilizar PowerUps y cartel informativo
	private GameObject ObjetoManejadorPowerUps;
	private ManejadorPowerUps ScriptManejadorPowerUps;
	private GameObject SeleccionarMejoras;
	private GameObject InformacionCarrera;
	private InformacionGUICarrera ScriptInformacionCarrera;
	
	//Referencias a objeto Misiles bombas carretera y scritp que acciona estos misiles cuando termina el precalentamiento para hacer dificil la carrera
	//a spartir de la 4 vuelta
	private GameObject PuntosInstanciarBombas;
	
	
	//Establecer puntuación vuelta
	private string textTime;
    /// <summary>
    /// Seconds allowed per countdown (210 s = 3:30). It is applied at Start and again every third
    /// lap.
    /// </summary>
    private float startTime = 210f;
	/// <summary>
	/// Seconds left on the clock. Only Cronometro refreshes it, so running out of time is detected
	/// only while something keeps calling Cronometro.
	/// </summary>
	private float TiempoVuelta;
	
	/// <summary>
	/// The Time.time value at which the countdown reaches zero.
	/// </summary>
	[HideInInspector]
	public float TiempoTotal;
	
	
	/// <summary>
	/// GameObject.Find cannot see inactive objects, so the bomb spawn points are found here before
	/// they are deactivated. GestionarDificultad later reactivates them through this reference.
	/// </summary>
	void Awake ()
	{
		//Referencias para poder instanciar misiles bombas
		PuntosInstanciarBombas = GameObject.Find("PuntosInstanciarBombas");
        PuntosInstanciarBombas.SetActive(false);
		
		//ManejadorPowerUps referencia entre los script que gestionan los POWERUPS
		ObjetoManejadorPowerUps = GameObject.Find("ManejadorPowerUps");
		// Resolved in Awake so that Start can already call CambiarPosicionPOWERUP.
		ScriptManejadorPowerUps = (ManejadorPowerUps)ObjetoManejadorPowerUps.GetComponent(typeof(ManejadorPowerUps));
		//Manejar el tiempo de la carrera y las vueltas por coche y player
		InformacionCarrera = GameObject.Find("InformacionCarrera");
        ScriptInformacionCarrera = (InformacionGUICarrera)InformacionCarrera.GetComponent("InformacionGUICarrera");
        
		//Lógica para que la música esté ausente durante la carrera en que el jugador corre más peligro
		VariablesGlobales.ReproducirMusica = false;
    }
	
    // Establish references
	void Start ()
	{
         
        //Actualizar, tiempo vuelta actual y total con respecto al tiempo que ha pasado
        TiempoVuelta = startTime;
		// For example, if Start runs at Time.time 5, TiempoTotal becomes 215, and Cronometro
		// reports 210 − (t − 5) seconds left.
		TiempoTotal = startTime + Time.time;
		
		
        // Referencia para mi unica guarra de player
        Player = GameObject.FindGameObjectWithTag("Player");
        // Assumes a Player-tagged object exists by Start. Both cached components are read every
        // frame afterwards.
        ScriptPlayer = (PlayerCar_Script)Player.GetComponent(typeof(PlayerCar_Script));
        ScriptDamagePlayer = (DamageManager)Player.GetComponent(typeof(DamageManager));
		
		// Referencias para isntanciar misiles bombas y sistema de gestion de powerUps
		SeleccionarMejoras = GameObject.Find("SeleccionarMejoras");
		// Places the power-ups once before the first lap. Each valid lap moves them again.
		ScriptManejadorPowerUps.CambiarPosicionPOWERUP();
				
		// Posición del player inicia a 0 igual que entrada de Waypoint 
		Contador_Coche_Player = 0;
		// The counters are static and would otherwise carry values over from an earlier race.
		Contador_Coche_Player_II = 0;
		// Also static, so without this reset the totals from earlier races in the same session
		// would accumulate.
		VariablesGlobales.NumeroTotalVueltas = 0;
		VariablesGlobales.VehiculosDestruidos = 0;
	}
	
	// Checks if lap has been completed
	void Update()
	{
		//Gestionar si el jugador no pasa por tus waypoints y el resto sí
		ComprobarFalloVuelta();
		
		// A lap counts when the first counter reaches ContadorSiguienteVuelta and the second is
		// exactly one behind. On the first lap it is 2, so the counter values 2 and 1 complete it
		// and it becomes 3.
		if(Contador_Coche_Player == ContadorSiguienteVuelta && Contador_Coche_Player_II == Contador_Coche_Player-1) 
		{
			//Vuelta valida, cambiar ubicacion POWERUP y FOREACH 
			ScriptManejadorPowerUps.CambiarPosicionPOWERUP();
	
			//Verificar si es la 3 vuelta, instanciar sistema de misiles que hacen que sea díficil la carrera
			//reiniciar tiempo vuelta y mostrar menu seleccionar mejora, tambien reiniciar manejarCartelInformativo y que salte
			if(Lap%3 == 0)
			{
				// Lap % 3 == 0 is true while completing laps 3, 6, 9 and so on.
				SeleccionarMejoras.SetActive(true);
				// Restarts the clock with a full 210 s measured from now, whatever time was left.
				TiempoTotal = startTime + Time.time;
				ScriptInformacionCarrera.MostrarNuevoMensage("RESET TIME");
				// StartCoroutine runs GestionarDificultad up to its first yield immediately, so
				// the check Lap == 3 sees Lap before the increment below. The bombs are therefore
				// enabled only when lap 3 is completed, not on later multiples of three.
				StartCoroutine(GestionarDificultad());
			}
			
			//Actualizar gestores vueltas
			Lap++;
			// Global lap total, reset in Start, counted alongside the local Lap.
			VariablesGlobales.NumeroTotalVueltas++;
				
			// Settear la siguiente vuelta a completar
			ContadorSiguienteVuelta++;
		}

		// Comprobar si la partida acaba
		if(!FinalCarrera)
			StartCoroutine(GestionarFinalCarrera());

    }

    /// <summary>
    /// Update starts this coroutine on every frame until FinalCarrera is set. It returns at once
    /// unless HP is at or below 0 or the clock has run out.
    /// </summary>
    public IEnumerator GestionarFinalCarrera()
    {
        //APARTADO FUNDIDO TIEMPO AGOTADO O HP -+ 0
        if ( ScriptDamagePlayer.HP <= 0 || TiempoVuelta <= 0 )
        {
			// Set before the yield, so no further coroutines start during the three-second wait.
			FinalCarrera = true;
			ScriptInformacionCarrera.MostrarNuevoMensageEstatico("GAME OVER");
			
			// Leaves the GAME OVER message on screen for 3 seconds before the scene changes.
			yield return new WaitForSeconds(3);
			//Reproducir el menu sin miedo a perder el jugador
			VariablesGlobales.ReproducirMusica = true;
			
			//Guardar en palers los total de vehiculos destruidos a lo largo del juego
			PlayerPrefs.SetInt("VEHICULOS_TOTALES_DESTRUIDOS", PlayerPrefs.GetInt("VEHICULOS_TOTALES_DESTRUIDOS",0) + VariablesGlobales.VehiculosDestruidos);
			// Adds this race's destroyed-vehicle count to the stored lifetime total, which starts
			// at 0 when the key is absent, then loads the ranking entry scene.
			Application.LoadLevel("PANTALLA_INTRODUCIR_DATOS_RANKING");
            
        }

    }

	/// <summary>
	/// Refreshes TiempoVuelta and formats it as mm:ss. For example, 75.4 s left gives min 1 and sec
	/// 15, so the result is "01:15".
	/// </summary>
	public string Cronometro()
    {

		// CronometroCarrera
        TiempoVuelta = TiempoTotal - Time.time;
        int min = (int)(TiempoVuelta / 60);
        int sec = (int)(TiempoVuelta % 60);
        textTime = string.Format("{0:00}:{1:00}", min, sec);

        // After game over the display is forced to 00:00, whatever the clock holds.
        if (FinalCarrera)
            textTime = "00:00";
		
		return textTime;
    }
	
    

	/// <summary>
	/// Only acts when Lap is 3 at the moment it starts. It waits 2 s before the warning appears and
	/// the bomb spawn points are enabled.
	/// </summary>
	public IEnumerator GestionarDificultad()
    {
        if (Lap == 3) // Mostrar mensaje indicativo en la carrera y activar pozo de bombas
        {
			yield return new WaitForSeconds(2);
			ScriptInformacionCarrera.MostrarNuevoMensage("!!! DANGER !!!\nDRONE PREDATOR ACTIVE");
            PuntosInstanciarBombas.SetActive(true);
        }
 
    }

	/// <summary>
	/// If the first counter gets more than one ahead of the second, for example 4 against 2, the
	/// race is abandoned and the main menu is loaded.
	/// </summary>
	public void ComprobarFalloVuelta()
    {
        // Si alguna de los PLAYER fallan alguna vuelta, la partida se reinicia de fomar automática
        if ((Contador_Coche_Player - Contador_Coche_Player_II) > 1)
            Application.LoadLevel("MENU_PRINCIPAL");
    }

}
