/*
 * Hides the mesh while local z is below 1.8 and local x is above 1, and shows it otherwise; for
 * example, z 1.0 with x 2 is hidden.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang;
[System.Serializable()]
public class Ocultarse : UnityEngine.MonoBehaviour {
	private UnityEngine.MeshRenderer MeshObjeto;
	public Ocultarse() {
	}
	public virtual void Start() {
		MeshObjeto = ((UnityEngine.MeshRenderer)(GetComponent(typeof(UnityEngine.MeshRenderer))));
	}
	public virtual void Update() {
		if (!((transform.localPosition.z >= 1.8f) || (transform.localPosition.x <= 1))) {
			MeshObjeto.enabled = false;
		}
		else {
			MeshObjeto.enabled = true;
		}
	}
	public virtual void Main() {
	}
}
