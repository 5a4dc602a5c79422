/*
 * Accelerates a bullet along its forward direction by Speed per second squared and returns it to
 * the pool once Time.time passes TiempoDesactivar.
 */
using UnityEngine;
[System.Serializable]
public class MoverBullet : MonoBehaviour {
	public float Lifetime;
	public int Speed;
	public float TiempoDesactivar;
	private BulletRespawn ScriptRespawnBullet;

	public void Awake ()
	{
		ScriptRespawnBullet = (BulletRespawn)GetComponent(typeof(BulletRespawn));
	}
	public void Start ()
	{
		// Start runs only once, so the launchers reset this deadline on each reuse.
		TiempoDesactivar = Lifetime + Time.time;
	}
	
	// Update is called once per frame
	public void Update ()
	{
		rigidbody.velocity = rigidbody.velocity + transform.forward* Time.deltaTime * Speed;
		if (Time.time > TiempoDesactivar)
			ScriptRespawnBullet.RespawnBullet();
	}
	
	//INICIALIZACION DE VARIABLES DE LA CLASE
	public MoverBullet () { 
	Speed = 80;
	}
}
