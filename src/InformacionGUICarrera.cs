/*
 * Draws the race HUD. A block on the left shows lap, health, engine torque, vehicles destroyed and
 * the timer on every frame. A center message can also be shown. Awake finds the object named
 * GameLogic and this object's AudioSource. Start finds the object tagged Player, and OnGUI needs
 * both. MostrarNuevoMensage plays a sound and shows text that drifts upward and hides after 1.5
 * seconds through a coroutine. MostrarNuevoMensageEstatico shows text without a sound or timer,
 * and nothing here hides it again.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class InformacionGUICarrera : MonoBehaviour
{
	private float Ancho_GUI_LAP;
	private float Alto_GUI_LAP;
	private float Posicion_X_GUI_LAP;
	private float Posicion_Y_GUI_LAP;
	
	private float AnchoPantalla;
	private float Ancho_GUI;
	private float Alto_GUI;
	private float Posicion_X;
	private float Posicion_Y;
	
	public GUISkin MiSkin;
	
	private String InformacionCarrera;
	private bool MostrarMensage;
	private bool MostrarMensageEstatico;
	/// <summary>
	/// Set while the hide coroutine is pending, so Update starts only one at a time.
	/// </summary>
	private bool DesactivandoMensage;
	
	private float SizeFontGUI_Informacion;
	private float SizeFontGUI_LAP;
	
	private GameLogic ScriptGameLogic;
	
	private DamageManager ScriptDamageManagerPlayer;
	private PlayerCar_Script ScriptPlayer;
	
	private String Crono;
	private GameObject Player;
	private AudioSource EfectoSonido;
		
	void Awake ()
	{
		EstablecerParametrosOnGUI();
		ScriptGameLogic = (GameLogic)GameObject.Find("GameLogic").GetComponent(typeof(GameLogic));
		EfectoSonido = (AudioSource) this.GetComponent(typeof(AudioSource));
	}
	void Start ()
	{
		Player = GameObject.FindGameObjectWithTag("Player");
		ScriptDamageManagerPlayer = (DamageManager)Player.GetComponent(typeof(DamageManager));
		ScriptPlayer = (PlayerCar_Script)Player.GetComponent(typeof(PlayerCar_Script));
	}
		
	void Update ()
	{
		if ( MostrarMensage ) {
			if ( !DesactivandoMensage ) StartCoroutine(DesactivarMostrarMensage());
			// Called every frame while a message is shown, so the text keeps rising for as long as
			// it is visible.
			ModificarPosicionGUI();
		}
		
		Crono = ScriptGameLogic.Cronometro();
	}
	
	void OnGUI ()
	{
		GUI.skin = MiSkin;
		if ( MostrarMensage || MostrarMensageEstatico ) {
			// The font size on the shared skin is set again before each label. Without this, both
			// labels would be drawn at whichever size was set last.
			GUI.skin.label.fontSize = (int)SizeFontGUI_Informacion;
			MiSkin.label.alignment = TextAnchor.MiddleCenter;
			GUI.Label(new Rect(Posicion_X, Posicion_Y, Ancho_GUI, Alto_GUI), InformacionCarrera);
		}
		
		GUI.skin.label.fontSize = (int)SizeFontGUI_LAP;
		MiSkin.label.alignment = TextAnchor.MiddleLeft;
		GUI.Label(new Rect(Posicion_X_GUI_LAP, Posicion_Y_GUI_LAP, Ancho_GUI_LAP, Alto_GUI_LAP),
					"LAP:  " + ScriptGameLogic.Lap + "\nHEALTH:  " + ScriptDamageManagerPlayer.HP + "\nENGINE:  " + ScriptPlayer.EngineTorque + "\nVEHICLES: " + VariablesGlobales.VehiculosDestruidos + "\nCRONO: " + Crono);
	}
	
	public void ModificarPosicionGUI() {
		// GUI y grows downward, so subtracting moves the text up at 50 pixels per second. That is
		// about 75 pixels over the 1.5 seconds the message stays up.
		Posicion_Y -= 50 * Time.deltaTime;
	}
	
	IEnumerator DesactivarMostrarMensage() {
		DesactivandoMensage = true;
		yield return new WaitForSeconds(1.5f);
		MostrarMensage = false;
		DesactivandoMensage = false;	
	}
	
	public void MostrarNuevoMensage(String msg) {
		EfectoSonido.PlayOneShot(EfectoSonido.clip, 1F);
		
		InformacionCarrera = msg;
		Posicion_Y = Screen.height*0.1f;
		MostrarMensage = true;
		// Stopping the coroutines cancels any pending hide, so a new message gets its full 1.5
		// seconds. This stops every coroutine on this component. The flag has to be cleared here
		// so that Update starts a new timer.
		StopAllCoroutines();
		DesactivandoMensage = false;
	}
	
	public void MostrarNuevoMensageEstatico(String msg) {
		InformacionCarrera = msg;
		Posicion_Y = Screen.height*0.1f;
		MostrarMensageEstatico = true;
	}
	
	public void EstablecerParametrosOnGUI() {
		Ancho_GUI = Screen.width / 2;
		// At 1280 pixels wide the message box is 640x320 at x 320, with font size 64.
		Alto_GUI = Screen.width / 4;
		Posicion_X = Screen.width / 2 - Ancho_GUI / 2;		
		Posicion_Y = Screen.height*0.1f;
		
		SizeFontGUI_Informacion = (Screen.width / 20);
		
		AnchoPantalla = Screen.width;
		// At 1280 pixels wide the stats block is 426 pixels wide (integer division), with font
		// size 25.
		Ancho_GUI_LAP = Screen.width / 3;
		Alto_GUI_LAP = Screen.width / 5;
		Posicion_X_GUI_LAP = Screen.width*0.04f;
		Posicion_Y_GUI_LAP = Screen.height / 4;
		SizeFontGUI_LAP = (Screen.width / 50);
		MiSkin.label.normal.textColor = Color.white;
	}
}
