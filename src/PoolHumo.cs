/*
 * Builds a pool of ten smoke objects in Awake, all parented to this object and inactive until
 * other code enables them.
 */
using UnityEngine;

[System.Serializable]
public class PoolHumo : MonoBehaviour
{	
	public GameObject PrefabHumo;
	private GameObject Humo;
	public GameObject[] ArrayHumos;


	void Awake ()
    {
		// Replaces any array assigned in the Inspector with a fresh one of length 10.
		ArrayHumos = new GameObject[10];
		
		for (var i=0; i<ArrayHumos.Length; i++)
        {
			ArrayHumos[i] = (GameObject)Instantiate(PrefabHumo, transform.position, transform.rotation);
			ArrayHumos[i].transform.parent = transform;
			ArrayHumos[i].SetActive(false);
		}
	}
}
