// Stand-in for the vehicle-physics package's CarControl and the AI-driver package's components:
// they keep the inputs that the game hands them. There is no driving physics and no AI driving.
using UnityEngine;

public class CarControl : MonoBehaviour {
	public bool readUserInput = true;
	public float motorPerformancePeak = 5800;
	public float maxSpeed = 50;
	public float motorInput;
	public float brakeInput;

	// 1 accelerates, -1 brakes, 0 lets go; taken only while the car reads the player's input.
	public void setAccelera (int accelera) {
		int valor = readUserInput ? accelera : 0;
		motorInput = valor > 0 ? 1 : 0;
		brakeInput = valor < 0 ? 1 : 0;
	}
}

public class AIDriverController : MonoBehaviour {
	public bool active = true;
}

public class AIMotorMapping : MonoBehaviour {
	public float steerInput;
	public float motorInput;
	public float brakeInput;
}

public class AIRespawnController : MonoBehaviour {
}

public class AIDriverMotor : MonoBehaviour {
}
