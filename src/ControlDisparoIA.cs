using UnityEngine;
[System.Serializable]
public class ControlDisparoIA : MonoBehaviour {
	public float shootRange;
	public float shootAngle;
	public GameObject PuntoDisparo;
	public float RatioDeDisparo;
	private float distance;
	private Vector3 forward;
	private Vector3 targetDirection;
	private float angle;
	private GameObject CloneFire;
	public GameObject PrefabBullet;
	private GameObject Bullet;
	private GameObject[] ArrayBullets;
	private float NextFireTime;
	private GameObject Player;

	// Enemy Shooting
	public void Start ()
	{
		Player = GameObject.FindGameObjectWithTag("Player");
		InstanciarBulletsPool ();
		NextFireTime = Time.time + 5;
	}
	
	public void Update ()
	{
		// First, just check if the player exists.
		if (Player != null)
		{
			// Next we'll measure how far away this object is from the player.
			distance = Vector3.Distance (transform.position, Player.transform.position);
			
			forward = transform.TransformDirection (Vector3.forward);
			
			// To create a vector that points FROM this object TO the player,
			// we take the player's position and subtract this object's position.
			targetDirection = Player.transform.position - transform.position;
	
			//ignore height differences
			targetDirection.y = 0;
			
			// Anyway, now we have everything we need to measure the angle between
			// this object's forward direction, and the direction to the target
			// (in this case, the player).
			angle = Vector3.Angle (targetDirection, forward);
			
			// Now we want to react to the player being within the specified
			// shootRange and shootAngle.
			if (distance < shootRange && angle < shootAngle) FireEnemy ();
		
		}
	}
	
	public void FireEnemy (){
		
		if (Time.time > NextFireTime)
		{
			ActivarBullet ();
			NextFireTime = Time.time + RatioDeDisparo;
		}
	}

	public void ActivarBullet (){
		for (int i = 0; i < ArrayBullets.Length; i++) {
			if (!ArrayBullets[i].activeSelf){
				Bullet = ArrayBullets[i];
				Bullet.GetComponent<MoverBullet>().TiempoDesactivar = Bullet.GetComponent<MoverBullet>().Lifetime + Time.time;
				Bullet.transform.LookAt(Player.transform.position);
				Bullet.SetActive(true);
				break;
			}
		}
	}

	public void InstanciarBulletsPool () {
		//Bullets
		ArrayBullets = new GameObject[8];
		for (int i = 0; i < ArrayBullets.Length; i++){
			ArrayBullets[i] = (GameObject)Instantiate(PrefabBullet, PuntoDisparo.transform.position, PuntoDisparo.transform.rotation);
			ArrayBullets[i].transform.parent = PuntoDisparo.transform;
			ArrayBullets[i].SetActive(false);
		}
	}


	//INICIALIZACION DE VARIABLES DE LA CLASE
	public ControlDisparoIA () {

	shootRange = 15;
	shootAngle = 4;
	}
}
