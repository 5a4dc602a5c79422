/*
 * Fires the player's weapon from a touch button: a touch on the ControlDISPARO texture calls
 * Shoot, limited by NextFireTime and FireRate. Each shot activates a bullet from one of three
 * pools of eight, chosen by ArmaSeleccionada, which then moves itself. Two flash renderers show on
 * each shot and hide once NextFlashTime passes.
 */
using UnityEngine;
[System.Serializable]
public class WeaponLauncher : MonoBehaviour {
	public enum EnumArma { MachineGun = 0, MisilSmall = 1, MisilBig = 2 }
	public GameObject PrefabBullet_0;
	public GameObject PrefabBullet_1;
	public GameObject PrefabBullet_2;
	private GameObject Bullet;
	private GameObject[] ArrayBullets_0;
	private GameObject[] ArrayBullets_1;
	private GameObject[] ArrayBullets_2;
	public float FireRate;
	private float FlashRate;
	private float NextFireTime;
	private float NextFlashTime;
	private GameObject PuntoDisparo;
	private GameObject Flash;
	private GameObject Flash_2;
	public bool FlashActivo;
	private GameObject BotonDISPARO;
	private GUITexture ImagenBotonDISPARO;
	private bool BotonDisparoPulsado;
	private bool Disparar;
	public Material MaterialLaser;
	public Material MaterialPlasma;
	public Material MaterialOriginalFlash;
	/// <summary>
	/// Values 0, 1 and 2 select the pool and the flash material; any other value fires nothing.
	/// </summary>
	[HideInInspector]
	public int ArmaSeleccionada;

	/// <summary>
	/// Start, Update and Shoot use these lookups directly, so the named scene objects must exist
	/// here.
	/// </summary>
	public void Awake ()
	{
		ImagenBotonDISPARO = (GUITexture) GameObject.Find("ControlDISPARO").GetComponent(typeof(GUITexture));
		Flash = GameObject.Find ("Armas/Flashes/Flash");
		Flash_2 = GameObject.Find ("Armas/Flashes/Flash_2");
		PuntoDisparo = GameObject.Find ("Armas/PuntoDisparo");
	}
	
	public void Start ()
	{
		//FX
		EstablecerFlash ();
		NextFireTime=0;
		if (FlashActivo == true)
		{
			Flash.renderer.enabled = false;
			Flash_2.renderer.enabled = false;
		}
		
		InstanciarBulletsPool ();
		EstablecerDamageBullets ();
		EstablecerFireRate (0);
		
		// Must follow EstablecerFireRate: Start always uses weapon 0's rate of 0.12, so each flash
		// lasts 0.04 seconds.
		FlashRate = FireRate/3;
	}
	
	public void Update (){
		//FX
		//ShootingFlash
		if(FlashActivo == true){
			if(Time.time > NextFlashTime){
				
				Flash.renderer.enabled = false;
				Flash_2.renderer.enabled = false;	
			}
		}
		
		// Firing needs a touch on the button in each frame, since BotonDisparoPulsado is cleared
		// below.
		for (int Nr = 0; Nr < Input.touchCount; Nr ++){
			if (ImagenBotonDISPARO.HitTest(Input.GetTouch(Nr).position)){
				BotonDisparoPulsado = true;
				Disparar = true;
				
			}
		}
		
		if(Disparar && BotonDisparoPulsado == true) Shoot();
		BotonDisparoPulsado = false;
	}

	

	

	/// <summary>
	/// NextFlashTime is refreshed on any call once it expires, even without a shot; the flashes are
	/// enabled only when a bullet fires.
	/// </summary>
	public void Shoot (){
		//Arma Normal
		
		//FX Flash
		if(Time.time > NextFlashTime) NextFlashTime = FlashRate + Time.time;
		
		if (Time.time > NextFireTime)
		{
			ActivarBullet ();
			if (FlashActivo == true)
			{
				Flash.renderer.enabled = true;
				Flash_2.renderer.enabled = true;
			}
	
			// With FireRate 0.12, a shot at 2.00 blocks the next until after 2.12.
			NextFireTime = Time.time + FireRate;
		}
	}
	
	/// <summary>
	/// Activates the first inactive bullet in the selected pool and resets its deadline; if all
	/// eight are active, the shot is dropped.
	/// </summary>
	public void ActivarBullet (){
		int i = 0;
		if(ArmaSeleccionada == 0){
			for (i = 0; i < ArrayBullets_0.Length; i++) {
				if (!ArrayBullets_0[i].activeSelf){
					Bullet = ArrayBullets_0[i];
					Bullet.GetComponent<MoverBullet>().TiempoDesactivar = Bullet.GetComponent<MoverBullet>().Lifetime + Time.time;
					Bullet.SetActive(true);
					break;
				}
			}
		}else if(ArmaSeleccionada == 1){
			for (i = 0; i < ArrayBullets_1.Length; i++) {
				if (!ArrayBullets_1[i].activeSelf){
					Bullet = ArrayBullets_1[i];
					Bullet.GetComponent<MoverBullet>().TiempoDesactivar = Bullet.GetComponent<MoverBullet>().Lifetime + Time.time;
					Bullet.SetActive(true);
					break;
				}
			}
		}else if(ArmaSeleccionada == 2){
			for (i = 0; i < ArrayBullets_2.Length; i++) {
				if (!ArrayBullets_2[i].activeSelf){
					Bullet = ArrayBullets_2[i];
					Bullet.GetComponent<MoverBullet>().TiempoDesactivar = Bullet.GetComponent<MoverBullet>().Lifetime + Time.time;
					Bullet.SetActive(true);
					break;
				}
			}
		}
	}
	
	/// <summary>
	/// Weapons 0 and 1 fire every 0.12 seconds, weapon 2 every 0.5; other values keep FireRate.
	/// FlashRate is not recomputed.
	/// </summary>
	public void EstablecerFireRate (int Arma){
		if(Arma == 0) FireRate = 0.12f;
		else if(Arma == 1) FireRate = 0.12f;
		else if(Arma == 2) FireRate = 0.5f;
	}
	
	public void EstablecerFlash (){
		if(ArmaSeleccionada == 0){
			Flash.renderer.material = MaterialOriginalFlash;
			Flash_2.renderer.material = MaterialOriginalFlash;
		} else if(ArmaSeleccionada == 1){
			Flash.renderer.material = MaterialLaser;
			Flash_2.renderer.material = MaterialLaser;
		} else if(ArmaSeleccionada == 2){
			Flash.renderer.material = MaterialPlasma;
			Flash_2.renderer.material = MaterialPlasma;
		}
	}
	
	/// <summary>
	/// Parents each bullet to PuntoDisparo so BulletRespawn returns it there, and keeps it inactive
	/// until ActivarBullet picks it.
	/// </summary>
	public void InstanciarBulletsPool () {
		//Bullets
		ArrayBullets_0 = new GameObject[8];
		ArrayBullets_1 = new GameObject[8];
		ArrayBullets_2 = new GameObject[8];
		for (int i = 0; i < ArrayBullets_0.Length; i++){
			ArrayBullets_0[i] = (GameObject)Instantiate(PrefabBullet_0, PuntoDisparo.transform.position, PuntoDisparo.transform.rotation);
			ArrayBullets_0[i].transform.parent = PuntoDisparo.transform;
			ArrayBullets_0[i].SetActive(false);
		}
		for (int i = 0; i < ArrayBullets_1.Length; i++){
			ArrayBullets_1[i] = (GameObject)Instantiate(PrefabBullet_1, PuntoDisparo.transform.position, PuntoDisparo.transform.rotation);
			ArrayBullets_1[i].transform.parent = PuntoDisparo.transform;
			ArrayBullets_1[i].SetActive(false);
		}
		for (int i = 0; i < ArrayBullets_2.Length; i++){
			ArrayBullets_2[i] = (GameObject)Instantiate(PrefabBullet_2, PuntoDisparo.transform.position, PuntoDisparo.transform.rotation);
			ArrayBullets_2[i].transform.parent = PuntoDisparo.transform;
			ArrayBullets_2[i].SetActive(false);
		}
	}
	
	public void EstablecerDamageBullets () {
	}
}
