/*
 * Mirrors this camera's image left to right: the matrices are reset before culling, then the
 * projection's X axis is scaled by -1.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(Camera))]
public class Retrovisor : MonoBehaviour {
        
	public virtual void OnPreCull (){

		camera.ResetWorldToCameraMatrix();
		camera.ResetProjectionMatrix();
		camera.projectionMatrix = camera.projectionMatrix * Matrix4x4.Scale(new Vector3(-1, 1, 1));
		
	}
	
	public virtual void OnPreRender (){
		// The mirror flips triangle winding, so culling is reversed while rendering and restored
		// afterward.
		GL.SetRevertBackfacing(true);
	}
	
	
	public virtual void OnPostRender (){	
		GL.SetRevertBackfacing(false);
	}
}
