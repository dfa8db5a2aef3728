/*
 * Runs the character-selection screen. Start enlarges perso1 to 1.25 scale and defaults the choice
 * to index 0. clickGestor maps perso1 to perso4 onto indexes 0 to 3 or forwards back and continue
 * to MenuController, and clickComprover resets every ClickSimplePersos under PivotSelected.
 */
using UnityEngine;

public class persoSelector : MonoBehaviour{
 
 public GameObject persoObj;
 public GameObject MenuObj;
 
 //perso escollit
 public int numPerso;
 
 public GameObject persoCont;
 public GameObject perso1;

 //mirar en menucontroller
public virtual void Start()
 {
 persoObj = GameObject.Find("perso");
 // Zero-based and matching perso1, which Start also enlarges, so continuing without a pick sends
 // 0.
 numPerso = 0;
 MenuObj = GameObject.Find("Controller");
 persoCont=GameObject.Find("PivotSelected");
 perso1= GameObject.Find("perso1");
 perso1.transform.localScale = new Vector3(1.25f, 1.25f, 1.25f);
 }
 
 //funcion gestora de que debe hacer cada boton
 public virtual void clickGestor (string persoPicked)
 {
//PERSO PICKED	
switch (persoPicked)
{
	case "perso1":
		numPerso = 0;
	break;
	
	case "perso2":
		numPerso =1;
	break;
	
	case "perso3":
		numPerso = 2;
	break;
	
	case "perso4":
		numPerso = 3;

	break;
	
	case "atras_pantalla":
	//desactivar botones de este
	
		//activar botones de menu
			((MenuController)MenuObj.GetComponent(typeof(MenuController))).StartCoroutine(((MenuController)MenuObj.GetComponent(typeof(MenuController))).clickGestor("atras_pantalla"));
		
	break;
	
	// The menu coroutine is started before the index is stored with setnumPersoEscollit.
	case "continuar_pantalla":
	//desactivar botones de este
	((MenuController)MenuObj.GetComponent(typeof(MenuController))).StartCoroutine(((MenuController)MenuObj.GetComponent(typeof(MenuController))).clickGestor("continuar_pantalla"));
		//activar botones de menu
		((MenuController)MenuObj.GetComponent(typeof(MenuController))).setnumPersoEscollit(numPerso);
	break;
}
 }
 
 public virtual void clickComprover()
 {
 // Every child of PivotSelected needs a ClickSimplePersos component for this loop.
 foreach(Transform hijo in persoCont.transform){
 	
 	GameObject perso = hijo.transform.gameObject;
 
 ((ClickSimplePersos)perso.GetComponent(typeof(ClickSimplePersos))).resetClick();
 	 
 }
	 
 }
}
