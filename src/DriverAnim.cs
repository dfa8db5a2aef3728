using UnityEngine;

/// <summary>
/// On each car: stops its driving animation at the finish, and takes the race messages that
/// RacerPosition sends the player's car to show the wrong-way sign and the laps done.
/// </summary>
public class DriverAnim : MonoBehaviour {

	public virtual void Finish () {
		animation.Stop();
	}

	public virtual void isWrongTrue () {
		GameObject.Find("WrongWay").renderer.enabled = true;
	}

	public virtual void isWrongFalse () {
		GameObject.Find("WrongWay").renderer.enabled = false;
	}

	public virtual void sumalaps (int laps) {
		tk2dTextMesh textLaps = GameObject.Find("TextLaps").GetComponent("tk2dTextMesh") as tk2dTextMesh;
		textLaps.text = ""+laps;
		textLaps.Commit();
	}
}
