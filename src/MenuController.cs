using UnityEngine;
using System.Collections;
using UnityScript.Lang;

/// <summary>
/// On the "Controller" of every scene: shows the home scene's screens one at a time, and keeps the
/// player's choices, results and progress in PlayerPrefs so that they pass from scene to scene.
/// </summary>
public class MenuController : MonoBehaviour {

	// The home scene's screens in the order they are shown; the results screen is the last. A
	// race scene's Controller has none.
	public GameObject[] pantallas = new GameObject[0];
	public int numPantalla;

	public virtual void Start () {
		if(pantallas.Length == 0){
			return;
		}
		// Back from a race, the home scene opens on the results screen.
		if(PlayerPrefs.GetInt(GameSettings.IS_FINAL) == 1){
			mostrarPantalla(pantallas.Length - 1);
		}else{
			mostrarPantalla(0);
		}
	}

	public virtual IEnumerator clickGestor (string nom) {
		if(nom == "atras_pantalla"){
			mostrarPantalla(numPantalla - 1);
		}else{
			mostrarPantalla(numPantalla + 1);
		}
		yield break;
	}

	void mostrarPantalla (int num) {
		numPantalla = num;
		for(int i = 0; i < pantallas.Length; i++){
			pantallas[i].SetActive(i == num);
		}
	}

	public virtual void setnumPersoEscollit (int num) {
		PlayerPrefs.SetInt(GameSettings.SELECTED_PERS, num);
	}

	public virtual int getnumPersoEscollit () {
		return PlayerPrefs.GetInt(GameSettings.SELECTED_PERS);
	}

	public virtual void setnumCarEscollit (int num) {
		PlayerPrefs.SetInt(GameSettings.SELECTED_VEHICLE, num);
	}

	public virtual int getnumCarEscollit () {
		return PlayerPrefs.GetInt(GameSettings.SELECTED_VEHICLE);
	}

	// The "loader" scene then loads "Circuit" + num.
	public virtual void setnumCircuitEscollit (int num) {
		PlayerPrefs.SetInt(GameSettings.CIRCUIT_SELECTED, num);
		Application.LoadLevel("loader");
	}

	public virtual int getcircuitEscollit () {
		return PlayerPrefs.GetInt(GameSettings.CIRCUIT_SELECTED);
	}

	public virtual void finJuego (int position, string time, float timer) {
		PlayerPrefs.SetInt(GameSettings.POSITION, position);
		PlayerPrefs.SetString(GameSettings.TIME, time);
		PlayerPrefs.SetInt(GameSettings.IS_FINAL, 1);
		Application.LoadLevel("home");
	}

	public virtual int getPos () {
		return PlayerPrefs.GetInt(GameSettings.POSITION);
	}

	public virtual string getTime () {
		return PlayerPrefs.GetString(GameSettings.TIME);
	}

	/// <summary>
	/// The clock's text is fixed-width, so the lower time is the lower text. circuitsPassats is 0
	/// after a lost race, so only a won race unlocks circuits.
	/// </summary>
	public virtual void sendCookies (int circuitsPassats, string time, int circuit) {
		string millorTemps = PlayerPrefs.GetString(GameSettings.BEST_TIME + circuit);
		if(millorTemps == "" || string.CompareOrdinal(time, millorTemps) < 0){
			PlayerPrefs.SetString(GameSettings.BEST_TIME + circuit, time);
		}
		if(circuitsPassats > PlayerPrefs.GetInt(GameSettings.CIRCUITS_PASSED)){
			PlayerPrefs.SetInt(GameSettings.CIRCUITS_PASSED, circuitsPassats);
		}
	}

	public virtual Array GetTemps () {
		return new Array(PlayerPrefs.GetString(GameSettings.BEST_TIME + 1), PlayerPrefs.GetString(GameSettings.BEST_TIME + 2), PlayerPrefs.GetString(GameSettings.BEST_TIME + 3));
	}

	// "circuitN" is playable once the circuit before it is passed.
	public virtual bool circuitJugable (string circuit) {
		int num = int.Parse(circuit.Substring("circuit".Length));
		return num <= PlayerPrefs.GetInt(GameSettings.CIRCUITS_PASSED) + 1;
	}

	// True when the sound is off.
	public virtual bool getSoundState () {
		return PlayerPrefs.GetInt(GameSettings.SOUND) == 0;
	}

	public virtual void gestorAudio () {
		if(getSoundState()){
			AudioListener.volume = 0;
		}else{
			AudioListener.volume = 1;
		}
	}

	public virtual void btAudioCompleta (string nom) {
		if(nom == "AudioBt"){
			PlayerPrefs.SetInt(GameSettings.SOUND, getSoundState() ? 1 : 0);
			gestorAudio();
		}else{
			Screen.fullScreen = !Screen.fullScreen;
		}
	}
}
