/*
 * Bobs an object up and down: y follows a sine of time, 5 units either side of its Start height,
 * with x and z left free. With Speed 2, one cycle takes about 3.14 s.
 */
using System;
using UnityEngine;

[Serializable]
public class MovimientoPowerUps : MonoBehaviour
{
	
	public float Speed;
	
	private Vector3 PosicionInicial;
	
	public MovimientoPowerUps (){
		
		PosicionInicial = Vector3.zero;
	}
	
	public virtual                    void Start (){
		
		PosicionInicial = this.transform.position;
		
	}
	
	
	public virtual                    void Update (){
		
		float Y = Mathf.Sin(Time.time * Speed) * 5 + PosicionInicial.y; 
		Vector3 vector = transform.position; 
		vector.y = Y; 
		transform.position = vector;
	}
	
	public virtual                    void Main (){
	}
}
