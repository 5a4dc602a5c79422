/*
 * Turns a pickup touched by an object tagged Player into a message for the power-up manager. Start
 * looks up the object named ManejadorPowerUps once, and every later trigger sends ReceptorPOWERUP
 * to it with a string equal to this pickup's own tag. The manager must exist by name in the scene
 * before any pickup is touched.
 */
using UnityEngine;

[System.Serializable]
public class PowerUp : MonoBehaviour
{
	/// <summary>
	/// Set only in Start, so a trigger before Start has run, or a scene without an object of this
	/// name, leaves this null and the SendMessage calls throw.
	/// </summary>
	private GameObject ManejadorPowerUps;
	
	// Use this for initialization
	void Start ()
	{
		ManejadorPowerUps = GameObject.Find ("ManejadorPowerUps");
	}
	
	//Funciones de mis POWERUPS
	public void OnTriggerEnter (Collider other)
	{
		// Contacts from anything not tagged Player are ignored, including AI cars unless they
		// carry that tag.
		if (other.gameObject.tag == "Player") {
			// The five POWERUP_ tags hide the pickup before notifying the manager, so it cannot be
			// collected again until something reactivates it.
			if (this.gameObject.tag == "POWERUP_Speed") {
				gameObject.SetActive (false);
				ManejadorPowerUps.SendMessage ("ReceptorPOWERUP", "POWERUP_Speed");
			}
		
			if (this.gameObject.tag == "POWERUP_HealthRecovery") {
				gameObject.SetActive (false);
				ManejadorPowerUps.SendMessage ("ReceptorPOWERUP", "POWERUP_HealthRecovery");
			}
		
			if (this.gameObject.tag == "POWERUP_PowerWeapons") {
				gameObject.SetActive (false);
				ManejadorPowerUps.SendMessage ("ReceptorPOWERUP", "POWERUP_PowerWeapons");
			}
		
			if (this.gameObject.tag == "POWERUP_Invulnerable") {
				gameObject.SetActive (false);
				ManejadorPowerUps.SendMessage ("ReceptorPOWERUP", "POWERUP_Invulnerable");
			}
		
			if (this.gameObject.tag == "POWERUP_Time") {
				gameObject.SetActive (false);
				ManejadorPowerUps.SendMessage ("ReceptorPOWERUP", "POWERUP_Time");
			}

		
			// This second chain is independent of the ifs above, but a GameObject has a single
			// tag, so at most one message is sent per contact. These six tags are forwarded
			// without changing the pickup's active state.
			if (this.gameObject.tag == "SeleccionarMisilesGrandes")
			    ManejadorPowerUps.SendMessage ("ReceptorPOWERUP", "SeleccionarMisilesGrandes");
			else if (this.gameObject.tag == "SeleccionarMisilesSmall")
			    ManejadorPowerUps.SendMessage ("ReceptorPOWERUP", "SeleccionarMisilesSmall");
			else if (this.gameObject.tag == "SeleccionarAmetralladora")
			    ManejadorPowerUps.SendMessage ("ReceptorPOWERUP", "SeleccionarAmetralladora");

			else if (this.gameObject.tag == "AumentarEngineTorque_GENERAL")
			    ManejadorPowerUps.SendMessage ("ReceptorPOWERUP", "AumentarEngineTorque_GENERAL");
			else if (this.gameObject.tag == "AumentarSalud_GENERAL")
			    ManejadorPowerUps.SendMessage ("ReceptorPOWERUP", "AumentarSalud_GENERAL");
			else if (this.gameObject.tag == "AumentarTiempoPowerUps_GENERAL")
			     ManejadorPowerUps.SendMessage ("ReceptorPOWERUP", "AumentarTiempoPowerUps_GENERAL");

		}
	}
}
