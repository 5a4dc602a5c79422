/*
 * Forces the object's world rotation back to identity every frame, which cancels any rotation
 * inherited from a parent or applied elsewhere.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang;
[System.Serializable()]
public class ElementoMenuRotativo : UnityEngine.MonoBehaviour {
	public ElementoMenuRotativo() {
	}
	public virtual void Update() {
		MantenerRotacion();
	}
	public virtual void MantenerRotacion() {
		transform.rotation = UnityEngine.Quaternion.identity;
	}
	public virtual void Main() {
	}
}
