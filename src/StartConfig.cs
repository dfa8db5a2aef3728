using UnityEngine;

public class StartConfig : MonoBehaviour {

	// Use this for initialization
	void Start () {

        // Every launch of this scene overwrites these saved settings with their defaults before
        // going to the home scene.
        PlayerPrefs.SetInt (GameSettings.IS_FINAL, 0);
        PlayerPrefs.SetInt (GameSettings.SOUND, 1);

        PlayerPrefs.SetInt(GameSettings.SELECTED_VEHICLE, 0);
        PlayerPrefs.SetInt(GameSettings.SELECTED_PERS, 0);

        Application.LoadLevel ("home");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
