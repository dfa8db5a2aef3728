/*
 * Measures the orthographic camera named cam4 and scales Fons to match. newW is the aspect ratio
 * minus 0.2, newH its inverse plus 0.5, and the z scale is 0.
 */
using UnityEngine;

[System.Serializable]
public class ajustosPantallaFin : MonoBehaviour {
	
	public float W_;
	public float H_;
	public GameObject FonsPantalla;
	public GameObject MenuObj;
	public Camera cam;
	
	public virtual void Start () {
		
		MenuObj = GameObject.Find("Controller");
		
		cam = GameObject.Find("cam4").camera;
		W_ = cam.pixelWidth  * (cam.orthographicSize / cam.pixelHeight);
		H_ = cam.orthographicSize;
		
		FonsPantalla = GameObject.Find("Fons");
		
		float newW;
		float newH;
		
		newW = (W_/H_)-0.2f;
		newH = (H_/W_)+0.5f;
		
		FonsPantalla.transform.localScale = new Vector3( newW, newH, 0);
	}
}
