/*
 * Handles a projectile's impact: unless Explosive, it passes CantidadDamage to the hit object's
 * DamageManager, spawns Effect once, then resets the projectile through BulletRespawn.
 */
using UnityEngine;
using UnityEngine.Serialization;
[System.Serializable]
public class Damage : MonoBehaviour {
	[FormerlySerializedAs("aq")]
	public int CantidadDamage;
	public GameObject Effect;
	public bool Explosive;
	private BulletRespawn ScriptRespawnBullet;
	private bool DesactivarEfectos;

	// Collision damage
	public void Awake (){
		ScriptRespawnBullet = (BulletRespawn) gameObject.GetComponent(typeof(BulletRespawn));
	}
	
	public void Update (){
		ActivarEfectos();
	}
	
	public void NormalDamage (Collision collision){
		if (collision.gameObject.GetComponent(typeof(DamageManager))){
			((DamageManager)collision.gameObject.GetComponent(typeof(DamageManager))).ApplyDamage(CantidadDamage);
		}
	}
	
	public void OnCollisionEnter (Collision collision){
		if(!Explosive) NormalDamage(collision);
		if (Effect && !DesactivarEfectos) {
			DesactivarEfectos = true;
			Instantiate(Effect, transform.position, transform.rotation);
		}
		ScriptRespawnBullet.RespawnBullet();
	}
	
	public void ActivarEfectos (){
		// Update runs only on active objects, so after RespawnBullet deactivates the bullet,
		// DesactivarEfectos stays set until the pool reactivates it.
		if(gameObject.activeSelf) DesactivarEfectos = false;
	}
	
		
	//INICIALIZACION DE VARIABLES DE LA CLASE
	public Damage () { 
	CantidadDamage = 20; 
	}
}
