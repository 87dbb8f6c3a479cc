/*
 * Turns touches on three on-screen zones into gas, brake and gear input for the player's car, and
 * draws those zones with IMGUI. Awake sizes the zones from the screen width and schedules wakeMe.
 * wakeMe looks up the car's CarControl and CarAccident components. Update reads touches into the
 * motor, brake and gear state. FixedUpdate forwards motor and brake to CarMain each physics step,
 * or forces a full stop while CarAccident blocks input.
 */
using UnityEngine;

public class GUI_GasBrake : MonoBehaviour
{
	public Texture2D gasTexture;
	public Texture2D brakeTexture;
	public Texture2D[] gearTextures;
	public Texture2D handBrakeTexture;
	
	private Rect brakeRect,gasRect,gearRect,handBrakeRect;
	
	private Texture2D gearTex;
	
	private int TouchID = -1;
	private CarControl playerCar;
	private CarAccident carAcc;
	
	private float SpeedMS;
	private float motor;
	private float brake;

    private void Awake()
    {
        // All sizes scale with Screen.width only. At a width of 1700, the gas zone is 1700/15 ≈
        // 113 wide and 1700/6 ≈ 283 tall, with its left edge at 1700 − 100 − 113 ≈ 1487. The
        // offsets are in GUI coordinates, where y grows downward.
        gasRect = new Rect(Screen.width - Screen.width / 17f - Screen.width / 15f, Screen.height - Screen.width / 17f - Screen.width / 6f, Screen.width / 15f, Screen.width / 6f);
        brakeRect = new Rect(Screen.width - Screen.width / 17f - Screen.width / 15f - Screen.width / 17f - Screen.width / 9.34f, Screen.height - Screen.width / 17f - Screen.width / 13.30f, Screen.width / 9.34f, Screen.width / 13.30f);
        gearRect = new Rect(Screen.width - Screen.width / 17f - Screen.width / 9.83f, Screen.height - Screen.width / 17f * 3f - Screen.width / 13.30f - Screen.width / 6.5f, Screen.width / 9.83f, Screen.width / 6.5f);
        gearTex = gearTextures[0];
        // The lookup is delayed by 0.1 s. Until wakeMe runs, playerCar and carAcc stay null, and
        // Update, OnGUI and FixedUpdate all return early.
        Invoke("wakeMe", 0.1f);
    }

    void wakeMe()
	{
		playerCar=InGameCarChooser.selectedCar.GetComponent<CarControl>();
		carAcc=InGameCarChooser.selectedCar.GetComponent<CarAccident>();
		// This matches the gear to gearTextures[0], which Update treats as the forward texture.
		CarMain.SendInputGear(playerCar,(int) Gear.Forward);
	}
	
	void OnGUI ()
	{
		// Nothing until wakeMe has found the car.
		if(carAcc == null)
			return;
		if(carAcc.canInput&&!PauseButton._pauseStatus){
		GUI.DrawTexture (brakeRect, brakeTexture);
		GUI.DrawTexture (gasRect, gasTexture);
		GUI.DrawTexture (gearRect, gearTex);
		}
	}

    void Update()
    {
        if (playerCar == null)
            return;
        foreach (Touch t in Input.touches)
        {
            // Touch positions have y measured from the bottom of the screen, so y is flipped to
            // compare against the GUI-space rects.
            if (gasRect.Contains(new Vector2(t.position.x, Screen.height - t.position.y)))
            {
                // The finger that last touched gas or brake is remembered, so only its release
                // resets the pedals.
                TouchID = t.fingerId;
                motor = 1;
                brake = 0;
            }
            else if (brakeRect.Contains(new Vector2(t.position.x, Screen.height - t.position.y)))
            {
                TouchID = t.fingerId;
                motor = 0;
                brake = 1f;
            }

            if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled)
            {
                if (t.fingerId == TouchID)
                {
                    motor = 0;
                    // On release the car coasts with a tiny brake value rather than zero.
                    brake = 0.005f;
                }
            }

            // The gear toggles only on a new touch, and only when the car is nearly stopped.
            // SpeedMS is still the previous frame's value at this point, because it is recomputed
            // after the loop.
            if (gearRect.Contains(new Vector2(t.position.x, Screen.height - t.position.y)) && t.phase == TouchPhase.Began && Mathf.Abs(SpeedMS) < 0.2f)
            {
                // The current gear is tracked by which texture is shown, compared by reference
                // against the two array entries.
                if (gearTex == gearTextures[0])
                {
                    CarMain.SendInputGear(playerCar, (int)Gear.Reverse);
                    gearTex = gearTextures[1];
                }
                else if (gearTex == gearTextures[1])
                {
                    CarMain.SendInputGear(playerCar, (int)Gear.Forward);
                    gearTex = gearTextures[0];
                }
            }
        }
        // This is the velocity projected onto the car's forward and right axes. The magnitude is
        // the speed in the car's horizontal plane, and it ignores vertical motion.
        SpeedMS = new Vector2(Vector3.Dot(playerCar.gameObject.rigidbody.velocity, playerCar.gameObject.transform.forward),
		                      Vector3.Dot(playerCar.gameObject.rigidbody.velocity, playerCar.gameObject.transform.right)).magnitude;
    }

    void FixedUpdate()
    {
        if (carAcc == null)
            return;
        if (carAcc.canInput)
        {
            // Input is sent in FixedUpdate so the pedal values reach the car once per physics
            // step.
            CarMain.SendInputMotor(playerCar, motor);
            CarMain.SendInputBrake(playerCar, brake);
        }
        else if ((!carAcc.canInput) || PauseButton._pauseStatus)
        {
            // While input is blocked, the motor is cut and the car is held at full brake.
            CarMain.SendInputMotor(playerCar, 0);
            CarMain.SendInputBrake(playerCar, 1f);
        }
    }
}
