/*
 * Places a copy of the Malla prefab 10 units above every object tagged Muro, turned like that
 * wall, as wide as its x scale and 20 tall, under this object, then switches on its
 * CombineChildren component.
 */
using UnityEngine;

[System.Serializable]
public class CombinadorMallasMuros : MonoBehaviour {

	//Combinador de mallas de muros
	
	public		  GameObject Malla;
	
	public virtual void Start (){
	
		// The copies have to be children of this object before CombineChildren is enabled, so that
		// they are among the meshes it merges.
		this.CrearMallas();
		
		CombineChildren Combinador = (CombineChildren) GetComponent("CombineChildren");
		Combinador.enabled = true;
	
	}
	
	public virtual void CrearMallas (){
	
		GameObject[] Muros = GameObject.FindGameObjectsWithTag("Muro");
		
		GameObject MallaActual ;
		for (int i = 0; i < Muros.Length; i++) {
		
	    		MallaActual = (GameObject) Instantiate(Malla, new Vector3(Muros[i].transform.position.x, Muros[i].transform.position.y + 10, Muros[i].transform.position.z), Muros[i].transform.rotation);
			Vector3 Escala = MallaActual.transform.localScale;
			Escala.x = Muros[i].transform.localScale.x;
			Escala.y = 20;
			Escala.z = 1;
			MallaActual.transform.localScale = Escala;
		
	    		MallaActual.transform.parent = transform;
	    	}
	
	}

}
