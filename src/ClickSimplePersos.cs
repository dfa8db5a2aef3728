/*
 * Selectable item marked by scale instead of frames. Hovering enlarges it to 1.25 unless it is
 * already selected. A click calls persoSelector's clickComprover and then clickGestor with this
 * object's name, before marking the item selected and enlarged. Only the object named perso1
 * starts selected, and resetClick clears the selection and restores scale 1.
 */
using UnityEngine;

[System.Serializable]
public class ClickSimplePersos : MonoBehaviour {
	public GameObject MenuObj; 
	public string nomParent;
	public bool clickedBool;
	public GameObject clickSound;
	
	public virtual void Start () {
		MenuObj = GameObject.Find (nomParent);
		clickedBool = false;
		Debug.Log("this.transform.name "+transform.name);
		if(transform.name == "perso1")clickedBool = true;
	}
	
	public virtual void OnMouseDown () {
		((persoSelector)MenuObj.GetComponent(typeof(persoSelector)) ).clickComprover();
		((persoSelector)MenuObj.GetComponent(typeof(persoSelector)) ).clickGestor(gameObject.name);
		clickedBool = true;
		transform.localScale = new Vector3(1.25f,1.25f,1.25f);
	}	
	
	public virtual void OnMouseEnter () {
		if(clickedBool) return;
		transform.localScale = new Vector3(1.25f,1.25f,1.25f);
	}
	
	
	public virtual void OnMouseExit () {
		if(clickedBool) return;
		transform.localScale = new Vector3(1.0f,1.0f,1.0f);
	}
	
	
	public virtual bool  getClicked (){
        return clickedBool;
    }
	
	public virtual void resetClick () {
		clickedBool = false;
		transform.localScale = new Vector3(1.0f,1.0f,1.0f);
	}
}
