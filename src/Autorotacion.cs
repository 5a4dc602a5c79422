/*
 * Spins the object every frame about its local X, Y and Z axes in turn, each at VelocidadRotacion
 * degrees per second.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang;
[System.Serializable()]
public class Autorotacion : UnityEngine.MonoBehaviour {
	public float VelocidadRotacion;
	public Autorotacion() {
	}
	public virtual void Update() {
		// The three Rotate calls compose in sequence, so their order changes the resulting tumble.
		transform.Rotate((UnityEngine.Vector3.right * VelocidadRotacion) * UnityEngine.Time.deltaTime);
		transform.Rotate((UnityEngine.Vector3.up * VelocidadRotacion) * UnityEngine.Time.deltaTime);
		transform.Rotate((UnityEngine.Vector3.forward * VelocidadRotacion) * UnityEngine.Time.deltaTime);
	}
	public virtual void Main() {
	}
}
