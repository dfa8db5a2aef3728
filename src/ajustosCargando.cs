/*
 * Shows and hides a loading overlay by toggling the renderers of the direct children of the object
 * named cargando; children without a renderer are skipped. setMides scales cargando_fondo to the
 * screen proportions passed in, and Start hides the overlay.
 */
using UnityEngine;

[System.Serializable]
public class ajustosCargando : MonoBehaviour {
	public float W_;
	public float H_;
	public GameObject FonsPantalla;
	public GameObject cargandoObj;
	
	public virtual void setMides (float W_, float H_){
		float newW;
		float newH;
		
		FonsPantalla = GameObject.Find("cargando_fondo");
		
		Debug.Log(" CARTELA CARGANDO "+W_+" "+H_);
		
		// Example: W_ 16 and H_ 9 give newW 1.578 and newH 1.0625.
		newW = (W_/H_)-0.2f;
		newH = (H_/W_)+0.5f;
		
		FonsPantalla.transform.localScale = new Vector3( newW, newH, 0);
	}
	
	
	public virtual void Start () {
		cargandoFalse();
	}
	
	public virtual void  cargandoFalse (){
		cargandoObj = GameObject.Find("cargando");
		
		foreach (Transform child in cargandoObj.transform) {
			if(child.transform.gameObject.renderer)child.transform.gameObject.renderer.enabled = false;
        }
	}
	
	
	public virtual void  cargandoTrue (){
		Debug.Log(" CARTELA ACTIVAAA CARGANDOO ");
		cargandoObj = GameObject.Find("cargando");
		
		foreach (Transform child in cargandoObj.transform) {
			if(child.transform.gameObject.renderer)child.transform.gameObject.renderer.enabled = true;
        }
	}
}
