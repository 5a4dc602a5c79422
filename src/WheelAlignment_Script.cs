using UnityEngine;

[System.Serializable]
public class WheelAlignment_Script : MonoBehaviour {

	//Disposicion del giro de las ruedas y a como giran;

	public        WheelCollider CorrespondingCollider;
	private       float RotationValue = 0.0f;

	public virtual void  FixedUpdate (){

		transform.rotation = CorrespondingCollider.transform.rotation * Quaternion.Euler(RotationValue, CorrespondingCollider.steerAngle, 0);
		RotationValue += CorrespondingCollider.rpm * 6 * Time.deltaTime;
	
	}

}
