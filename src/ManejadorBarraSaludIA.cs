/*
 * Each frame, scales a health bar's x axis to DamageManager HP divided by Divisor. While
 * Restaurando is set, as at construction or after DamageManager.Dead, one frame refills HP
 * instead.
 */
using UnityEngine;
[System.Serializable]
public class ManejadorBarraSaludIA : MonoBehaviour {
	private DamageManager ScriptDamageManager;
	public GameObject BarraSalud;
	private float Divisor;
	public bool Restaurando;

	public void Start () {
		ScriptDamageManager = (DamageManager) GetComponent(typeof(DamageManager));
		if(gameObject.tag == "PlayerCarIA(Clone)") {
			Divisor = 1;
		}else if(gameObject.tag == "PlayerTruckIA") {
			Divisor = 20;
		}
	}
	
	public void Update () {
		if(Restaurando == true){
			if(gameObject.name=="PlayerCarIA(Clone)") ScriptDamageManager.HP = 30;
			else if(gameObject.tag == "PlayerTruckIA") ScriptDamageManager.HP = 2000;
			Restaurando = false;
		}else{
			// For example, a truck at 2000 HP with Divisor 20 gets an x scale of 100.
			float VidaActual = ScriptDamageManager.HP/Divisor;
			BarraSalud.transform.localScale = new Vector3(
				VidaActual, 
				BarraSalud.transform.localScale.y, 
				BarraSalud.transform.localScale.z);
		}
	}
	
	public ManejadorBarraSaludIA () { 
	Divisor = 1;
	Restaurando = true;
	}
}
