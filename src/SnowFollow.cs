using UnityEngine;

/// <summary>
/// Keeps this object 7 units above the target every frame.
/// </summary>
public class SnowFollow : MonoBehaviour {

    public Transform target;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.position = new Vector3(target.position.x, target.position.y+7f, target.position.z);
    }
}
