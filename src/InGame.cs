/*
 * Runs one race from the hero's side. Start holds every racer, then CuentaAtras shows a 3-2-1-Go
 * countdown and launches StartGame, which zeroes the clock, releases all racers and starts the
 * repeating position check. While isPlaying is set, Update advances Timer, redraws the time texts
 * and turns GUI presses into throttle for the hero car. The racer at index 0 of racerPositions is
 * treated as the hero, both for ranking and for ending the race, after which FinJugar hands the
 * result to the menu controller.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class InGame : MonoBehaviour {
	
	public bool isPlaying; 
	public GUIText txtPos;
	public CarControl heroCar;
	public DriverAnim driverAnim;
	public CarControl carControl;
	private bool heroFinished=false;

	public int lapsNum = 1;
	private int heroPosition = 1;

	public RacerPosition[] racerPositions;

	public bool isFinish=false;

	public float Timer = 0;
	tk2dTextMesh tfTimeMil;
	tk2dTextMesh tfTimeMin;
	tk2dTextMesh tfTimeSec;
	tk2dSprite 	tfPos;
	tk2dSprite tfCuentatras;

	private float miliseconds; 
	private float seconds; 
	private float minutos; 

	private string TimeTotal;

	public bool changecamera;
	public bool isFirst=true;

	public GameObject pers;

	//--------------
	// Numero de vueltas
	//--------------

	public int numeroLaps=3;

	private bool escuchando_click=false;
	private Camera camara_activa;
	private bool hay_click = false;
	private List<Ray> rayos;






	// Use this for initialization
	void Start () {


		tfPos = GameObject.Find("PositionSprite").GetComponent("tk2dSprite") as tk2dSprite;  
		tfPos.spriteId = tfPos.GetSpriteIdByName("4");

		tfTimeMil= GameObject.Find("TextMil").GetComponent("tk2dTextMesh") as tk2dTextMesh;  
		tfTimeSec= GameObject.Find("TextSec").GetComponent("tk2dTextMesh") as tk2dTextMesh;  
		tfTimeMin= GameObject.Find("TextMin").GetComponent("tk2dTextMesh") as tk2dTextMesh;  

		tfCuentatras = GameObject.Find("Cuentatras").GetComponent("tk2dSprite") as tk2dSprite;  

		driverAnim= heroCar.GetComponent("DriverAnim") as DriverAnim;
		carControl= heroCar.GetComponent("CarControl") as CarControl;

		// FinishRace keeps every racer braked and without input until StartGame calls StartRace.
		foreach(RacerPosition rp in racerPositions){
			rp.FinishRace();
		}

		StartCoroutine("CuentaAtras");

		escuchando_click=true;
		hay_click=false;
		camara_activa= GameObject.Find("GuiCam").GetComponent("Camera") as Camera;
	
	}

	/// <summary>
	/// Go shows after 0.3 + 1 + 1 + 1 seconds, StartGame starts 0.1 later and waits 1 second more,
	/// so racers are released about 4.4 seconds after Start, just after the countdown sprite is
	/// hidden.
	/// </summary>
	IEnumerator CuentaAtras(){

		yield return new WaitForSeconds(0.3f);
		tfCuentatras.spriteId= tfCuentatras.GetSpriteIdByName("3_cuenta");

		yield return new WaitForSeconds(1.0f);
		
		tfCuentatras.spriteId= tfCuentatras.GetSpriteIdByName("2_cuenta");

		yield return new WaitForSeconds(1.0f);
		tfCuentatras.spriteId= tfCuentatras.GetSpriteIdByName("1_cuenta");

		yield return new WaitForSeconds(1.0f);
		tfCuentatras.spriteId= tfCuentatras.GetSpriteIdByName("Go");

		yield return new WaitForSeconds(0.1f);
		StartCoroutine("StartGame");

		yield return new WaitForSeconds(0.8f);
		tfCuentatras.transform.renderer.enabled=false;
	}

	
	void FixedUpdate () {

	}

	void Update () {

		// Once set, Update stops completely, so the timer freezes and no more throttle is sent.
		if(isFinish){
			return;
		}
		
		if(racerPositions[0].laps== numeroLaps){
			Debug.Log("END GAME Has terminado:"+racerPositions[0].laps+" "+numeroLaps);
			StartCoroutine("FinJugar");
			isFinish= true;
		}


		if(isPlaying){
			Timer += Time.deltaTime;
			calculaTime(Timer);
		}else{
			// Until StartGame sets isPlaying, the clock is held at zero.
			Timer=0;
		}

		if(Input.GetKeyDown(KeyCode.LeftControl) || Input.GetKeyDown(KeyCode.RightControl)){
			
			Debug.Log("Aqui");
		}

		checkInputs();
	}


	void checkInputs() {

		// hay_click is cleared each frame, so throttle is only applied while a mouse button or
		// touch is held.
		hay_click = false;

		int accelerar = 0;

		if (escuchando_click) {
			if (Input.GetMouseButton(0)) {
				rayos = new List<Ray>();
				rayos.Add(camara_activa.ScreenPointToRay(Input.mousePosition));

				hay_click = true;
			}
			// When there are touches, their rays replace the mouse ray built above.
			if (Input.touchCount > 0) {
				rayos = new List<Ray>();

				for(int i = 0; i < Input.touchCount; ++i) {
					rayos.Add(camara_activa.ScreenPointToRay(Input.GetTouch(i).position));
				}

				hay_click = true;
			}
		}


		RaycastHit hit;
		// Only colliders on layer 9 are hit, so the GUI buttons must sit on that layer.
		int mask = 1 << 9;
		if (hay_click) {
			for(int i = 0; i < rayos.Count; ++i) {
				if(Physics.Raycast(rayos[i],out hit, Mathf.Infinity, mask)) {
	
					GameObject objetoClickado = hit.collider.gameObject;

					Debug.Log("Click! -> " + objetoClickado.name);

					// A later ray's hit overwrites an earlier one, so with both buttons touched
					// the last touch decides.
					if (objetoClickado.name == "BotonAcc") {
						accelerar = 1;
					}
					if (objetoClickado.name == "BotonFreno") {
						accelerar = -1;
					}
				}
			}
		}

		// With no button hit, 0 is sent.
		carControl.setAccelera(accelerar);
	}

	private void ShowRanking()
	{
	}

	void calculaTime(float num){
		miliseconds = num - (Mathf.Floor(num));
		// Seconds are floored like minutes and milliseconds, so 0.6s still shows as 00.
		seconds = (Mathf.Floor(num))- minutos*60;

		// Minutes are counted rather than derived: at num 60.0 seconds reaches 60, is reset to 0
		// and minutos becomes 1, after which the subtraction keeps seconds in 0..59.
		if(seconds>59){
			seconds =0;
			minutos++;
		
		}

		string sec =	"";	
		if(seconds< 10){
			sec = "0"+seconds.ToString();
		}else{
			sec = seconds.ToString();			
		}
		
		string min =	"";
		if(minutos< 10){
			min = "0"+ minutos.ToString();
		}else{
			min = minutos.ToString();			
		}

		// Example: num 75.4567 with minutos 1 gives seconds 15 and milliseconds 456, shown as 01,
		// 15 and 456.
		miliseconds= Mathf.Floor(1000*miliseconds);
		string ms =	"";
		if(miliseconds < 10){
			ms = "00"+miliseconds.ToString();
		}
		else if(miliseconds> 9 && miliseconds < 100){
			ms = "0"+miliseconds.ToString();
		}
		else if(miliseconds> 99 && miliseconds <1000){
			ms = miliseconds.ToString();
		}else{
			ms = "000";
		}
		TimeTotal = min+"' "+sec+"'' "+ms;
		tfTimeMil.text= ms;
		tfTimeSec.text= sec;
		tfTimeMin.text= min;
		tfTimeMil.Commit();
		tfTimeSec.Commit();
		tfTimeMin.Commit();

	}



	IEnumerator StartGame(){
	
		yield return new WaitForSeconds(1.0f);
		Debug.Log("START GAME");



		tfTimeMil.text="000";
		tfTimeMil.Commit();
		tfTimeSec.text="00";
		tfTimeSec.Commit();
		tfTimeMin.text="00";
		tfTimeMin.Commit();
		StartCoroutine("CheckPosition");
		isPlaying=true;
		foreach(RacerPosition rp in racerPositions){
			rp.StartRace();
		}
	}

	/// <summary>
	/// The coroutine restarts itself, so the position is refreshed every 0.3 seconds while this
	/// object lives.
	/// </summary>
	IEnumerator CheckPosition(){
		yield return new WaitForSeconds(0.3f);
		
		int pos=1;
		// The position is 1 plus the racers ahead of the hero: more laps, or equal laps and a
		// larger totalPercent.
		for(int i=1; i< racerPositions.Length; i++){
			if( racerPositions[i].laps > racerPositions[0].laps ||
				(racerPositions[i].laps == racerPositions[0].laps &&
					racerPositions[i].totalPercent > racerPositions[0].totalPercent) ){
				pos++;
			}
		}
		
		heroPosition = pos;
			// Position sprites are named by the number itself.
			tfPos.spriteId= tfPos.GetSpriteIdByName(heroPosition.ToString());


		StartCoroutine("CheckPosition");
	}

	IEnumerator FinJugar(){

		driverAnim.Finish();
		if(heroPosition ==1){
			
			pers.animation.wrapMode= WrapMode.ClampForever;
			pers.animation.CrossFade("Win");
		}else{

			pers.animation.wrapMode= WrapMode.ClampForever;
			pers.animation.CrossFade("Lose");
		}

		yield return new WaitForSeconds(3.0f);
		MenuController controller= GameObject.Find("Controller").GetComponent("MenuController") as MenuController;
		// Sends the position, the formatted time string and the raw Timer seconds.
		controller.finJuego( heroPosition, TimeTotal, Timer);
		Debug.Log("FIN Juego-------->");
	}
}
