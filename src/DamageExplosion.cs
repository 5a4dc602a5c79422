/*
 * When the object is created, it damages every DamageManager within ExplosionRadius once and
 * pushes each rigidbody there with an explosion force using an upward modifier of 3.
 */
using UnityEngine;
using UnityScript.Lang;
[System.Serializable]
public class DamageExplosion : MonoBehaviour {
	public float ExplosionRadius;
	public float ExplosionForce;
	public float Damage;

	public void Start (){
		Collider[] EnemiesOnRange = Physics.OverlapSphere (transform.position, ExplosionRadius);
		
		for (int i = 0; i < EnemiesOnRange.Length; i++) {
			Collider Enemy = EnemiesOnRange[i];
			
			// Skips null entries; a destroyed Collider also converts to false.
			if (!Enemy){
				continue;
			}
			
			if(Enemy.gameObject.GetComponent(typeof(DamageManager))){
				if(Enemy.gameObject.GetComponent(typeof(DamageManager))) ((DamageManager)Enemy.gameObject.GetComponent(typeof(DamageManager))).ApplyDamage(Damage);
			}
			
			if(Enemy.rigidbody)
				Enemy.rigidbody.AddExplosionForce(ExplosionForce, transform.position, ExplosionRadius, 3);
		}
	}
	
	
	//INICIALIZACION DE VARIABLES DE LA CLASE
	public DamageExplosion () { 
	ExplosionRadius = 20;
	ExplosionForce = 1000;
	}
}
