using UnityEngine;

public class RacePath : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Renames the path checkpoints 1..N in child order; RacerPosition finds and parses them by
		// these names.
		int id=1;
		foreach(Transform child in transform){
			child.gameObject.name =id+"";
			id++;
		}
	
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
