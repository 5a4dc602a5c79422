/*
 * Shows a splash label centred from the screen width, drawing it on every OnGUI pass, and loads
 * MENU_PRINCIPAL three seconds after Start.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class ManejadorPantallaPresentacion : MonoBehaviour
{

int AnchoPantalla;
public GUISkin MiSkin;
float Ancho_GUI;
float Alto_GUI;
float Posicion_X;
float Posicion_Y;

	public ManejadorPantallaPresentacion (){
	}
	
	
	public virtual                    void Awake (){
		
		EstablecerParametrosOnGUI ();
	}
	
	public virtual                    void Start (){

		StartCoroutine(CargarInicioAplicacion ());
	}
	
	public virtual                    void SituarFondo (){
	}
	
	
	
	public virtual                    IEnumerator CargarInicioAplicacion (){
		// WaitForSeconds counts scaled time, so the delay stretches or stops with Time.timeScale.
		yield return new WaitForSeconds(3);
		Application.LoadLevel("MENU_PRINCIPAL");
	}
	
	public virtual                    void OnGUI (){
		GUI.skin = MiSkin;
		GUI.Label (new Rect (Posicion_X, Posicion_Y, Ancho_GUI, Alto_GUI), "NEW VERSION");
	}
	
	/// <summary>
	/// Runs in Awake so the sizes exist before the first OnGUI call. At 1280x720 this gives font
	/// size 42 and a 640x256 label at x 320, y 504; GUI y counts downward, so 0.7 of the height
	/// sits near the bottom.
	/// </summary>
	public virtual                    void EstablecerParametrosOnGUI (){
		AnchoPantalla = Screen.width;
		MiSkin.label.alignment = TextAnchor.MiddleCenter;
		MiSkin.label.fontSize = Screen.width/30;
		
		Ancho_GUI = Screen.width/2;						
		Alto_GUI = Screen.width/5;						
		Posicion_X = AnchoPantalla/2  - Ancho_GUI/2;		
		Posicion_Y = Screen.height*0.7f;			
	}
	
	public virtual                    void Main (){
	}
}
