/*
 * Swings the object back and forth around its Y axis at SpeedRotation degrees per second,
 * reversing direction at fixed intervals.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang;
[System.Serializable()]
public class Rotar : UnityEngine.MonoBehaviour {
	public float SpeedRotation;
	private bool RotarDerecha;
	private float contador;
	public Rotar() {
		RotarDerecha = true;
	}
	public virtual void Start() {
		RotarDerecha = true;
	}
	public virtual void Update() {
		if (RotarDerecha) {
			transform.Rotate(((UnityEngine.Vector3.up * UnityEngine.Time.deltaTime) * SpeedRotation));
			// contador grows by 2 per second, so it passes 26 and flips the direction after about
			// 13 seconds of turning each way.
			contador = (contador + (2 * UnityEngine.Time.deltaTime));
			if ((contador > 26)) {
				RotarDerecha = false;
				contador = 0;
			}
		}
		else if (RotarDerecha != true) {
			transform.Rotate((-UnityEngine.Vector3.up * UnityEngine.Time.deltaTime) * SpeedRotation);
			contador = (contador + (2 * UnityEngine.Time.deltaTime));
			if ((contador > 26)) {
				RotarDerecha = true;
				contador = 0;
			}
		}
	}
	public virtual void Main() {
	}
}
