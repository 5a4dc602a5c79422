/*
 * A trigger volume that deals 1000 damage to objects tagged Player or PlayerIA entering it.
 */
using UnityEngine;
[System.Serializable]
public class ManejadorAniquilador : MonoBehaviour {
	public void OnTriggerEnter (Collider other){
		if(other.gameObject.tag == "PlayerIA" || other.gameObject.tag == "Player"){
			((DamageManager)other.gameObject.GetComponent(typeof(DamageManager))).ApplyDamage(1000);
		}
	}
}
