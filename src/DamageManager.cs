using UnityEngine;
using UnityScript.Lang;
[System.Serializable]
public class DamageManager : MonoBehaviour {
	public AudioClip hitsound;
	public GameObject effect;
	private GameObject PuntoRespawEnemigo;
	public int HP;
	public int HPGeneral;
	public bool Invulnerable;
	private AICar_Script Script_AICar_Script;
	private GameObject ObjetoWayPoint;
	private DirectionalWaypoint ActiveWaypoint;
	public string WaypointString;

	//This script manages object HP. Any object that can sustain damage must have this script attached.
	public void Awake ()
	{	
		if(gameObject.tag=="PlayerIA") {
			Script_AICar_Script = (AICar_Script) gameObject.GetComponent(typeof(AICar_Script));
			ObjetoWayPoint = GameObject.Find(WaypointString);
			ActiveWaypoint = (DirectionalWaypoint) ObjetoWayPoint.GetComponent("DirectionalWaypoint");
		}
	}
	
	public void Start ()
	{
		PuntoRespawEnemigo = GameObject.Find("PuntoRespawn");
	}
	
	//Function called by other objects to apply damage to this object
	public void ApplyDamage (float damage){
		if (Invulnerable == false) HP = (int) (HP - damage);
		if (HP <= 0) Dead();
	}
	
	//Function that triggers when HP reaches 0. Spawns object destroyed effect/particles.
	public void Dead (){
		if (effect)
		{
			Instantiate(effect, transform.position, transform.rotation);
			if(gameObject.tag == "PlayerIA") {
				VariablesGlobales.VehiculosDestruidos++;
				
				transform.position = PuntoRespawEnemigo.transform.position;
				transform.rotation = PuntoRespawEnemigo.transform.rotation;
				
				Script_AICar_Script.ActiveWaypoint = ActiveWaypoint;
				
				((ManejadorBarraSaludIA)GetComponent(typeof(ManejadorBarraSaludIA))).Restaurando = true;
				
			}
			else if (gameObject.tag == "Player") 
				Destroy(gameObject);
		}
	}
	
	//INICIALIZACION DE VARIABLES DE LA CLASE
	public DamageManager () { 
	HP = 100;
	HPGeneral = 100;
	}
}
