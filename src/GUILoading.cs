/*
 * Shows a "LOADING..." label across the bottom tenth of the screen. The label only appears once
 * Activar is true, either set in the inspector or through ActivarLoading. Its rectangle is
 * computed once, in Awake.
 */
using System;
using UnityEngine;

[Serializable]
public class GUILoading : MonoBehaviour
{
	public bool Activar;
	
	private float Ancho_GUI;
	private float Alto_GUI;
	private float Posicion_X;
	private float Posicion_Y;
	
	public GUISkin MiSkin;
				
	void Awake ()
	{
		EstablecerParametrosOnGUI();
	}

	void OnGUI ()
	{
		if ( Activar ) {
		GUI.skin = MiSkin;
		GUI.Label(new Rect(Posicion_X, Posicion_Y, Ancho_GUI, Alto_GUI), "LOADING...");
		}
	}
		
	public void ActivarLoading() {
		Activar = true;
	}
	
	public void EstablecerParametrosOnGUI() {
		Ancho_GUI = Screen.width;
		// The division by 10 is integer division. At 720 pixels high the strip is 72 pixels tall,
		// and it starts at y 648, measured down from the top in OnGUI coordinates.
		Alto_GUI = Screen.height / 10;
		Posicion_X = Screen.width/2 - Ancho_GUI/2;
		Posicion_Y = Screen.height*0.9f;
		
		// This changes the shared skin asset itself. At 1280 pixels wide the font is 42.
		MiSkin.label.fontSize = ( Screen.width / 30 );
		MiSkin.label.alignment = TextAnchor.MiddleCenter;
	}
}
