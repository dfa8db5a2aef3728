/*
 * Prepares a race scene. Start hides the loading overlay's child renderers, calls
 * MenuController.gestorAudio and builds four-entry car and character texture arrays.
 * agafarTextures then applies the textures picked in the menu to every child of carObj and
 * persoObj.
 */
using UnityEngine;
using UnityScript.Lang;

public class loaderGestor : MonoBehaviour{
	//game obj a bloquear
 public GameObject cargandoGO;
 //bloqueja tambe la camera 
 public GameObject nyapCam;
 
 public GameObject MenuObj;
 
 public Texture cotxe1;
 public Texture cotxe2;
 public Texture cotxe3;
 public Texture cotxe4;
 
 //cotxe i personatge escollit
 public int perso;
 public int cotxe;
 
 public GameObject carObj;
 public GameObject persoObj;
 
 public Array ArrTexturesCar;
 public Array ArrTexturesPers;

 public Texture perso1;
 public Texture perso2;
 public Texture perso3;
 public Texture perso4;
 
	 //inicializaciones
public virtual void Start()
 {
 
 //apago caratula
	cargandoGO = GameObject.Find("cargando");
	
	foreach (Transform child in cargandoGO.transform) {
	// A child without a renderer is skipped, so it does not stop the loop.
	if(child.transform.gameObject.renderer){
      child.transform.gameObject.renderer.enabled = false;
      }
    }

    MenuObj = GameObject.Find("Controller");
    ((MenuController)MenuObj.GetComponent(typeof(MenuController))).gestorAudio();
    
    ArrTexturesCar = new Array(new object[]{cotxe1, cotxe2, cotxe3, cotxe4});
    ArrTexturesPers= new Array(new object[]{perso1, perso2, perso3, perso4});
    
    // Must run after the arrays are built, because agafarTextures indexes into them.
    agafarTextures();
 
 }
 
 //agafar texture del cotxe
 public virtual void agafarTextures()
 {
 	carObj = GameObject.Find("carObj");
 	persoObj = GameObject.Find("persoObj");
 
 	// Both indexes must be 0 to 3 to fit the four-entry arrays; car index 2 selects cotxe3.
 	cotxe = ((MenuController)MenuObj.GetComponent(typeof(MenuController))).getnumCarEscollit();
 	perso = ((MenuController)MenuObj.GetComponent(typeof(MenuController))).getnumPersoEscollit();
 	
 	Debug.Log(" NUM CAR I PERSO "+cotxe+" "+perso);
 	
 	foreach (Transform t in carObj.transform) {
 		t.renderer.material.mainTexture = (Texture)ArrTexturesCar[cotxe];
 	}	
 	
 	foreach (Transform t in persoObj.transform) {
 		t.renderer.material.mainTexture = (Texture)ArrTexturesPers[perso];
 	}	
 }
}
