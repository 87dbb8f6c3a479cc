// Stand-in for the vehicle-physics package: no physics. CarControl keeps the last steer, motor,
// brake and gear that CarMain sent it.
using UnityEngine;

public enum Gear { Forward, Reverse }

public class CarControl : MonoBehaviour {
	public float steerInput;
	public float motorInput;
	public float brakeInput;
	public int gearInput;
}

public static class CarMain {
	public static void SendInputSteer(CarControl car, float steer) {
		car.steerInput = steer;
	}

	public static void SendInputMotor(CarControl car, float motor) {
		car.motorInput = motor;
	}

	public static void SendInputBrake(CarControl car, float brake) {
		car.brakeInput = brake;
	}

	public static void SendInputGear(CarControl car, int gear) {
		car.gearInput = gear;
	}
}

public class CarSound : MonoBehaviour {
}

public class CamSmoothFollow : MonoBehaviour {
	public Transform target;
}
