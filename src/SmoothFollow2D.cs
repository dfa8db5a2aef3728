/*
 * Eases this object's x and y toward the target's each frame with SmoothDamp and leaves z
 * unchanged; smoothTime sets roughly how long catching up takes, and velocity carries each axis's
 * speed between frames.
 */
using UnityEngine;
 
[System.Serializable]
public class SmoothFollow2D : MonoBehaviour {
	public Transform target;
	public float smoothTime = 0.3F;
	private Transform thisTransform;
	private Vector2 velocity;
 
	public virtual void Start() {
		thisTransform = transform;
	}
	
	public virtual void Update() {
		float newPosition = Mathf.SmoothDamp(thisTransform.position.x, target.position.x, ref velocity.x, smoothTime);
		thisTransform.position = new Vector3(newPosition, thisTransform.position.y, thisTransform.position.z);
 
		newPosition = Mathf.SmoothDamp(thisTransform.position.y, target.position.y, ref velocity.y, smoothTime);
		thisTransform.position = new Vector3(thisTransform.position.x, newPosition, thisTransform.position.z);
	}
}
