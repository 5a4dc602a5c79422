/*
 * Sets up a race scene. Awake reads the chosen car index from VariablesGlobales, loads the player
 * and AI prefabs from Resources, spawns the player at Punto_23 and 17 AI cars at Punto_1 to
 * Punto_17, then sets the player's engine torque and health. Start runs after every Awake, once
 * all AI cars exist, and gives each AI car a fixed EngineTorque: 310 to 410 for the first seven,
 * 250 to 320 for the next eight, and 180 and 200 for the last two. EstablecerWayPointsIA can then
 * split the AI cars between two waypoint routes.
 */
using UnityEngine;

[System.Serializable]
public class ConfiguradorPartida : MonoBehaviour
{
	/// <summary>
	/// Spawn point for the player car, the scene object named Punto_23.
	/// </summary>
	private GameObject PuntoInstanciarPlayer;
	/// <summary>
	/// Entry i holds the scene object Punto_{i+1}. It is paired by index with ArrayPlayersIA, so
	/// both arrays must keep the same length.
	/// </summary>
	private GameObject[] ArrayPuntosInstanciarPlayers;
	/// <summary>
	/// AI cars spawned in Awake. Start and EstablecerWayPointsIA reach them through this array by
	/// index.
	/// </summary>
	private GameObject[] ArrayPlayersIA;
	/// <summary>
	/// Indexed directly by NumeroCocheSeleccionado, so valid selections are 0 to 19.
	/// </summary>
	private GameObject[] ArrayPrefabPlayer;
    private GameObject PrefabPlayerIA;
	private GameObject PrefabPlayer_1, PrefabPlayer_2, PrefabPlayer_3, PrefabPlayer_4, PrefabPlayer_5, PrefabPlayer_6, PrefabPlayer_7, PrefabPlayer_8, PrefabPlayer_9, PrefabPlayer_10, PrefabPlayer_11, PrefabPlayer_12, PrefabPlayer_13, PrefabPlayer_14, PrefabPlayer_15, PrefabPlayer_16, PrefabPlayer_17, PrefabPlayer_18, PrefabPlayer_19, PrefabPlayer_20;
	private GameObject Player;
	/// <summary>
	/// Copied from VariablesGlobales.CocheSeleccionado in Awake and used both as the prefab index
	/// and by AjustarEngineTorque.
	/// </summary>
	private int NumeroCocheSeleccionado;
	/// <summary>
	/// Scratch value filled by AjustarEngineTorque before it is copied onto the player's
	/// PlayerCar_Script.
	/// </summary>
	private float EngineTorquePlayer;


    /// <summary>
    /// Everything is spawned here so that other scripts' Start methods can find the player and the
    /// AI cars.
    /// </summary>
    void Awake()
    {
        // A value outside 0 to 19 throws IndexOutOfRangeException when the prefab array is indexed
        // below, before any car is spawned.
        NumeroCocheSeleccionado = VariablesGlobales.CocheSeleccionado;

        //APARTADO PLAYER - Gestionar vida, velocidad coche y tiempo powerUps en función a la selección realizada en el menu

        PrefabPlayerIA = (GameObject)Resources.Load("Coches/IA/PlayerCarIA");

        //Instanciar el coche seleccionado en la partida jugable
        ArrayPrefabPlayer = new GameObject[20];
        // Entry i loads PlayerCar_{i+1}, so selection 0 spawns PlayerCar_1. If an asset is
        // missing, Resources.Load returns null for that entry.
        ArrayPrefabPlayer[0] = (GameObject)Resources.Load("Coches/Player/PlayerCar_1");
        ArrayPrefabPlayer[1] = (GameObject)Resources.Load("Coches/Player/PlayerCar_2");
        ArrayPrefabPlayer[2] = (GameObject)Resources.Load("Coches/Player/PlayerCar_3");
        ArrayPrefabPlayer[3] = (GameObject)Resources.Load("Coches/Player/PlayerCar_4");
        ArrayPrefabPlayer[4] = (GameObject)Resources.Load("Coches/Player/PlayerCar_5");
        ArrayPrefabPlayer[5] = (GameObject)Resources.Load("Coches/Player/PlayerCar_6");
        ArrayPrefabPlayer[6] = (GameObject)Resources.Load("Coches/Player/PlayerCar_7");
        ArrayPrefabPlayer[7] = (GameObject)Resources.Load("Coches/Player/PlayerCar_8");
        ArrayPrefabPlayer[8] = (GameObject)Resources.Load("Coches/Player/PlayerCar_9");
        ArrayPrefabPlayer[9] = (GameObject)Resources.Load("Coches/Player/PlayerCar_10");
        ArrayPrefabPlayer[10] = (GameObject)Resources.Load("Coches/Player/PlayerCar_11");
        ArrayPrefabPlayer[11] = (GameObject)Resources.Load("Coches/Player/PlayerCar_12");
        ArrayPrefabPlayer[12] = (GameObject)Resources.Load("Coches/Player/PlayerCar_13");
        ArrayPrefabPlayer[13] = (GameObject)Resources.Load("Coches/Player/PlayerCar_14");
        ArrayPrefabPlayer[14] = (GameObject)Resources.Load("Coches/Player/PlayerCar_15");
        ArrayPrefabPlayer[15] = (GameObject)Resources.Load("Coches/Player/PlayerCar_16");
        ArrayPrefabPlayer[16] = (GameObject)Resources.Load("Coches/Player/PlayerCar_17");
        ArrayPrefabPlayer[17] = (GameObject)Resources.Load("Coches/Player/PlayerCar_18");
        ArrayPrefabPlayer[18] = (GameObject)Resources.Load("Coches/Player/PlayerCar_19");
        ArrayPrefabPlayer[19] = (GameObject)Resources.Load("Coches/Player/PlayerCar_20");

        //Referencias de puntos donde se instanciarán los personajes
        PuntoInstanciarPlayer = GameObject.Find("Punto_23");
        // These two arrays share the length 17 because the AI spawn loop walks ArrayPlayersIA and
        // reads the spawn point with the same index.
        ArrayPuntosInstanciarPlayers = new GameObject[17];
        ArrayPlayersIA = new GameObject[17];

        //Puntos de las posiciones instanciadoras de la IA
        ArrayPuntosInstanciarPlayers[0] = GameObject.Find("Punto_1");
        ArrayPuntosInstanciarPlayers[1] = GameObject.Find("Punto_2");
        ArrayPuntosInstanciarPlayers[2] = GameObject.Find("Punto_3");
        ArrayPuntosInstanciarPlayers[3] = GameObject.Find("Punto_4");
        ArrayPuntosInstanciarPlayers[4] = GameObject.Find("Punto_5");
        ArrayPuntosInstanciarPlayers[5] = GameObject.Find("Punto_6");
        ArrayPuntosInstanciarPlayers[6] = GameObject.Find("Punto_7");
        ArrayPuntosInstanciarPlayers[7] = GameObject.Find("Punto_8");
        ArrayPuntosInstanciarPlayers[8] = GameObject.Find("Punto_9");
        ArrayPuntosInstanciarPlayers[9] = GameObject.Find("Punto_10");
        ArrayPuntosInstanciarPlayers[10] = GameObject.Find("Punto_11");
        ArrayPuntosInstanciarPlayers[11] = GameObject.Find("Punto_12");
        ArrayPuntosInstanciarPlayers[12] = GameObject.Find("Punto_13");
        ArrayPuntosInstanciarPlayers[13] = GameObject.Find("Punto_14");
        ArrayPuntosInstanciarPlayers[14] = GameObject.Find("Punto_15");
        ArrayPuntosInstanciarPlayers[15] = GameObject.Find("Punto_16");
        ArrayPuntosInstanciarPlayers[16] = GameObject.Find("Punto_17");

        //Instanciar PLAYER Coche seleccionado por el jugador y ajustar niveles de engineTorque y su vida en función a la selección
        Player = (GameObject)Instantiate(ArrayPrefabPlayer[NumeroCocheSeleccionado], PuntoInstanciarPlayer.transform.position, PuntoInstanciarPlayer.transform.rotation);

        // Both adjusters call GetComponent on Player, so they can only run after the player has
        // been instantiated just above.
        AjustarEngineTorque();
        // Called after the torque has been set. The two adjusters do not depend on each other.
        AjustarSalud();

        //Instanciar IAs
        for (var i = 0; i < ArrayPlayersIA.Length; i++)
            ArrayPlayersIA[i] = (GameObject)Instantiate(PrefabPlayerIA, ArrayPuntosInstanciarPlayers[i].transform.position, ArrayPuntosInstanciarPlayers[i].transform.rotation);

    }

    // Use this for initialization
    void Start()
    {
        // Establecer nivel de CILINDRADA para cada uno de los PLAYERS de la IA
        ((AICar_Script)ArrayPlayersIA[0].GetComponent(typeof(AICar_Script))).EngineTorque = 350;
        ((AICar_Script)ArrayPlayersIA[1].GetComponent(typeof(AICar_Script))).EngineTorque = 310;
        ((AICar_Script)ArrayPlayersIA[2].GetComponent(typeof(AICar_Script))).EngineTorque = 330;
        ((AICar_Script)ArrayPlayersIA[3].GetComponent(typeof(AICar_Script))).EngineTorque = 360;
        ((AICar_Script)ArrayPlayersIA[4].GetComponent(typeof(AICar_Script))).EngineTorque = 380;
        ((AICar_Script)ArrayPlayersIA[5].GetComponent(typeof(AICar_Script))).EngineTorque = 400;
        ((AICar_Script)ArrayPlayersIA[6].GetComponent(typeof(AICar_Script))).EngineTorque = 410;
        ((AICar_Script)ArrayPlayersIA[7].GetComponent(typeof(AICar_Script))).EngineTorque = 250;
        ((AICar_Script)ArrayPlayersIA[8].GetComponent(typeof(AICar_Script))).EngineTorque = 260;
        ((AICar_Script)ArrayPlayersIA[9].GetComponent(typeof(AICar_Script))).EngineTorque = 270;
        ((AICar_Script)ArrayPlayersIA[10].GetComponent(typeof(AICar_Script))).EngineTorque = 280;
        ((AICar_Script)ArrayPlayersIA[11].GetComponent(typeof(AICar_Script))).EngineTorque = 290;
        ((AICar_Script)ArrayPlayersIA[12].GetComponent(typeof(AICar_Script))).EngineTorque = 300;
        ((AICar_Script)ArrayPlayersIA[13].GetComponent(typeof(AICar_Script))).EngineTorque = 310;
        ((AICar_Script)ArrayPlayersIA[14].GetComponent(typeof(AICar_Script))).EngineTorque = 320;
        ((AICar_Script)ArrayPlayersIA[15].GetComponent(typeof(AICar_Script))).EngineTorque = 180;
        ((AICar_Script)ArrayPlayersIA[16].GetComponent(typeof(AICar_Script))).EngineTorque = 200;
    }

    /// <summary>
    /// Maps the selected car to a torque and writes it to the player's PlayerCar_Script. Cars 0 to
    /// 11 rise by 10 from 250 to 360, and cars 12 to 19 rise by 5 from 365 to 400. For example, car
    /// 14 gives 375. An index outside 0 to 19 matches no branch and writes whatever value the field
    /// already held.
    /// </summary>
    public void AjustarEngineTorque()
    {
        if (NumeroCocheSeleccionado == 0)
            EngineTorquePlayer = 250;

        else if (NumeroCocheSeleccionado == 1)
            EngineTorquePlayer = 260;

        else if (NumeroCocheSeleccionado == 2)
            EngineTorquePlayer = 270;

        else if (NumeroCocheSeleccionado == 3)
            EngineTorquePlayer = 280;

        else if (NumeroCocheSeleccionado == 4)
            EngineTorquePlayer = 290;
			
        else if (NumeroCocheSeleccionado == 5)
            EngineTorquePlayer = 300;
		
		else if (NumeroCocheSeleccionado == 6)
            EngineTorquePlayer = 310;
		
		else if (NumeroCocheSeleccionado == 7)
            EngineTorquePlayer = 320;
		
		else if (NumeroCocheSeleccionado == 8)
            EngineTorquePlayer = 330;
		
		else if (NumeroCocheSeleccionado == 9)
            EngineTorquePlayer = 340;
		
		else if (NumeroCocheSeleccionado == 10)
            EngineTorquePlayer = 350;
		
		else if (NumeroCocheSeleccionado == 11)
            EngineTorquePlayer = 360;
		
		else if (NumeroCocheSeleccionado == 12)
            EngineTorquePlayer = 365;
		
		else if (NumeroCocheSeleccionado == 13)
            EngineTorquePlayer = 370;
		
		else if (NumeroCocheSeleccionado == 14)
            EngineTorquePlayer = 375;
		
		else if (NumeroCocheSeleccionado == 15)
            EngineTorquePlayer = 380;
		
		else if (NumeroCocheSeleccionado == 16)
            EngineTorquePlayer = 385;
		
		else if (NumeroCocheSeleccionado == 17)
            EngineTorquePlayer = 390;
		
		else if (NumeroCocheSeleccionado == 18)
            EngineTorquePlayer = 395;
		
		else if (NumeroCocheSeleccionado == 19)
            EngineTorquePlayer = 400;



        ((PlayerCar_Script)Player.GetComponent(typeof(PlayerCar_Script))).EngineTorque = EngineTorquePlayer;


    }

    /// <summary>
    /// Every car gets the same 500 for both HPGeneral and HP, whatever was selected. GameLogic ends
    /// the race once HP reaches 0 or below.
    /// </summary>
    public void AjustarSalud()
    {
		((DamageManager)Player.GetComponent(typeof(DamageManager))).HPGeneral = 500;
		((DamageManager)Player.GetComponent(typeof(DamageManager))).HP = 500;
    }

    //Este script lo utilizan los coches IA, establecer los waypoints para el circuito seleccionado en el menu
    public void EstablecerWayPointsIA()
    {
        // Reads the AI cars created in Awake, so it must be called after Awake has run.
        for (var i = 0; i < ArrayPlayersIA.Length; i++)
        {
            
                // Indices 0 to 9, ten cars, get WayPoint1_2, and indices 10 to 16, seven cars, get
                // WayPoint1.
                if (i < 10)
                    ((AICar_Script)ArrayPlayersIA[i].GetComponent(typeof(AICar_Script))).WaypointString = "WayPoint1_2";
                else
                    ((AICar_Script)ArrayPlayersIA[i].GetComponent(typeof(AICar_Script))).WaypointString = "WayPoint1";
            
        }
    }
	

}
