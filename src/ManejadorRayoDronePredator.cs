/*
 * Shrinks the object's local scale on each axis by 10 units per second through Time.deltaTime;
 * nothing here clamps or stops it.
 */
using UnityEngine;
[System.Serializable]
public class ManejadorRayoDronePredator : MonoBehaviour {
	public void Start (){
	
	}
	
	public void Update (){
		
		transform.localScale = new Vector3 (transform.localScale.x - 10* Time.deltaTime, transform.localScale.y, transform.localScale.z);
		transform.localScale = new Vector3 (transform.localScale.x , transform.localScale.y - 10* Time.deltaTime, transform.localScale.z);
		transform.localScale = new Vector3 (transform.localScale.x , transform.localScale.y, transform.localScale.z - 10* Time.deltaTime);
	}
}
