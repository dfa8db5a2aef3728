/*
 * Measures the orthographic camera named cam and scales PivotFons from the width-to-height ratio
 * of its view. The other objects it finds are only stored.
 */
using UnityEngine;

[System.Serializable]
public class ajustosPantalla0 : MonoBehaviour {
	public GameObject FonsMenu;
	public GameObject RodesObj;
	public GameObject MenuObj;
	
	public float W_;
	public float H_;
	
	public Camera cam;
	
	
	public virtual void Start () {
		MenuObj = GameObject.Find("Controller");
		FonsMenu = GameObject.Find("PivotFons");
		RodesObj = GameObject.Find("PivotRodes");
		
		cam = GameObject.Find("cam").camera;
		W_ = cam.pixelWidth  * (cam.orthographicSize / cam.pixelHeight);
		H_ = cam.orthographicSize;
		
		
		
		float newW;
		float newH;
		
		newW = (W_/H_)-0.2f;
		newH = (H_/W_)+0.5f;
		
		FonsMenu.transform.localScale = new Vector3( newW, newH, 0);
	}
}
