/*
 * Counts each pass of a "Player"-tagged car through this trigger in one of two GameLogic counters,
 * chosen by Posicionador_2, then disables the collider and re-enables it after 20 seconds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class EstadoPosicionador : MonoBehaviour {

	//Contamos el paso del coche por el posicionador y lo desactivamos durante un tiempo

	private       Collider Col;

	public		  bool Posicionador_2;

	public virtual void Start (){
		
		Col = (Collider) GetComponent(typeof(Collider));
		
	}
	
	
	public virtual void OnTriggerEnter (Collider other){
		
		if(other.gameObject.tag == "Player"){
			
			if (Posicionador_2) GameLogic.Contador_Coche_Player_II++;
			else GameLogic.Contador_Coche_Player++;			

			// Disabling before the coroutine starts keeps further enter events from counting the
			// same pass again.
			Col.enabled = false;
			StartCoroutine(ActivarCollider());
		
		}
		
	}
	
	public virtual IEnumerator ActivarCollider (){
		
		yield return new WaitForSeconds(20);
		
		Col.enabled =true;
		
	}
}
