/*
 * Applies race power-ups by name. ReceptorPOWERUP matches the name, applies the effect and shows a
 * message through InformacionGUICarrera. Timed effects run as coroutines that apply a change, wait
 * Tiempo seconds, then undo it. The three _GENERAL upgrades make permanent changes, including
 * longer durations, and then hide the SeleccionarMejoras object. CambiarPosicionPOWERUP reshuffles
 * which pickup groups are active.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class ManejadorPowerUps : MonoBehaviour
{

	GameObject Player;
	PlayerCar_Script ScriptPlayer;
	DamageManager ScriptDamagePlayer;
	GameObject InformacionCarrera;
	InformacionGUICarrera ScriptInformacionCarrera;
	WeaponLauncher ScriptArmas;
	GameLogic ScriptGameLogic;
	
	public GameObject[] ArrayGruposPOWERUPS;
	
	GameObject SeleccionarMejoras;
	
	/// <summary>
	/// Passed by value into each coroutine, so raising it later does not lengthen effects that are
	/// already running.
	/// </summary>
	int Tiempo;//con este tiempo se activaran algunas mejoras.
	/// <summary>
	/// Seconds added to the race clock by each time pickup. It starts at 10 and grows by 1 with
	/// every duration upgrade.
	/// </summary>
	int TiempoPowerUpTime;//incrementar+2sec al llegar powerUp de tiempo
	int InvulnerablesActivos;//power-ups de invulnerabilidad que siguen en curso
	
	public ManejadorPowerUps (){
		Tiempo = 20;
		TiempoPowerUpTime = 10;
	}
	
	public virtual                    void Start (){
		
		// GameObject.Find returns null when nothing matches the tag or name, and the GetComponent
		// call that follows then throws, so every object looked up here must exist in the scene.
		Player = GameObject.FindGameObjectWithTag("Player");
		ScriptPlayer = Player.GetComponent(typeof(PlayerCar_Script)) as PlayerCar_Script;
		ScriptDamagePlayer = Player.GetComponent(typeof(DamageManager)) as DamageManager;
		InformacionCarrera = GameObject.Find("InformacionCarrera");
		ScriptInformacionCarrera = InformacionCarrera.GetComponent("InformacionGUICarrera") as InformacionGUICarrera;
		SeleccionarMejoras = GameObject.Find("SeleccionarMejoras");
		ScriptGameLogic = (( GameObject.Find("GameLogic").GetComponent (typeof(GameLogic))) as GameLogic);
		
		ScriptArmas = Player.GetComponent(typeof(WeaponLauncher)) as WeaponLauncher;
		ScriptArmas.ArmaSeleccionada=0;
	}
	
	/// <summary>
	/// Names are compared exactly and case-sensitively. A name that matches no branch does nothing.
	/// </summary>
	public virtual                    void ReceptorPOWERUP (string NombrePowerUp){
		
		if(NombrePowerUp.Equals("POWERUP_Speed")){
			
			
			StartCoroutine(POWERUP_Speed(Tiempo));
			ScriptInformacionCarrera.MostrarNuevoMensage("+ SPEED\n"+Tiempo+" Sec");
			
		}else if(NombrePowerUp.Equals("POWERUP_HealthRecovery")){
			
			POWERUP_HealthRecovery();
			ScriptInformacionCarrera.MostrarNuevoMensage("HEALT RECOVERY");
			
		}else if(NombrePowerUp.Equals("POWERUP_PowerWeapons")){
			
			StartCoroutine(POWERUP_PowerWeapons(Tiempo));
			ScriptInformacionCarrera.MostrarNuevoMensage("+POWER WEAPON\n"+Tiempo+" Sec");
			
		}else if(NombrePowerUp.Equals("POWERUP_Invulnerable")){
			
			StartCoroutine(POWERUP_Invulnerable(Tiempo));
			ScriptInformacionCarrera.MostrarNuevoMensage("INVULNERABLE\n"+Tiempo+" Sec");
			
		}else if(NombrePowerUp.Equals("POWERUP_Time")){
			
			POWERUP_Tiempo(TiempoPowerUpTime);
			ScriptInformacionCarrera.MostrarNuevoMensage("+TIME\n"+TiempoPowerUpTime+" Sec");
			
		}else if(NombrePowerUp.Equals("SeleccionarAmetralladora")){
			
			SeleccionarArma(0);
			ScriptInformacionCarrera.MostrarNuevoMensage("MACHINE GUN");
			
		}else if(NombrePowerUp.Equals("SeleccionarMisilesSmall")){
			
			SeleccionarArma(1);
			ScriptInformacionCarrera.MostrarNuevoMensage("LASER");
			
		}else if(NombrePowerUp.Equals("SeleccionarMisilesGrandes")){
			
			SeleccionarArma(2);
			ScriptInformacionCarrera.MostrarNuevoMensage("BIG MISILE");
			
		}else if(NombrePowerUp.Equals("AumentarEngineTorque_GENERAL")){
			
			// Both values rise together, so the extra 5 torque persists; the speed pickup adds and
			// removes its boost from the same pair.
			ScriptPlayer.EngineTorque+=5; 
			ScriptPlayer.EngineTorqueInicial+=5; 
			ScriptInformacionCarrera.MostrarNuevoMensage("+POWER ENGINE");
			SeleccionarMejoras.SetActive(false); 
			
		}else if(NombrePowerUp.Equals("AumentarSalud_GENERAL")){
			
			// Raises the maximum health by 10, then refills current HP to that new maximum.
			ScriptDamagePlayer.HPGeneral+=10; 
			ScriptDamagePlayer.HP=ScriptDamagePlayer.HPGeneral; 
			ScriptInformacionCarrera.MostrarNuevoMensage("+HEALTH");
			SeleccionarMejoras.SetActive(false); 
		}else if(NombrePowerUp.Equals("AumentarTiempoPowerUps_GENERAL")){
			
			// With the defaults, one upgrade makes timed pickups last 22 s and makes time pickups
			// add 11 s.
			Tiempo+=2;
			TiempoPowerUpTime+=1;
			ScriptInformacionCarrera.MostrarNuevoMensage("+POWERUPS DURATION");
			SeleccionarMejoras.SetActive(false);
		}
	}
	
	
	public virtual                    void SeleccionarArma (int arma){
		
		if(arma==0){
			
			ScriptArmas.ArmaSeleccionada=(int)WeaponLauncher.EnumArma.MachineGun;
			ScriptArmas.EstablecerFireRate((int)WeaponLauncher.EnumArma.MachineGun);//Asinga la velocidad del tiro en si, sin mejoras
		}else if(arma==1){
			
			ScriptArmas.ArmaSeleccionada=(int)WeaponLauncher.EnumArma.MisilSmall;
			ScriptArmas.EstablecerFireRate((int)WeaponLauncher.EnumArma.MisilSmall);//Asinga la velocidad del tiro en si, sin mejoras
		}else if(arma==2){
			
			ScriptArmas.ArmaSeleccionada=(int)WeaponLauncher.EnumArma.MisilBig;
			ScriptArmas.EstablecerFireRate((int)WeaponLauncher.EnumArma.MisilBig);//Asinga la velocidad del tiro en si, sin mejoras
		}
	}
	
	public virtual                    void POWERUP_HealthRecovery (){
		
		ScriptDamagePlayer.HP=ScriptDamagePlayer.HPGeneral;
	}
	
	/// <summary>
	/// Each pickup removes and later restores the same 0.02, so overlapping pickups stack and each
	/// one undoes only its own share.
	/// </summary>
	public virtual                    IEnumerator POWERUP_PowerWeapons (float tiempo){
		
		ScriptArmas.FireRate=ScriptArmas.FireRate-0.02f;
		yield return new WaitForSeconds(tiempo);
		ScriptArmas.FireRate=ScriptArmas.FireRate+0.02f;
	}
	
	public virtual                    IEnumerator POWERUP_Speed (float tiempo){
		
		// The cap is checked only at pickup. From 650 the boost gives 850 for the duration, and a
		// second pickup while at 850 does nothing. Two boosts from 500 reach 900 and both revert
		// to 500.
		if(ScriptPlayer.EngineTorque<800){
			
			ScriptPlayer.EngineTorque+=200;
			ScriptPlayer.EngineTorqueInicial+=200;
			
			yield return new WaitForSeconds(tiempo);
			
			ScriptPlayer.EngineTorque-=200;
			ScriptPlayer.EngineTorqueInicial-=200;
		}
	}
	
	public virtual                    IEnumerator POWERUP_Invulnerable (float tiempo){
		
		// The counter stops overlapping pickups from ending early. Picked up at 0 s and 10 s with
		// 20 s each, the flag stays true at 20 s (count 1) and turns false at 30 s.
		InvulnerablesActivos++;
		ScriptDamagePlayer.Invulnerable=true;
		
		yield return new WaitForSeconds(tiempo);
		
		InvulnerablesActivos--;
		ScriptDamagePlayer.Invulnerable=InvulnerablesActivos>0;
	}
	
	public virtual                    void POWERUP_Tiempo (int tiempo){
		
		ScriptGameLogic.TiempoTotal+=tiempo;
	}
	
	public virtual                    void CambiarPosicionPOWERUP (){
		
		for(int NumGrupo=0;NumGrupo<ArrayGruposPOWERUPS.Length;NumGrupo++){
			
			ArrayGruposPOWERUPS[NumGrupo].SetActive(false);
		}
		
		
		// The integer form of Random.Range excludes its max, so this yields 1 or 2 with equal
		// odds; the array must hold at least 30 groups.
		int Desiciones = UnityEngine.Random.Range(1,3);
		
		if(Desiciones==1){
			
				// Indices come in blocks of five. Pattern 1 activates one group from each of
				// blocks 0–4, 10–14 and 20–24, and the other pattern uses 5–9, 15–19 and 25–29, so
				// exactly three groups end up active.
				ArrayGruposPOWERUPS[UnityEngine.Random.Range(0,5)].SetActive(true);//1º GruposPOWERUPS
				ArrayGruposPOWERUPS[UnityEngine.Random.Range(10,15)].SetActive(true);//3º GruposPOWERUPS
				ArrayGruposPOWERUPS[UnityEngine.Random.Range(20,25)].SetActive(true);//5º GruposPOWERUPS
			
		}else{
			
				ArrayGruposPOWERUPS[UnityEngine.Random.Range(5,10)].SetActive(true);//2º GruposPOWERUPS
				ArrayGruposPOWERUPS[UnityEngine.Random.Range(15,20)].SetActive(true);//4º GruposPOWERUPS
				ArrayGruposPOWERUPS[UnityEngine.Random.Range(25,30)].SetActive(true);//6º GruposPOWERUPS
			
		}
		
	}
	
	public virtual                    void Main (){
	}
}
