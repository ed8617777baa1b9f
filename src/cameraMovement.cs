/*
 * Spins this object about its Y axis every frame, with a per-frame angle that grows until it
 * passes 360 and then restarts from zero.
 */
using UnityEngine;

[System.Serializable]
public class cameraMovement : MonoBehaviour {
	private float rotatePosition =1;
	public int speed =2;
	public virtual void Start (){
		transform.Rotate(Vector3.zero);
	}

	public virtual void Update (){
		if(rotatePosition<=360)
		{
			rotatePosition=rotatePosition+speed*Time.deltaTime;
			// The accumulated value itself is applied each frame, so the spin keeps speeding up
			// until the reset.
			transform.Rotate(new Vector3 (0,rotatePosition,0));
		}
		else
			rotatePosition=0;
	}
}
