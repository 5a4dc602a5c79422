/*
 * Whenever the scheduled time passes, spawns a beam and a missile together at a random point, then
 * schedules the next drop 5 to 9 seconds later, since the integer Random.Range excludes its
 * maximum.
 */
using UnityEngine;
[System.Serializable]
public class ManejadorDronePredator : MonoBehaviour {
	public GameObject Misil;
	public GameObject Rayo;
	public GameObject[] PuntosInstanciarBombas;
	private float TiempoSiguienteBombardeo;
	private float RetardoEntreBombardeos;

	public void Start (){
		
	}
	
	public void Update (){
		if(TiempoSiguienteBombardeo < Time.time){
			
			// The integer overload picks indices 0 to 4, so the array needs at least five entries.
			GameObject PuntoInstanciacion = PuntosInstanciarBombas[Random.Range(0, 5)];
			
			Instantiate(Rayo, PuntoInstanciacion.transform.position, PuntoInstanciacion.transform.rotation);
			Instantiate(Misil, PuntoInstanciacion.transform.position, PuntoInstanciacion.transform.rotation);
			
			RetardoEntreBombardeos = Random.Range (5, 10);
			
			TiempoSiguienteBombardeo = RetardoEntreBombardeos + Time.time;
			
		}
	}
	
	
	//INICIALIZACION DE VARIABLES DE LA CLASE
	public ManejadorDronePredator () { 
	RetardoEntreBombardeos = 5;
	}
}
