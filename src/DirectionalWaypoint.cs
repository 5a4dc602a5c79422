/*
 * One point of a route that the AI cars follow. Each waypoint names the next one in NextWaypoint,
 * and the last one names the first, so a route closes on itself. AICar_Script and DamageManager
 * look up the first point of a route by name and then only ask it for distances and for the point
 * to drive at next.
 */
using UnityEngine;

[System.Serializable]
public class DirectionalWaypoint : MonoBehaviour
{
	//Siguiente punto de la ruta
	public DirectionalWaypoint NextWaypoint;

	//Distancia desde la posicion dada hasta este punto
	public virtual float CalculateDistance (Vector3 Posicion)
	{
		return Vector3.Distance(Posicion, transform.position);
	}

	//Punto hacia el que conducir: el siguiente si la posicion esta a menos de la distancia minima, si no este mismo
	public virtual DirectionalWaypoint CalculateTargetPosition (Vector3 Posicion, float DistanciaMinima)
	{
		if (CalculateDistance(Posicion) < DistanciaMinima)
			return NextWaypoint;
		return this;
	}
}
