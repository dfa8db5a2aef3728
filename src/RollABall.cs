/*
 * Pushes the rigidbody with device tilt each frame, then in LateUpdate spins the ball by the
 * distance it moved so it appears to roll.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(Rigidbody))]
public class RollABall : MonoBehaviour {
	public Vector3 tilt = Vector3.zero;
	public float speed;
	private float circ;
	private Vector3 previousPosition;
	
	public virtual void Start() {
		// circ is the circumference taken from the collider's x half-extent; a move of one circ
		// turns the ball 360 degrees.
		circ = 2.0f * (Mathf.PI) * collider.bounds.extents.x;
		previousPosition = transform.position;
	}
	
	// Update is called once per frame
	public virtual void Update() {
		
		tilt.x = -Input.acceleration.y;
		tilt.z = Input.acceleration.x;
		
		rigidbody.AddForce(tilt*speed*Time.deltaTime);
		
	}
	
	public virtual void LateUpdate() {
	    var displacement = transform.position - previousPosition;
	 
	    displacement = new Vector3(displacement.z, 0.0f, -displacement.x);
	 
	    transform.Rotate(displacement/circ*360.0f, Space.World);
	    previousPosition = transform.position;
	}
}
