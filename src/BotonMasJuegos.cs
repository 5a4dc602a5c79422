/*
 * Draws two touch buttons as GUITextures along the bottom of the screen and reacts to taps on
 * them. Awake calls SituarBotones, which caches each button's GUITexture and sets its size,
 * position and resting alpha of 0.7; Update needs those cached references for its hit tests. A
 * touch that begins on a button dims it to alpha 0.3 and sets that button's pressed flag. When no
 * fingers remain on the screen, the pressed button goes back to 0.7, and the second button also
 * opens a web page.
 */
using System;
using UnityEngine;
using UnityEngine.Serialization;

[Serializable]
public class BotonMasJuegos : MonoBehaviour
{
	private GUITexture ImagenBotonMasJuegos;
	private bool BotonMasJuegosPulsado;	
	[FormerlySerializedAs("bs")]
	public GameObject ObjetoBotonMasJuegos;

	private GUITexture ImagenBotonMasJuegosWELRORIA;
	private bool BotonMasJuegosPulsadoWELRORIA;	
	public GameObject BotonMasJuegosWELRORIA;
			
	void Awake ()
	{
		SituarBotones ();
	}

	

	void Update ()
	{
		// Only touches in their Began phase are tested. Because of the else-if, a touch that hits
		// the first button is never also tested against the second.
		for (int i = 0; i < Input.touchCount; i++) {
			if (Input.GetTouch(i).phase == TouchPhase.Began) {
				if (ImagenBotonMasJuegos.HitTest(Input.GetTouch(i).position)) {
					float AlphaColor = 0.3F;
					Color MenuColor = ImagenBotonMasJuegos.color;
					MenuColor.a = AlphaColor;
					ImagenBotonMasJuegos.color = MenuColor;
		
					BotonMasJuegosPulsado = true;
				} else if (ImagenBotonMasJuegosWELRORIA.HitTest(Input.GetTouch(i).position)) {
					float AlphaColor = 0.3F;
					Color MenuColor = ImagenBotonMasJuegosWELRORIA.color;
					MenuColor.a = AlphaColor;
					ImagenBotonMasJuegosWELRORIA.color = MenuColor;
		
					BotonMasJuegosPulsadoWELRORIA = true;
				}
				
			}	
		}
		
		// Release is only detected once every finger has lifted. If both flags are set, only the
		// first is cleared on this frame, and the second waits for a later frame that also has no
		// touches.
		if ( Input.touchCount == 0 && BotonMasJuegosPulsado == true ) {
			BotonMasJuegosPulsado = false;
			
			float AlphaColor = 0.7F;
			Color MenuColor = ImagenBotonMasJuegos.color;
			MenuColor.a = AlphaColor;
			ImagenBotonMasJuegos.color = MenuColor;
			
		} else if ( Input.touchCount == 0 && BotonMasJuegosPulsadoWELRORIA == true ) {
			// The flag is cleared before the page opens, so one tap opens the page only once.
			BotonMasJuegosPulsadoWELRORIA = false;
			
			float AlphaColor = 0.7F;
			Color MenuColor = ImagenBotonMasJuegosWELRORIA.color;
			MenuColor.a = AlphaColor;
			ImagenBotonMasJuegosWELRORIA.color = MenuColor;
			
			Application.OpenURL("https://play.google.com/store/apps/developer?id=WELRORIA+Games");
		}
	}

	/// <summary>
	/// Each button's GUITexture must be found here before Update calls HitTest on it. Both buttons
	/// go through the same steps and differ only in their x position.
	/// </summary>
	public void SituarBotones() {
		// Boton Mas Juegos
		ImagenBotonMasJuegos = (GUITexture)ObjetoBotonMasJuegos.GetComponent(typeof(GUITexture));
					
		// ALPHA
		float AlphaColor = 0.7F;
		Color MenuColor = ImagenBotonMasJuegos.color;
		MenuColor.a = AlphaColor;
		ImagenBotonMasJuegos.color = MenuColor;
		
		// 3D Screen
		ImagenBotonMasJuegos.transform.position = Vector3.zero;
		int ScreenDepth = 2;
		Vector3 ScenePosition = ImagenBotonMasJuegos.transform.position;
		ScenePosition.z = ScreenDepth;
		ImagenBotonMasJuegos.transform.position = ScenePosition;
		ImagenBotonMasJuegos.transform.localScale = Vector3.zero;
		
		// Pixel Inset
		float Width = Screen.width / 2.5f;
		Rect InsetPixel = ImagenBotonMasJuegos.pixelInset;
		InsetPixel.width = Width;
		ImagenBotonMasJuegos.pixelInset = InsetPixel;
		// The height is read back from the inset after the new width has been stored, so it
		// follows that width.
		float Height = ImagenBotonMasJuegos.pixelInset.width / 8;
		InsetPixel = ImagenBotonMasJuegos.pixelInset;
		InsetPixel.height = Height;
		ImagenBotonMasJuegos.pixelInset = InsetPixel;
		float PosX = Screen.width * 0.05f;
		InsetPixel = ImagenBotonMasJuegos.pixelInset;
		InsetPixel.x = PosX;
		ImagenBotonMasJuegos.pixelInset = InsetPixel;
		float PosY = Screen.height * 0.05f;
		InsetPixel = ImagenBotonMasJuegos.pixelInset;
		InsetPixel.y = PosY;
		ImagenBotonMasJuegos.pixelInset = InsetPixel;
		
		
		
		
		// Boton Mas Juegos WELRORIA
		ImagenBotonMasJuegosWELRORIA = (GUITexture)BotonMasJuegosWELRORIA.GetComponent(typeof(GUITexture));
					
		// ALPHA
		AlphaColor = 0.7F;
		MenuColor = ImagenBotonMasJuegosWELRORIA.color;
		MenuColor.a = AlphaColor;
		ImagenBotonMasJuegosWELRORIA.color = MenuColor;
		
		// 3D Screen
		ImagenBotonMasJuegosWELRORIA.transform.position = Vector3.zero;
		ScreenDepth = 2;
		ScenePosition = ImagenBotonMasJuegosWELRORIA.transform.position;
		ScenePosition.z = ScreenDepth;
		ImagenBotonMasJuegosWELRORIA.transform.position = ScenePosition;
		ImagenBotonMasJuegosWELRORIA.transform.localScale = Vector3.zero;
		
		// Pixel Inset
		Width = Screen.width / 2.5f;
		InsetPixel = ImagenBotonMasJuegosWELRORIA.pixelInset;
		InsetPixel.width = Width;
		ImagenBotonMasJuegosWELRORIA.pixelInset = InsetPixel;
		Height = ImagenBotonMasJuegosWELRORIA.pixelInset.width / 8;
		InsetPixel = ImagenBotonMasJuegosWELRORIA.pixelInset;
		InsetPixel.height = Height;
		ImagenBotonMasJuegosWELRORIA.pixelInset = InsetPixel;
		// At 55% of the screen width, this 40%-wide button spans 55%–95%. The first button spans
		// 5%–45%, which leaves a 10% gap between them.
		PosX = Screen.width * 0.55f;
		InsetPixel = ImagenBotonMasJuegosWELRORIA.pixelInset;
		InsetPixel.x = PosX;
		ImagenBotonMasJuegosWELRORIA.pixelInset = InsetPixel;
		PosY = Screen.height * 0.05f;
		InsetPixel = ImagenBotonMasJuegosWELRORIA.pixelInset;
		InsetPixel.y = PosY;
		ImagenBotonMasJuegosWELRORIA.pixelInset = InsetPixel;
	}
}
