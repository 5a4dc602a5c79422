/*
 * Turns the menu in 45-degree steps around the Y axis on horizontal swipes, and eases it toward
 * the target angle each frame.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang;
[System.Serializable()]
public class ManejadorMenuRotativo : UnityEngine.MonoBehaviour {
	public float Speed;
	private int GradosActuales;
	private UnityEngine.Vector2 touchPositionInicial;
	private UnityEngine.Vector2 touchPositionFinal;
	private float Distancia;
	public ManejadorMenuRotativo() {
		Speed = 10;
	}
	public virtual void Start() {
		Distancia = 0;
		GradosActuales = 0;
	}
	public virtual void Update() {
		for (int i = 0; (i < UnityEngine.Input.touchCount); i = (i + 1)) {
			if ((UnityEngine.Input.GetTouch(i).phase == UnityEngine.TouchPhase.Began)) {
				touchPositionInicial = UnityEngine.Input.GetTouch(i).position;
			}
			else {
				if ((UnityEngine.Input.GetTouch(i).phase == UnityEngine.TouchPhase.Ended)) {
					touchPositionFinal = UnityEngine.Input.GetTouch(i).position;
					// Start x minus end x, so a leftward swipe gives a positive value; all touches
					// share one start position.
					Distancia = (touchPositionInicial.x - touchPositionFinal.x);
				}
			}
		}
		// Swipes of 50 pixels or less are ignored, and Distancia is zeroed after a step so one
		// swipe turns the menu once. For example, a start x of 400 and an end x of 300 give 100
		// and add 45 degrees.
		if ((Distancia < -50)) {
			GradosActuales -= 45;
			Distancia = 0;
		}
		else {
			if ((Distancia > 50)) {
				GradosActuales += 45;
				Distancia = 0;
			}
		}
		// Slerp with deltaTime times Speed covers about a sixth of the remaining angle per frame
		// at 60 fps with Speed 10.
		transform.rotation = (UnityEngine.Quaternion.Slerp(transform.rotation, UnityEngine.Quaternion.AngleAxis(GradosActuales, UnityEngine.Vector3.up), (UnityEngine.Time.deltaTime * Speed)));
	}
	public virtual void Main() {
	}
}
