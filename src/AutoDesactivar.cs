/*
 * Deactivates its own GameObject after a delay; DesactivarGameObject is a coroutine and runs only
 * when started with StartCoroutine.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang;
[System.Serializable()]
public class AutoDesactivar : UnityEngine.MonoBehaviour {
	public AutoDesactivar() {
	}
	public virtual System.Collections.IEnumerator DesactivarGameObject(float t) {
		yield return new UnityEngine.WaitForSeconds(t);
		gameObject.SetActive(false);
	}
	public virtual void Main() {
	}
}
