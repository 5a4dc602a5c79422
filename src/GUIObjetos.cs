/*
 * Keeps a GUIText on top of this object's on-screen position every frame and sets its text to a
 * loading message. Start zeroes the GUIText's position and scale so that pixelOffset alone places
 * it. Update projects the object's world position through the main camera to get that offset.
 */
using System;
using UnityEngine;

[Serializable]
public class GUIObjetos : MonoBehaviour
{
	Vector3 Pos;
	
	public GUIText TextoObjeto;
       
    
    void Start()
    {
		TextoObjeto.transform.position = Vector3.zero;
        int ScreenDepth = 2;
        Vector3 ScenePosition = TextoObjeto.transform.position;
        ScenePosition.z = ScreenDepth;
        TextoObjeto.transform.position = ScenePosition;
        TextoObjeto.transform.localScale = Vector3.zero;
    }
    
    void Update()
    {
		// WorldToScreenPoint returns pixels from the bottom-left corner, which is the space
		// pixelOffset uses. The depth in z is ignored.
		Pos = Camera.main.WorldToScreenPoint(transform.position);
		Vector2 Offset = TextoObjeto.guiText.pixelOffset;
		Offset.x = Pos.x;
		TextoObjeto.guiText.pixelOffset = Offset;
		Offset = TextoObjeto.guiText.pixelOffset;
		Offset.y = Pos.y;
		TextoObjeto.guiText.pixelOffset = Offset;
		
		TextoObjeto.text = "LOADING . . . . .";
    }
}
