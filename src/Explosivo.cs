/*
 * Turns a projectile into a one-shot blast: a collision with any object not named Muro spawns
 * Effect and arms a flag, and the next FixedUpdate pushes every rigidbody within radius, then
 * destroys this object.
 */
using UnityEngine;
[System.Serializable]
public class Explosivo : MonoBehaviour {
	public float radius;
	public float power;
	private bool ActivarOndaExpansiva;
	public GameObject Effect;

	public void FixedUpdate (){
		if(ActivarOndaExpansiva){
			// Clearing the flag first limits the blast to one physics step.
			ActivarOndaExpansiva = false;
			Vector3 explosionPos = transform.position;
			Collider[] EnemiesOnRange = Physics.OverlapSphere (explosionPos, radius);
			
			for (int i = 0; i < EnemiesOnRange.Length; i++) {
				Collider Enemy = EnemiesOnRange[i];
					
				 if (!Enemy) {
				 	continue;
				 	}
				
				if(Enemy.rigidbody)
					Enemy.rigidbody.AddExplosionForce(power, explosionPos, radius, 3);
			}
			Destroy(gameObject);	
		}
	}
	
	public void OnCollisionEnter (Collision other){
		if(other.gameObject.name != "Muro")
		{
			ActivarOndaExpansiva = true;
			if(Effect)
				Instantiate(Effect, transform.position, transform.rotation);
		}
	}
	
	
	//INICIALIZACION DE VARIABLES DE LA CLASE
	public Explosivo () { 
	radius = 5f;
	power = 10f;
	}
}
