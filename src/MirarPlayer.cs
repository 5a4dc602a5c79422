/*
 * Turns the object's forward axis toward the first object tagged Player found at Start, and does
 * nothing when no such object exists or it has been destroyed.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang;
[System.Serializable()]
public class MirarPlayer : UnityEngine.MonoBehaviour {
	private UnityEngine.GameObject Player;
	public MirarPlayer() {
	}
	public virtual void Start() {
		Player = UnityEngine.GameObject.FindGameObjectWithTag("Player");
	}
	public virtual void Update() {
		if (Player) {
			transform.LookAt(Player.transform.position);
		}
	}
	public virtual void Main() {
	}
}
