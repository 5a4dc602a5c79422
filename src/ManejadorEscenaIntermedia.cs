/*
 * Runs an in-between screen that shows a few fixed game rules and one random tip for three
 * seconds, then loads the level named in VariablesGlobales.Circuito. Start picks the tip, sets the
 * label style, and places a background GUITexture behind the text before waiting. OnGUI draws the
 * text on every frame until the new level loads.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class ManejadorEscenaIntermedia : MonoBehaviour
{
	private float Ancho_GUI;
	private float Alto_GUI;
	private float Posicion_X_GUI;
	private float Posicion_Y_GUI;
	private float AnchoPantalla;
	
	public GUISkin MiSkin;
	
	private String[] FrasesSpanish;
	private String[] FrasesEnglish;
	private String  FraseSeleccionada;

	public GUITexture FondoLabel;

	IEnumerator Start ()
	{
		FrasesSpanish = new String[4];
		FrasesSpanish[ 0 ] =   "En el Ranking solo aparecerán los mejores del mundo.\n¿Eres uno de ellos?....Demuéstralo!";
		FrasesSpanish[ 1 ] =   "Desbloquea mejores coches destruyendo vehiculos durante la carrera";
		FrasesSpanish[ 2 ] =   "Las Explosiones del Drone Predator no generan daño pero te pueden fastidiar una carrera.";
		FrasesSpanish[ 3 ] =   "Cada 3 vueltas puedes seleccionar mejoras permanentes.";

		// Random.Range with int arguments excludes the upper bound, so the index is 0 to 3.
		FraseSeleccionada   =  FrasesSpanish[ UnityEngine.Random.Range(0, FrasesSpanish.Length) ];

		EstablecerParametrosOnGUI();
		SituarFondo();

		// Start runs as a coroutine. OnGUI keeps drawing during this wait, and then the level is
		// loaded.
		yield return new WaitForSeconds(3);
		Application.LoadLevel( VariablesGlobales.Circuito );
	}
	
	void OnGUI ()
	{
		GUI.skin = MiSkin;
		GUI.Label(new Rect(Posicion_X_GUI, Posicion_Y_GUI, Ancho_GUI, Alto_GUI), "1. El Cronómetro se actualiza cada tres vueltas.\n" + 
																				  "2. Si el Cronómetro llega a cero, finaliza la partida.\n" + 
																				  "3. Corre o muere!\n\n" +
																				  FraseSeleccionada );
	}
		
	public void EstablecerParametrosOnGUI() {
		AnchoPantalla = Screen.width;
		Ancho_GUI = Screen.width / 2;
		Alto_GUI = Screen.height;
		// The label fills the right half of the screen, starting a third of the way down.
		Posicion_X_GUI = AnchoPantalla/2;
		Posicion_Y_GUI = Screen.height/3;
		
		// At 1280 pixels wide the font size is 23.
		MiSkin.label.fontSize = (Screen.width / 55);
		MiSkin.label.normal.textColor = Color.white;
		MiSkin.label.alignment = TextAnchor.UpperLeft;
	}

	public void SituarFondo() {
		// Zero position and zero scale make pixelInset place the texture in screen pixels from the
		// bottom-left corner.
		FondoLabel.transform.position = Vector3.zero;
		int ScreenDepth = 1;
		Vector3 ScenePosition = FondoLabel.transform.position;
		ScenePosition.z = ScreenDepth;
		FondoLabel.transform.position = ScenePosition;
		FondoLabel.transform.localScale = Vector3.zero;
		
		// The background is about 59% of the screen width and is aligned to the right edge. At
		// 1280 pixels wide it is about 752.9 pixels, at x about 527.1.
		float Width = Screen.width / 1.7f;
		Rect InsetPixel = FondoLabel.guiTexture.pixelInset;
		InsetPixel.width = Width;
		FondoLabel.guiTexture.pixelInset = InsetPixel;
		
		int Height = Screen.height;
		InsetPixel = FondoLabel.guiTexture.pixelInset;
		InsetPixel.height = Height;
		FondoLabel.guiTexture.pixelInset = InsetPixel;

		float PosX = Screen.width - FondoLabel.guiTexture.pixelInset.width;
		InsetPixel = FondoLabel.guiTexture.pixelInset;
		InsetPixel.x = PosX;
		FondoLabel.guiTexture.pixelInset = InsetPixel;
		
		// y = 0.8·height − height = −0.2·height. At 720 pixels high that is −144, so the
		// background covers from below the bottom edge up to 80% of the screen.
		float PosY = Screen.height*0.8f - FondoLabel.guiTexture.pixelInset.height;
		InsetPixel = FondoLabel.guiTexture.pixelInset;
		InsetPixel.y = PosY;
		FondoLabel.guiTexture.pixelInset = InsetPixel;
	}
	
}
