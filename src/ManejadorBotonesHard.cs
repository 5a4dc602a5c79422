/*
 * Keeps a single instance of this component alive across scene loads and sends the game back to
 * MENU_PRINCIPAL while Home, Menu or Escape is held.
 */
using UnityEngine;

[System.Serializable]
public class ManejadorBotonesHard : MonoBehaviour
{
	
	// Use this for initialization
	void Start ()
	{
        GameObject[] GOB = GameObject.FindGameObjectsWithTag("BotonesHard");
        // The array also contains this object, so a length of 2 or more means an earlier copy
        // already survives from a previous scene.
        if (GOB.Length > 1) // Si existe alguien mas con el tag que este objeto, este objeto se destruye dejando al otro obj con ese tag.
            Destroy(gameObject);
        DontDestroyOnLoad(gameObject);
	}
	
	// Update is called once per frame
	void Update ()
    {
        // GetKey is true on every frame the key is held, so the load is requested again each frame
        // until the scene changes.
        if (Input.GetKey(KeyCode.Home) || Input.GetKey(KeyCode.Menu))
            Application.LoadLevel("MENU_PRINCIPAL");
        else if (Input.GetKey(KeyCode.Escape))
            Application.LoadLevel("MENU_PRINCIPAL");
	}
}
