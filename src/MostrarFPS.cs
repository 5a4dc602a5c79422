/*
 * Shows an on-screen frame-rate label. Update averages per-frame rates over half-second windows,
 * and OnGUI draws the latest average with the assigned skin.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang;
[System.Serializable()]
public class MostrarFPS : UnityEngine.MonoBehaviour {
	private float updateInterval;
	private float accum;
	private int frames;
	private float timeleft;
	private string Frames;
	private float Ancho_Pantalla;
	private float Ancho_GUI_FRAMES;
	private float Alto_GUI_FRAMES;
	private float Posicion_X_FRAMES;
	private float Posicion_Y_FRAMES;
	public UnityEngine.GUISkin MiSkin;
	public MostrarFPS() {
		updateInterval = 0.5f;
	}
	public virtual void Awake() {
		Ancho_Pantalla = UnityEngine.Screen.width;
		Ancho_GUI_FRAMES = (UnityEngine.Screen.width / 5);
		Alto_GUI_FRAMES = (UnityEngine.Screen.width / 5);
		// GUI coordinates start at the top left, so on a 1280x720 screen the label sits near
		// (984.6, 189.5) in a 256x256 box.
		Posicion_X_FRAMES = (Ancho_Pantalla / 1.3f);
		Posicion_Y_FRAMES = (UnityEngine.Screen.height / 3.8f);
	}
	public virtual void Start() {
		timeleft = updateInterval;
	}
	public virtual void Update() {
		timeleft = (timeleft - UnityEngine.Time.deltaTime);
		// Each frame adds timeScale divided by deltaTime. For example, 30 frames of 1/60 s at
		// scale 1 sum to 1800, and 1800/30 prints 60.00; with timeScale at 0 the sum stays 0.
		accum = (accum + (UnityEngine.Time.timeScale / UnityEngine.Time.deltaTime));
		frames = (frames + 1);
		if ((timeleft <= 0)) {
			timeleft = updateInterval;
			Frames = (Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, (accum / frames).ToString("f2")));
			accum = 0;
			frames = 0;
		}
	}
	public virtual void OnGUI() {
		UnityEngine.GUI.skin = MiSkin;
		UnityEngine.GUI.Label(new UnityEngine.Rect(Posicion_X_FRAMES, Posicion_Y_FRAMES, Ancho_GUI_FRAMES, Alto_GUI_FRAMES), (Boo.Lang.Runtime.RuntimeServices.op_Addition("FRAMES: ", Frames)));
	}
	public virtual void Main() {
	}
}
