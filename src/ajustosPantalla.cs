/*
 * Computes the visible width and height of the orthographic camera named cam and scales the Fons
 * background from their ratio. getWidth and getHeight expose both values. On Pantalla_4 it also
 * passes them to ajustosCargando.setMides.
 */
using UnityEngine;

[System.Serializable]
public class ajustosPantalla : MonoBehaviour {
	
	public float W_;
	public float H_;
	public GameObject FonsPantalla;
	public GameObject MenuObj;
	public Camera cam;
	public GameObject cargando_;
	
	public virtual void Start () {
		
		MenuObj = GameObject.Find("Controller");
		
		cam = GameObject.Find("cam").camera;
		// orthographicSize is half the view height, so W_ is half the view width in world units.
		W_ = cam.pixelWidth  * (cam.orthographicSize / cam.pixelHeight);
		H_ = cam.orthographicSize;
		
		FonsPantalla = GameObject.Find("Fons");
		
		float newW;
		float newH;
		
		newW = (W_/H_)-0.2f;
		newH = (H_/W_)+0.5f;
		
		FonsPantalla.transform.localScale = new Vector3( newW, newH, 0);
		if(transform.name == "Pantalla_4"){
			Debug.Log("dasdfasfafdsafda");
			cargando_ = GameObject.Find("cargando");
			((ajustosCargando)cargando_.GetComponent(typeof(ajustosCargando))).setMides(W_,H_);
		}
	}
	
	
	public virtual float  getWidth (){
			return W_;
	}
	
	public virtual float getHeight (){
			return H_;
	}
}
