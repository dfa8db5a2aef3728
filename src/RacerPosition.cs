/*
 * Tracks one car's progress around a circuit whose checkpoints are the racePath children named "1"
 * to N. Touching a Path-tagged checkpoint updates the current checkpoint, direction and lap count,
 * while Update turns the checkpoint index and distances into totalPercent for ranking. StartRace
 * and FinishRace give control to, or take it from, the AI driver or the player input.
 */
using UnityEngine;
using System.Collections;

public class RacerPosition : MonoBehaviour {
	public GameObject racePath;

	public int laps=0;
	public float lapPercent=0;
	private float lastLapPercent=0;
	private int percentCounter=0;
	public bool isWrongDirection = false;
	public bool isInit = false;

	private int id = 1;

	private int racePathCount;
	public AIMotorMapping aiMotorMapping;
	public AIRespawnController aiRespawn;
	public CarControl carControl;
	public AIDriverController aiDriveControl;
	public DriverAnim driverAnim;
	public bool isFinished;
	public int lastpointid=0;
	public int totalLaps;
	public bool iscomputer=false;
	public float totalPercent= 0;
	public int idWrongEtapa=0;
	private bool checkOnEnter = true;
	private float bonusForce = 4;
	private float lastavance=0;
	private int penalizacion=0;

	// Use this for initialization
	void Start () {
			racePathCount = racePath.transform.childCount;
		id = 1;
		// Starting from N makes the first touch of checkpoint 1 read as a forward wrap.
		lastpointid = racePathCount;


		aiMotorMapping = this.GetComponent<AIMotorMapping>();
		aiRespawn = this.GetComponent<AIRespawnController>();
		aiDriveControl = this.GetComponent<AIDriverController>();
		carControl= this.GetComponent<CarControl>();
		driverAnim= this.GetComponent<DriverAnim>();
		aIDriverMotor= this.GetComponent<AIDriverMotor>();
		

		if(aiDriveControl){
			aiDriveControl.active = false;
		}else{
			carControl.readUserInput = false;
		}
	}


	// Update is called once per frame
	bool[] isRightCircuit = new bool[3];



	void Update () {

		// Before the start, an AI car is re-braked every frame.
		if(preparados){
		if(aiDriveControl){
			aiDriveControl.active = false;
						aiMotorMapping.steerInput = 0;
			aiMotorMapping.motorInput = 0;
			aiMotorMapping.brakeInput = 1;
		}
		}

		// isInit is set on first touching checkpoint 1, so progress stays zero before that.
		if(isInit){

		float dist= Vector3.Distance(this.transform.position, racePath.transform.FindChild(id+"").transform.position);
		
		int next= id+1;
		if(next>racePathCount){
			next= 1;
		}
		
		float dist2= Vector3.Distance(this.transform.position, racePath.transform.FindChild(next+"").transform.position);
		
		
		lapPercent = ((float)id/racePathCount);
		lapPercentThis = ((float)id/racePathCount);
		float currentpercent =(dist/(dist+dist2));
		// Each checkpoint is worth 1/N of a lap, plus the share of the way past it. Example: N 10,
		// id 3, 2 units from checkpoint 3 and 6 from checkpoint 4 gives 0.3 + 0.25/10 = 0.325.
		totalPercent= lapPercent+((currentpercent)/racePathCount+penalizacion);
		totalPercentThis= lapPercentThis+((currentpercent)/racePathCount+penalizacion);

		// A car going backwards ranks with zero progress, and its zero lapPercent blocks lap
		// counting.
		if(isWrongDirection){
			totalPercent =0;
			lapPercent =0;
		}
		}
		

		
	}
	bool preparados= true;
	public void StartRace(){
		preparados= false;
		if(aiDriveControl){
			aiDriveControl.active = true;
		}else{
			carControl.readUserInput = true;

			this.gameObject.SendMessage("isWrongFalse");
			isWrongDirection = false;
		}
	}

	public void FinishRace(){
		preparados= true;
		if(aiDriveControl){
			aiDriveControl.active = false;
			aiMotorMapping.steerInput = 0;
			aiMotorMapping.motorInput = 0;
			aiMotorMapping.brakeInput = 1;
		}else{
			carControl.readUserInput = false;

		}
	}

	public string getName(){
		return this.name;
	}

	IEnumerator NormalMode()
	{
		yield return new WaitForSeconds(3f);
		carControl.motorPerformancePeak -= bonusForce;
		carControl.maxSpeed -= bonusForce;

	}
	
	IEnumerator DoDelay()
	{
		yield return new WaitForSeconds(0.5f);
		checkOnEnter= true;
		
	}

	private int count=0;
	private float lapPercentThis;
	private float totalPercentThis;
	private float lastTotalPercentThis;
	private bool nyapa=false;
	private AIDriverMotor aIDriverMotor;
	void OnTriggerEnter(Collider other){

		if(other.tag == "Path"){


			id = int.Parse(other.name);

			if(id==1){
				isInit= true;
			}

			// Re-entering the same checkpoint changes nothing.
			if(id!=lastpointid){

				if(!iscomputer){
					Debug.Log(lastpointid+"/"+id);
				}

				// These cases unwrap the N-to-1 boundary: N to 1 compares 0 < 1 as forward, 1 to N
				// compares N+1 > N as backward.
				if(lastpointid== racePathCount &&
				   id== 1){
					lastpointid = 0;
				}
				if(lastpointid==1&& id == racePathCount){
					lastpointid= racePathCount+1;
				}
				if(lastpointid<id){
					if(!iscomputer){
						Debug.Log("Arriba");
						this.gameObject.SendMessage("isWrongFalse");
						if(isWrongDirection){
							isWrongDirection = false;
						}
					}
				}else {
					// Computer cars never set isWrongDirection.
					if(!iscomputer){
						Debug.Log("Abajo");
						this.gameObject.SendMessage("isWrongTrue");
						isWrongDirection = true;
						idWrongEtapa =  id;
					}
				}
				// lapPercent still holds the previous checkpoint's value, so it is 1 only when
				// crossing from N to 1; the first crossing of 1 adds no lap, as lapPercent is
				// still 0.
				if(lapPercent >=1 && 
				   !isWrongDirection){
					

					if(!iscomputer){
						Debug.Log("SUMA LAP para:"+this.name+"/"+totalPercent);
					}
					

					laps ++;
					if(!iscomputer){

						this.gameObject.SendMessage("sumalaps",laps);
					}

				}
				lastpointid= id;
			}
			
		}
	}
	

}
