using UnityEngine;

/// <summary>
/// Loads the scene named "Circuit" plus the saved circuit number; a missing key reads as 0, giving
/// "Circuit0".
/// </summary>
public class LevelLoaderManager : MonoBehaviour {

	// Use this for initialization
	void Start () {

		int circuit = PlayerPrefs.GetInt (GameSettings.CIRCUIT_SELECTED);
		Application.LoadLevel ("Circuit" + circuit);
	
	
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
