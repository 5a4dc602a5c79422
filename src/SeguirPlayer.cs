/*
 * Each frame, copies the x and z position and the yaw of the object named PuntoReferenciaMisiles,
 * keeping this object's own height, pitch and roll.
 */
using UnityEngine;
[System.Serializable]
public class SeguirPlayer : MonoBehaviour {
	private GameObject PuntoReferenciaMisiles;

	public void Awake (){
	
	}
	
	public void Start ()
	{
		PuntoReferenciaMisiles = GameObject.Find("PuntoReferenciaMisiles");
	}
	
	public void Update (){
        // Mantener la camara mirando al área escogida
		if(PuntoReferenciaMisiles != null){
			transform.position = new Vector3 (PuntoReferenciaMisiles.transform.position.x, transform.position.y, transform.position.z);
			transform.position = new Vector3 (transform.position.x , transform.position.y, PuntoReferenciaMisiles.transform.position.z);
			transform.rotation = Quaternion.Euler (transform.eulerAngles.x, PuntoReferenciaMisiles.transform.eulerAngles.y, transform.eulerAngles.z);
		}
	}
}
