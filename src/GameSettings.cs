/// <summary>
/// PlayerPrefs keys shared by the start scene, the menu, the loader and the race.
/// </summary>
public class GameSettings {
	public const string CIRCUIT_SELECTED = "CIRCUIT_SELECTED";
	public const string IS_FINAL = "IS_FINAL";
	public const string SOUND = "SOUND";
	public const string SELECTED_VEHICLE = "SELECTED_VEHICLE";
	public const string SELECTED_PERS = "SELECTED_PERS";
	public const string POSITION = "POSITION";
	public const string TIME = "TIME";
	public const string CIRCUITS_PASSED = "CIRCUITS_PASSED";
	// Followed by the circuit number.
	public const string BEST_TIME = "BEST_TIME";
}
