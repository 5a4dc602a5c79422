/*
 * Runs a touch-screen pause menu built from three GUITexture buttons. Awake lays the buttons out
 * in screen pixels and caches their textures, and Start hides the resume and main-menu buttons.
 * Update records which button a new touch lands on but acts only once every finger has lifted.
 * Pausing sets Time.timeScale and AudioListener.volume to 0 and shows the hidden buttons, resume
 * undoes this, and the main-menu button loads the interstitial scene with the time scale still at
 * 0 for the next scene to reset.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang;
[System.Serializable()]
public class ManejadorGUIMenuPausa : UnityEngine.MonoBehaviour {
	/// <summary>
	/// The three Pulsado flags each mark a press that is waiting for release, and each is cleared
	/// when its action runs.
	/// </summary>
	private bool BotonMenuPrincipalPulsado;
	private bool BotonPausaPulsado;
	private bool BotonResumePulsado;
	public UnityEngine.GameObject BotonMenuPrincipal;
	public UnityEngine.GameObject BotonPause;
	public UnityEngine.GameObject BotonResume;
	private UnityEngine.GUITexture ImagenBotonMenuPrincipal;
	private UnityEngine.GUITexture ImagenBotonPausa;
	private UnityEngine.GUITexture ImagenBotonResume;
	/// <summary>
	/// True while paused. It decides which buttons respond: the pause button works only while
	/// unpaused, and the other two only while paused.
	/// </summary>
	private bool pausa;
	private UnityEngine.AudioSource EfectoSonidoBoton;
	public ManejadorGUIMenuPausa() {
	}
	public virtual void Awake() {
		// Must run before Update, because it fills the Imagen fields that Update hit-tests.
		SituarBotonesMenuPausa();
		EfectoSonidoBoton = ((UnityEngine.AudioSource)(GetComponent(typeof(UnityEngine.AudioSource))));
	}
	public virtual void Start() {
		((UnityEngine.GUITexture)(BotonResume.GetComponent(typeof(UnityEngine.GUITexture)))).enabled = false;
		((UnityEngine.GUITexture)(BotonMenuPrincipal.GetComponent(typeof(UnityEngine.GUITexture)))).enabled = false;
		pausa = false;
		UnityEngine.Time.timeScale = 1;
		UnityEngine.AudioListener.volume = 1;
	}
	public virtual void Update() {
		for (int i = 0; (i < UnityEngine.Input.touchCount); i = (i + 1)) {
			// Only touches that have just begun register a press, so dragging a finger onto a
			// button does not count.
			if ((UnityEngine.Input.GetTouch(i).phase == UnityEngine.TouchPhase.Began)) {
				if ((ImagenBotonPausa.HitTest(UnityEngine.Input.GetTouch(i).position) && !pausa)) {
					BotonPausaPulsado = true;
				}
				else {
					if ((ImagenBotonResume.HitTest(UnityEngine.Input.GetTouch(i).position) && pausa)) {
						UnityEngine.Color color = ImagenBotonResume.color;
						color.a = 0.3f;
						ImagenBotonResume.color = color;
						BotonResumePulsado = true;
					}
					else {
						if ((ImagenBotonMenuPrincipal.HitTest(UnityEngine.Input.GetTouch(i).position) && pausa)) {
							UnityEngine.Color color = ImagenBotonMenuPrincipal.color;
							color.a = 0.3f;
							ImagenBotonMenuPrincipal.color = color;
							BotonMenuPrincipalPulsado = true;
						}
					}
				}
			}
		}
		// Actions fire on release, once touchCount drops to 0. The else chain runs at most one
		// action per frame, checking pause first, then resume, then main menu.
		if (((UnityEngine.Input.touchCount == 0) && BotonPausaPulsado)) {
			EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip);
			BotonPausaPulsado = false;
			pausa = true;
			UnityEngine.Time.timeScale = 0;
			UnityEngine.AudioListener.volume = 0;
			((UnityEngine.GUITexture)(BotonResume.GetComponent(typeof(UnityEngine.GUITexture)))).enabled = true;
			((UnityEngine.GUITexture)(BotonMenuPrincipal.GetComponent(typeof(UnityEngine.GUITexture)))).enabled = true;
		}
		else {
			if (((UnityEngine.Input.touchCount == 0) && BotonResumePulsado)) {
				EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip);
				BotonResumePulsado = false;
				UnityEngine.Color color = ImagenBotonResume.color;
				// Restores the 0.7 idle alpha set in SituarBotonesMenuPausa after the 0.3 pressed
				// dim.
				color.a = 0.7f;
				ImagenBotonResume.color = color;
				pausa = false;
				UnityEngine.Time.timeScale = 1;
				UnityEngine.AudioListener.volume = 1;
				((UnityEngine.GUITexture)(BotonResume.GetComponent(typeof(UnityEngine.GUITexture)))).enabled = false;
				((UnityEngine.GUITexture)(BotonMenuPrincipal.GetComponent(typeof(UnityEngine.GUITexture)))).enabled = false;
			}
			else {
				if (((UnityEngine.Input.touchCount == 0) && BotonMenuPrincipalPulsado)) {
					EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip);
					BotonMenuPrincipalPulsado = false;
					UnityEngine.Color color = ImagenBotonMenuPrincipal.color;
					color.a = 0.7f;
					ImagenBotonMenuPrincipal.color = color;
					// The flag is set before LoadLevel so the next scene can read it;
					// Time.timeScale is still 0 at this point.
					VariablesGlobales.ReproducirMusica = true;
					UnityEngine.Application.LoadLevel("ESCENA_INTERMEDIA_INTERSTICIAL");
				}
			}
		}
	}
	/// <summary>
	/// Computes the button rectangles from the current screen size, with y counted up from the
	/// bottom. On a 1280x720 screen, margen is 72 by integer division, the pause button is a 64x64
	/// square at (1216, 656) in the top-right corner, resume is 512x65 at (384, 408), and the
	/// main-menu button is 512x65 at (384, 278.4).
	/// </summary>
	public virtual void SituarBotonesMenuPausa() {
		ImagenBotonPausa = ((UnityEngine.GUITexture)(BotonPause.GetComponent(typeof(UnityEngine.GUITexture))));
		ImagenBotonResume = ((UnityEngine.GUITexture)(BotonResume.GetComponent(typeof(UnityEngine.GUITexture))));
		ImagenBotonMenuPrincipal = ((UnityEngine.GUITexture)(BotonMenuPrincipal.GetComponent(typeof(UnityEngine.GUITexture))));
		UnityEngine.Color colorPausa = ImagenBotonPausa.color;
		colorPausa.a = 0.15f;
		ImagenBotonPausa.color = colorPausa;
		UnityEngine.Color colorMenuPrincipal = ImagenBotonMenuPrincipal.color;
		colorMenuPrincipal.a = 0.7f;
		ImagenBotonMenuPrincipal.color = colorMenuPrincipal;
		UnityEngine.Color colorResume = ImagenBotonResume.color;
		colorResume.a = 0.7f;
		ImagenBotonResume.color = colorResume;
		float margen = (UnityEngine.Screen.height / 10);
		// Zero position and scale make the GUITexture use pixelInset alone as an absolute pixel
		// rectangle.
		ImagenBotonPausa.transform.position = UnityEngine.Vector3.zero;
		ImagenBotonPausa.transform.localScale = UnityEngine.Vector3.zero;
		// Rect is a struct, so each field change is read, edited and written back to pixelInset.
		UnityEngine.Rect inset = ImagenBotonPausa.pixelInset;
		inset.width = (UnityEngine.Screen.width / 20);
		ImagenBotonPausa.pixelInset = inset;
		inset = ImagenBotonPausa.pixelInset;
		// Height copies the width that was just set, which keeps the pause button square.
		inset.height = inset.width;
		ImagenBotonPausa.pixelInset = inset;
		inset = ImagenBotonPausa.pixelInset;
		inset.x = (UnityEngine.Screen.width - inset.width);
		ImagenBotonPausa.pixelInset = inset;
		inset = ImagenBotonPausa.pixelInset;
		inset.y = (UnityEngine.Screen.height - inset.width);
		ImagenBotonPausa.pixelInset = inset;
		ImagenBotonResume.transform.position = UnityEngine.Vector3.zero;
		ImagenBotonResume.transform.localScale = UnityEngine.Vector3.zero;
		inset = ImagenBotonResume.pixelInset;
		inset.width = (UnityEngine.Screen.width / 2.5f);
		ImagenBotonResume.pixelInset = inset;
		inset = ImagenBotonResume.pixelInset;
		inset.height = (UnityEngine.Screen.height / 11);
		ImagenBotonResume.pixelInset = inset;
		inset = ImagenBotonResume.pixelInset;
		inset.x = ((UnityEngine.Screen.width / 2) - (inset.width / 2));
		ImagenBotonResume.pixelInset = inset;
		inset = ImagenBotonResume.pixelInset;
		inset.y = ((UnityEngine.Screen.height / 1.5f) - margen);
		ImagenBotonResume.pixelInset = inset;
		ImagenBotonMenuPrincipal.transform.position = UnityEngine.Vector3.zero;
		ImagenBotonMenuPrincipal.transform.localScale = UnityEngine.Vector3.zero;
		inset = ImagenBotonMenuPrincipal.pixelInset;
		inset.width = (UnityEngine.Screen.width / 2.5f);
		ImagenBotonMenuPrincipal.pixelInset = inset;
		inset = ImagenBotonMenuPrincipal.pixelInset;
		inset.height = (UnityEngine.Screen.height / 11);
		ImagenBotonMenuPrincipal.pixelInset = inset;
		inset = ImagenBotonMenuPrincipal.pixelInset;
		inset.x = ((UnityEngine.Screen.width / 2) - (inset.width / 2));
		ImagenBotonMenuPrincipal.pixelInset = inset;
		inset = ImagenBotonMenuPrincipal.pixelInset;
		inset.y = ((UnityEngine.Screen.height / 1.5f) - (margen * 2.8f));
		ImagenBotonMenuPrincipal.pixelInset = inset;
	}
	public virtual void Main() {
	}
}
