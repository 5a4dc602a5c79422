/*
 * Runs a touch-driven menu for choosing a circuit or its ranking. Start hides one of two button
 * groups depending on VariablesGlobales.MostrarBotonesRankings. Update raycasts from each touch
 * into the scene, and a hit on a named button dims it, stores the chosen circuit name in
 * VariablesGlobales.Circuito and starts CargarEscena. CargarEscena plays the button sound, waits
 * one second and loads either the information scene or the ranking list scene, and a flag lets
 * only the first request go through.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang;
[System.Serializable()]
public class ManejadorBotonesMenuCircuitos_Y_Rankings : UnityEngine.MonoBehaviour {
	/// <summary>
	/// Shown only when MostrarBotonesRankings is true; otherwise Start deactivates each entry.
	/// </summary>
	public UnityEngine.GameObject[] BotonesRankins;
	/// <summary>
	/// Shown only when MostrarBotonesRankings is false.
	/// </summary>
	public UnityEngine.GameObject[] BotonesCircuitos;
	private UnityEngine.AudioSource EfectoSonidoBoton;
	/// <summary>
	/// Set by the first CargarEscena call, so later calls finish without doing anything and this
	/// instance loads at most one scene.
	/// </summary>
	private bool CargandoEscena;
	public ManejadorBotonesMenuCircuitos_Y_Rankings() {
	}
	public virtual void Awake() {
		EfectoSonidoBoton = ((UnityEngine.AudioSource)(GetComponent(typeof(UnityEngine.AudioSource))));
	}
	public virtual void Start() {
		// Time scale and audio volume are global, and the pause menu sets both to 0. Resetting
		// them here keeps the one-second wait in CargarEscena from stalling and brings the sound
		// back.
		UnityEngine.Time.timeScale = 1;
		UnityEngine.AudioListener.volume = 1;
		if (VariablesGlobales.MostrarBotonesRankings) {
			for (int i = 0; (i < BotonesCircuitos.Length); i = (i + 1)) {
				BotonesCircuitos[i].SetActive(false);
			}
		}
		else {
			for (int i = 0; (i < BotonesRankins.Length); i = (i + 1)) {
				BotonesRankins[i].SetActive(false);
			}
		}
	}
	/// <summary>
	/// Touches in every phase are tested, so holding a finger on a button starts a new CargarEscena
	/// coroutine each frame; the CargandoEscena flag lets only the first one act.
	/// </summary>
	public virtual void Update() {
		UnityEngine.RaycastHit impacto = new UnityEngine.RaycastHit();
		for (int i = 0; (i < UnityEngine.Input.touchCount); i = (i + 1)) {
			UnityEngine.Ray rayo = UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.GetTouch(i).position);
			// Only the closest collider along the ray, up to 1000000 units away, is taken, and the
			// button is recognised purely by its GameObject name.
			if (UnityEngine.Physics.Raycast(rayo, out impacto, 1000000)) {
				UnityEngine.GameObject boton = impacto.collider.gameObject;
				if (boton.name == "Boton_1") {
					UnityEngine.Color color = boton.renderer.material.color;
					// Alpha 0.3 dims the touched button as visual feedback while the scene loads.
					color.a = 0.3f;
					boton.renderer.material.color = color;
					VariablesGlobales.Circuito = "DEATH-ARENA";
					StartCoroutine_Auto(CargarEscena("ESCENA_INTERMEDIA_INFORMACION"));
				}
				else if (boton.name == "Boton_2") {
					UnityEngine.Color color = boton.renderer.material.color;
					color.a = 0.3f;
					boton.renderer.material.color = color;
					VariablesGlobales.Circuito = "WAR-RING";
					StartCoroutine_Auto(CargarEscena("ESCENA_INTERMEDIA_INFORMACION"));
				}
				else if (boton.name == "Boton_3") {
					UnityEngine.Color color = boton.renderer.material.color;
					color.a = 0.3f;
					boton.renderer.material.color = color;
					VariablesGlobales.Circuito = "COAL-MINE";
					StartCoroutine_Auto(CargarEscena("ESCENA_INTERMEDIA_INFORMACION"));
				}
				else if (boton.name == "Boton_4") {
					UnityEngine.Color color = boton.renderer.material.color;
					color.a = 0.3f;
					boton.renderer.material.color = color;
					VariablesGlobales.Circuito = "JUMP-DEATH-ARENA";
					StartCoroutine_Auto(CargarEscena("ESCENA_INTERMEDIA_INFORMACION"));
				}
				else if (boton.name == "Boton_5") {
					UnityEngine.Color color = boton.renderer.material.color;
					color.a = 0.3f;
					boton.renderer.material.color = color;
					VariablesGlobales.Circuito = "DIRTY-SNOW";
					StartCoroutine_Auto(CargarEscena("ESCENA_INTERMEDIA_INFORMACION"));
				}
				else if (boton.name == "Boton_6") {
					// Boton_6 to Boton_8 leave VariablesGlobales.Circuito at whatever value it
					// already holds.
					UnityEngine.Color color = boton.renderer.material.color;
					color.a = 0.3f;
					boton.renderer.material.color = color;
					StartCoroutine_Auto(CargarEscena("ESCENA_INTERMEDIA_INFORMACION"));
				}
				else if (boton.name == "Boton_7") {
					UnityEngine.Color color = boton.renderer.material.color;
					color.a = 0.3f;
					boton.renderer.material.color = color;
					StartCoroutine_Auto(CargarEscena("ESCENA_INTERMEDIA_INFORMACION"));
				}
				else if (boton.name == "Boton_8") {
					UnityEngine.Color color = boton.renderer.material.color;
					color.a = 0.3f;
					boton.renderer.material.color = color;
					StartCoroutine_Auto(CargarEscena("ESCENA_INTERMEDIA_INFORMACION"));
				}
				else if (boton.name == "Boton_1_Ranking") {
					UnityEngine.Color color = boton.renderer.material.color;
					color.a = 0.3f;
					boton.renderer.material.color = color;
					VariablesGlobales.Circuito = "DEATH-ARENA";
					StartCoroutine_Auto(CargarEscena("PANTALLA_LISTADO_SCORES_RANKING"));
				}
				else if (boton.name == "Boton_2_Ranking") {
					UnityEngine.Color color = boton.renderer.material.color;
					color.a = 0.3f;
					boton.renderer.material.color = color;
					VariablesGlobales.Circuito = "WAR-RING";
					StartCoroutine_Auto(CargarEscena("PANTALLA_LISTADO_SCORES_RANKING"));
				}
				else if (boton.name == "Boton_3_Ranking") {
					UnityEngine.Color color = boton.renderer.material.color;
					color.a = 0.3f;
					boton.renderer.material.color = color;
					VariablesGlobales.Circuito = "COAL-MINE";
					StartCoroutine_Auto(CargarEscena("PANTALLA_LISTADO_SCORES_RANKING"));
				}
				else if (boton.name == "Boton_4_Ranking") {
					UnityEngine.Color color = boton.renderer.material.color;
					color.a = 0.3f;
					boton.renderer.material.color = color;
					VariablesGlobales.Circuito = "JUMP-DEATH-ARENA";
					StartCoroutine_Auto(CargarEscena("PANTALLA_LISTADO_SCORES_RANKING"));
				}
				else if (boton.name == "Boton_5_Ranking") {
					UnityEngine.Color color = boton.renderer.material.color;
					color.a = 0.3f;
					boton.renderer.material.color = color;
					VariablesGlobales.Circuito = "DIRTY-SNOW";
					StartCoroutine_Auto(CargarEscena("PANTALLA_LISTADO_SCORES_RANKING"));
				}
				else if (boton.name == "Boton_6_Ranking") {
					// Ranking buttons 6 to 8 neither dim nor set a circuit; they only load the
					// ranking scene.
					StartCoroutine_Auto(CargarEscena("PANTALLA_LISTADO_SCORES_RANKING"));
				}
				else if (boton.name == "Boton_7_Ranking") {
					StartCoroutine_Auto(CargarEscena("PANTALLA_LISTADO_SCORES_RANKING"));
				}
				else if (boton.name == "Boton_8_Ranking") {
					StartCoroutine_Auto(CargarEscena("PANTALLA_LISTADO_SCORES_RANKING"));
				}
			}
		}
	}
	public virtual System.Collections.IEnumerator CargarEscena(string NombreEscena) {
		if (!CargandoEscena) {
			CargandoEscena = true;
			EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip);
			// WaitForSeconds counts scaled time, and the wait gives the one-shot sound a second to
			// play before the level is replaced.
			yield return new UnityEngine.WaitForSeconds(1);
			UnityEngine.Application.LoadLevel(NombreEscena);
		}
	}
	public virtual void Main() {
	}
}
