/*
 * Shows the end-of-race screen. Start reads the position, time text and circuit number from
 * MenuController and hides every sign under cartelas. setDades then reveals one sign, sets the
 * button label and position, fills in position and time, and calls MenuController.sendCookies.
 * First place on circuit 1 or 2 keeps the continue button, while first on circuit 3 or any other
 * place turns it into a repeat button. clickGestor then loads start or reselects the same or the
 * next circuit.
 */
using UnityEngine;
using UnityScript.Lang;

public class finalGestor : MonoBehaviour{
 
 public GameObject MenuObj;
 public int position;
 public string Timetxt;
 public int circuitNum;
 public tk2dTextMesh TextPosition;
 public tk2dTextMesh TextTime;
 public tk2dTextMesh TextButton;
 public GameObject bt;
 public GameObject buttonSeguir;
 public GameObject cartelas;
 public Array ArrayPassats;
 public int numCircuits = 3;
 public int circuitsPassats;
 public GameObject cargando_;

    public virtual void Start()
 {
 ArrayPassats = new Array();
 
 // Fills numCircuits (3) entries with false, so indexes 0 to 2 exist before setDades marks a won
 // circuit.
 for (int i= 0;(i < numCircuits);i++) {
  ArrayPassats[i]=false;
 }
 
 MenuObj = GameObject.Find("Controller");
 cartelas= GameObject.Find("cartelas");
 cargando_ = GameObject.Find("cargando");
 bt = GameObject.Find("bt");
 buttonSeguir = GameObject.Find("continuar");
 
 //apagar todos los cartelas
 
 foreach (Transform c in cartelas.transform) {
 c.transform.gameObject.renderer.enabled = false;
 }
 
 position = ((MenuController)MenuObj.GetComponent(typeof(MenuController))).getPos();   
 Timetxt = ((MenuController)MenuObj.GetComponent(typeof(MenuController))).getTime();  
 circuitNum= ((MenuController)MenuObj.GetComponent(typeof(MenuController))).getcircuitEscollit();
 
 
 // Runs after the signs are hidden, so only the sign that setDades enables stays visible.
 setDades(position, Timetxt, circuitNum);
 
}

 
 /// <summary>
 /// Branches on the position field read in Start, not on pos. circuitsPassats is only set on a
 /// first place, to the circuit number: first on circuit 2 gives 2.
 /// </summary>
 public virtual void setDades (int pos, string Times, int circuit)
 {
 //depenent de la posicio i la vuelta en que l'hagi fet dif   
  
    if(position == 1){
    //si esta al 1 es que jugava al circuit1
    if(circuit == 1){
    
    GameObject.Find("enhorabuena").renderer.enabled = true;
    //guanyaa jugant al 1
    ArrayPassats[0]=true;
    circuitsPassats=1;
    
    }
    
    //si esta al 1 es que jugava al circuit2
    if(circuit == 2){
    
    ArrayPassats[1]=true;
   GameObject.Find("bien").renderer.enabled = true;
    circuitsPassats=2;
    	
    }
    
    if(circuit == 3){
     //guanyaa jugant al 3
    ArrayPassats[2]=true;
    // After winning circuit 3 the button is renamed to carrera, the string handled by the repeat
    // case in clickGestor.
    buttonSeguir.name="carrera";
    TextButton=(tk2dTextMesh) GameObject.Find("TextBt").GetComponent("tk2dTextMesh");
    TextButton.text="REPETIR CARRERA";
    TextButton.Commit();	
    circuitsPassats=3;
    
    //canviar posicio i titol del boto
    Vector3 newPosBt = bt.transform.localPosition;
    // Moves the button to x = -883 in local space; the non-first branch applies the same shift.
    newPosBt.x=-883;
    bt.transform.localPosition = newPosBt;
    GameObject.Find("ganado").renderer.enabled = true;
    
    }
    
    //mandar cookies amb tota la info
    ((MenuController)MenuObj.GetComponent(typeof(MenuController))).sendCookies(circuitsPassats, Timetxt, circuit);
    
    }else{
    //activar
    TextButton=(tk2dTextMesh) GameObject.Find("TextBt").GetComponent("tk2dTextMesh");
    TextButton.text="REPETIR CARRERA";
    buttonSeguir.name="carrera";
    TextButton.Commit();
    //activar
    GameObject.Find("lento").renderer.enabled = true;
     //canviar posicio del boto
    Vector3 newPosBt = bt.transform.localPosition;
    newPosBt.x=-883;
    bt.transform.localPosition = newPosBt;
    
    
    }
    
    
    
    
    //canviar text posicio
    TextPosition=(tk2dTextMesh) GameObject.Find("TextPosition").GetComponent("tk2dTextMesh");
    TextPosition.text=""+position;
    TextPosition.Commit();
    //canviar temps
    TextTime=(tk2dTextMesh) GameObject.Find("TextTime").GetComponent("tk2dTextMesh");
    TextTime.text=Timetxt;
    TextTime.Commit();
    
     //mandar cookies amb tota la info
    ((MenuController)MenuObj.GetComponent(typeof(MenuController))).sendCookies(circuitsPassats, Timetxt, circuit);
        
 
 }
 
 public virtual Array circuitPassats() {
 return ArrayPassats;
 }
 
 
  public virtual void clickGestor (string nom)
 {
 Debug.Log("nom "+nom);
 string nomApagar = "";
 switch (nom)
{
  
 case "menu":
 //canvia a caratula

 nomApagar = "start";
 // Loads the level named start directly; the other two cases only show the loading overlay and set
 // the circuit number here.
 Application.LoadLevel(nomApagar);
 break;
 
  case "carrera":
  ((ajustosCargando) cargando_.GetComponent(typeof(ajustosCargando))).cargandoTrue();
 // Builds the scene name from the same circuit, so circuit 2 gives circuit_2, and re-sends that
 // number to MenuController.
 nomApagar="circuit_"+circuitNum;
	
	((MenuController)MenuObj.GetComponent(typeof(MenuController))).setnumCircuitEscollit(circuitNum);
 break;
 
 case "continuar":
 ((ajustosCargando) cargando_.GetComponent(typeof(ajustosCargando))).cargandoTrue();
 // Advances to the next circuit before building the name, so circuit 1 becomes circuit_2.
 circuitNum++;
 nomApagar="circuit_"+circuitNum;
	((MenuController)MenuObj.GetComponent(typeof(MenuController))).setnumCircuitEscollit(circuitNum);
 break;

}

 
 Debug.Log("circuit_"+circuitNum);
 }
}
