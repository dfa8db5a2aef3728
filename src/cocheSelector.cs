using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// Handles the kart colour screen: the car index is kept from 0 to 3 so it can index the four
/// textures directly.
/// </summary>
public class cocheSelector : MonoBehaviour{
 
 public GameObject carObj;
 public string CarTexture;
 public Array ArrTextures;
 public GameObject MenuObj;
 
 public int numCar;
 
 //4 texturas para elegir color coche
 public Texture cotxe1;
 public Texture cotxe2;
 public Texture cotxe3;
 public Texture cotxe4;

 //inicializaciones
public virtual void Start()
 {
// The order here fixes the mapping, with car1 using index 0 through car4 using index 3.
ArrTextures = new Array(new object[]{cotxe1, cotxe2, cotxe3, cotxe4});
carObj = GameObject.Find("car");
 numCar = 0;
 MenuObj = GameObject.Find("Controller");
 }
 
 //funcion gestora de que debe hacer cada boton
 public virtual void clickGestor (string cotxePicked)
 {
//CAR PICKED	
switch (cotxePicked)
{
	case "car1":
		numCar = 0;
	break;
	
	case "car2":
		numCar = 1;
	break;
	
	case "car3":
		numCar = 2;
	break;
	
	case "car4":
		numCar = 3;
	break;

	case "atras_pantalla":
	//desactivar botones de este
	
		//activar botones de menu
			((MenuController)MenuObj.GetComponent(typeof(MenuController))).StartCoroutine(((MenuController)MenuObj.GetComponent(typeof(MenuController))).clickGestor("atras_pantalla"));
		
	break;
	
	case "continuar_pantalla":
	
	//desactivar botones de este
	((MenuController)MenuObj.GetComponent(typeof(MenuController))).StartCoroutine(((MenuController)MenuObj.GetComponent(typeof(MenuController))).clickGestor("continuar_pantalla"));
		//activar botones de menu
		((MenuController)MenuObj.GetComponent(typeof(MenuController))).setnumCarEscollit(numCar);
		
		
	break;
}

// This runs after every button, including back and continue, so the car always shows the current
// numCar; an index above 3 would fail.
carObj.renderer.material.mainTexture =(Texture)ArrTextures[numCar];

 }
}
