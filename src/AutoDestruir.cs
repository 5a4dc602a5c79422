/*
 * Destroys its own GameObject nTime seconds after Start, which is one second unless nTime is
 * changed in the Inspector.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang;
[System.Serializable()]
public class AutoDestruir : UnityEngine.MonoBehaviour {
	public float nTime;
	public AutoDestruir() {
		nTime = 1;
	}
	public virtual void Start() {
		UnityEngine.Object.Destroy(gameObject, nTime);
	}
	public virtual void Main() {
	}
}
