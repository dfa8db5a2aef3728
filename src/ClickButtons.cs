/*
 * Writes a log message every frame the mouse stays over this object's collider.
 */
using UnityEngine;
[System.Serializable]
public class ClickButtons : MonoBehaviour {
	public virtual void  OnMouseOver (){
		Debug.Log("CLICK");
	}
}
