/*
 * Interstitial scene: it restores normal time and volume, shows the AdMob interstitial, waits 2
 * seconds and then returns to MENU_PRINCIPAL.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class EscenaIntermediaIntersticial : MonoBehaviour {

	// Use this for initialization
	public IEnumerator Start ()
	{
        // WaitForSeconds uses scaled time, so without this reset a paused game (timeScale 0) would
        // never reach the menu.
        Time.timeScale = 1;
        AudioListener.volume = 1;
		Publicidad.MostrarIntersticialAdmob();
		yield return new WaitForSeconds(2);
	    Application.LoadLevel("MENU_PRINCIPAL");
	}
}
