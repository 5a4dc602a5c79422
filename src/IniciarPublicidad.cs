/*
 * Calls Publicidad.IniciarIntersticialAdmob once, when this component starts.
 */
using UnityEngine;

[System.Serializable]
public class IniciarPublicidad : MonoBehaviour
{

	void Start ()
	{
		Publicidad.IniciarIntersticialAdmob();
	}
}
