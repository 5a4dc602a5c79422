/*
 * Drives an explosion effect: it destroys itself after 2 seconds, leaves DecallExplosion on the
 * ground at y 0.1, and each frame grows uniformly while spinning about the vertical axis at 50
 * degrees per second in the direction RotacionIzquierda selects.
 */
using UnityEngine;
[System.Serializable]
public class ManejadorRotacionExplosionDronePredator : MonoBehaviour {
	public bool RotacionIzquierda;
	public int MaximoSize;
	private int ValorAumento;
	public GameObject DecallExplosion;

	public void Start (){
		Destroy(gameObject, 2);
		Instantiate(DecallExplosion, new Vector3(transform.position.x, 0.1f, transform.position.z), Quaternion.identity);
	}
	
	public void Update (){
		
		// Below 10 the growth is 100 units per second; at or above MaximoSize it stops; in between
		// it keeps the last rate, starting at 50.
		if(transform.localScale.x < 10) ValorAumento = (50*2);
		else if(transform.localScale.x >= MaximoSize) ValorAumento = 0;
		
		transform.localScale = new Vector3 (transform.localScale.x + ValorAumento* Time.deltaTime, transform.localScale.y, transform.localScale.z);
		transform.localScale = new Vector3 (transform.localScale.x , transform.localScale.y + ValorAumento* Time.deltaTime, transform.localScale.z);
		transform.localScale = new Vector3 (transform.localScale.x , transform.localScale.y, transform.localScale.z + ValorAumento* Time.deltaTime);
		
		if(RotacionIzquierda) transform.Rotate(Vector3.up * 50 *Time.deltaTime);
		else transform.Rotate(-Vector3.up * 50 *Time.deltaTime);
	}
	
	
	//INICIALIZACION DE VARIABLES DE LA CLASE
	public ManejadorRotacionExplosionDronePredator () { 
	ValorAumento = 50;
	}
}
