/*
 * Resets a pooled bullet: deactivates it, stops its rigidbody and puts it at its parent transform
 * with zeroed local rotation.
 */
using UnityEngine;
[System.Serializable]
public class BulletRespawn : MonoBehaviour {
	private Transform PuntoRespawn;

	public void Start ()
	{
		PuntoRespawn = transform.parent;
	}
	
	public void RespawnBullet ()
	{
		gameObject.SetActive(false);
		rigidbody.velocity = Vector3.zero;
		transform.position = PuntoRespawn.position;
		transform.localEulerAngles = new Vector3(		0,
														0,
														0);
	}
}
