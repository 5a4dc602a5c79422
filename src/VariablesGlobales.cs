/*
 * Static settings and counters shared across scenes. They are static, so Unity does not serialize
 * them, and they keep their values only for the running session.
 */
using UnityEngine;

[System.Serializable]
public class VariablesGlobales : MonoBehaviour
{
	//Circuito a cargar
	[System.NonSerialized]
	public static string Circuito = "DIRTY-SNOW";
	
	//Coche seleccionado Player
	[System.NonSerialized]
	public static int CocheSeleccionado;
	
	//Reproducir musica
	[System.NonSerialized]
	public static bool ReproducirMusica = true;
	
	//Número de vueltas que realizará el jugador hasta poder ganar a la IA.
	[System.NonSerialized]
	public static int NumeroTotalVueltas;
	/// <summary>
	/// Reset to 0 in GameLogic.Start and added to the VEHICULOS_TOTALES_DESTRUIDOS key in
	/// PlayerPrefs at game over.
	/// </summary>
	[System.NonSerialized]
	public static int VehiculosDestruidos;
	
	[System.NonSerialized]
	public static bool MostrarBotonesRankings;
}
