/*
 * Drives the circuit-selection screen. Start looks up scene objects by name and shows the first
 * three times returned by MenuController.GetTemps. clickGestor records the picked circuit (1 to 3)
 * or hands the back and continue actions to MenuController. clickComprover resets the click state
 * of every circuit button under PivotSelected, and getInfoJugable asks MenuController whether a
 * named circuit can be played.
 */
using UnityEngine;
using UnityScript.Lang;

public class circuitSelector : MonoBehaviour{
 
 public GameObject MenuObj;
 //circuit escollit
 public int numCircuit;
 public GameObject circuitCont;
 public bool circuitJugable;
 public GameObject pantalla4;
 public float W;
 public float H;
 public GameObject cargando_; 
public Array arrayTimes;
public tk2dTextMesh text1;
public tk2dTextMesh text2;
public tk2dTextMesh text3;

//mirar en menucontroller
public virtual void Start()
 {
 // Defaults to circuit 1, so continuing without picking a circuit sends 1.
 numCircuit = 1;
 MenuObj = GameObject.Find("Controller");
 circuitCont=GameObject.Find("PivotSelected");
 pantalla4 = GameObject.Find("Pantalla_4");
 cargando_ = GameObject.Find("cargando");
 // Must be filled before pintarTimes, which reads indexes 0 to 2 and so needs at least three
 // entries.
 arrayTimes= ((MenuController)MenuObj.GetComponent(typeof(MenuController))).GetTemps();
 pintarTimes();
 Debug.Log("aaraay bonico Times "+arrayTimes);
 

 }
 
 public virtual void pintarTimes(){
 	
 	text1=(tk2dTextMesh) GameObject.Find("TextFase1").GetComponent("tk2dTextMesh");
 	text1.text=""+arrayTimes[0];
 	text1.Commit();
 	
 	text2=(tk2dTextMesh) GameObject.Find("TextFase2").GetComponent("tk2dTextMesh");
 	text2.text=""+arrayTimes[1];
 	text2.Commit();
 	
 	text3=(tk2dTextMesh) GameObject.Find("TextFase3").GetComponent("tk2dTextMesh");
 	text3.text=""+arrayTimes[2];
 	text3.Commit();
 }
 
 /// <summary>
 /// Any button name other than the five cases falls through and leaves numCircuit unchanged.
 /// </summary>
 public virtual void clickGestor (string circuitPicked)
 {
 	
 Debug.Log("menuObj "+MenuObj+" "+circuitPicked);
 	
//CIRCUIT PICKED	
switch (circuitPicked)
{
	case "circuit1":
		numCircuit = 1;
	break;
	
	case "circuit2":
		numCircuit =2;
	break;
	
	case "circuit3":
		numCircuit = 3;
	break;
	
	case "atras_pantalla":
	//desactivar botones de este
	
		//activar botones de menu
			((MenuController)MenuObj.GetComponent(typeof(MenuController))).StartCoroutine(((MenuController)MenuObj.GetComponent(typeof(MenuController))).clickGestor("atras_pantalla"));
			
		
		
	break;
	
	// Shows the loading overlay first, then passes the current numCircuit to MenuController.
	case "continuar_pantalla":
	
	
	//insertar cargando
	
	((ajustosCargando) cargando_.GetComponent(typeof(ajustosCargando))).cargandoTrue();
	
		//activar botones de menu
		((MenuController)MenuObj.GetComponent(typeof(MenuController))).setnumCircuitEscollit(numCircuit);
		
		
	
	
	break;
}
 }
 
 public virtual void clickComprover()
 {
 foreach(Transform hijo in circuitCont.transform){
 	
 	GameObject circuito = hijo.transform.gameObject;
 
 ((ClickSimpleCircuits)circuito.GetComponent(typeof(ClickSimpleCircuits))).resetClick();
 	 
 }
	 
 }
 
 
  public virtual bool getInfoJugable (string circuit){
  // Looks the controller up again instead of relying on Start, so this works even if it is called
  // before Start has run.
  MenuObj = GameObject.Find("Controller");
 circuitJugable =((MenuController)MenuObj.GetComponent(typeof(MenuController))).circuitJugable(circuit);
  return circuitJugable; 
 	
 }
}
