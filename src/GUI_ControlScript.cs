/*
 * Draws an on-screen steering wheel and turns touch drags into a steering value for the selected
 * car. A touch beginning inside the wheel rect captures that finger. Each frame, the change in the
 * finger's angle from straight up is added to wheelAngle, signed by which side of the centre the
 * finger is on, and the total is clamped to plus or minus maximumAngle. After release the wheel
 * eases back to zero at wheelFreeSpeed degrees per second. FixedUpdate sends GetAngle to the car,
 * or zero once input is blocked.
 */
using UnityEngine;

public class GUI_ControlScript : MonoBehaviour {
	
	public float wheelSize;
	
	public Texture2D wheelTexture;
	
	CarControl playerCar;
	
	float wheelAngle;
	
	bool wheelBeingHeld;
	
	Rect wheelPosition;
	
	Vector2 wheelCenter;
	
	float wheelTempAngle;
	
	Vector2 touchPosition;
	private CarAccident carAcc;
	
	public float maximumAngle = 500; 
	public Vector2 deltaPivot = Vector2.zero;
	public float wheelFreeSpeed = 200;
	
	int touchId = -1;

	void Awake(){
		if(PlayerPrefs.GetInt("controllerSet") == 1){
			gameObject.SetActive(false);
		}
		wheelSize = (Screen.width/3.8f);
		Invoke("wakeMe" , 0.0f);
	}
	
	private void wakeMe(){
		playerCar = InGameCarChooser.selectedCar.GetComponent<CarControl>();
		carAcc = InGameCarChooser.selectedCar.GetComponent<CarAccident>();
	}
	
	// Use this for initialization
	void Start () {
		wheelBeingHeld = false;
		wheelPosition = new Rect(Screen.width/17,Screen.height-wheelSize - Screen.height/17,wheelSize,wheelSize);
		// Touch positions have y up while GUI rects have y down, so the centre's y is flipped into
		// touch space; the touch test below flips the other way.
		wheelCenter = new Vector2(wheelPosition.x + wheelPosition.width * 0.5f,Screen.height-wheelPosition.y - wheelPosition.height * 0.5f);
		wheelAngle = 0;
	}

	public float GetAngle(){
		// Example: wheelAngle 250 with maximumAngle 500 gives -0.5, so the sign is inverted and
		// the full range is -1 to 1.
		return -wheelAngle/maximumAngle;
	}
	
	// Update is called once per frame
	void Update () {
		
		if (wheelBeingHeld){
			Touch[] allTouch = Input.touches;	
			foreach (Touch thisTouch in allTouch){
				if ( thisTouch.fingerId == touchId ){
					touchPosition = thisTouch.position;
					if ( thisTouch.phase == TouchPhase.Ended || thisTouch.phase == TouchPhase.Canceled ){
						wheelBeingHeld = false;
					}
				}
				
			}	
			
			// Rotate
			float tempAngle = Vector2.Angle(Vector2.up,touchPosition - wheelCenter);
			// Near the centre a small move swings the angle a lot, so within 20 pixels rotation is
			// skipped, though wheelTempAngle still updates.
			if (Vector2.Distance(touchPosition,wheelCenter) > 20){
				if (touchPosition.x > wheelCenter.x){
					wheelAngle -= tempAngle - wheelTempAngle;
				} else {
					wheelAngle += tempAngle - wheelTempAngle;
				}
			}
			if ( wheelAngle > maximumAngle ){
				wheelAngle = maximumAngle;
			} else if ( wheelAngle < -maximumAngle ){
				wheelAngle = -maximumAngle;
			}
			wheelTempAngle = tempAngle;
			
			
		} else {
			Touch[] allTouch = Input.touches;
			foreach (Touch thisTouch in allTouch){
				if (thisTouch.phase == TouchPhase.Began){
					if (wheelPosition.Contains(new Vector2(thisTouch.position.x,Screen.height-thisTouch.position.y))){
						wheelBeingHeld = true;
						wheelTempAngle = Vector2.Angle(Vector2.up,thisTouch.position - wheelCenter);
						touchId = thisTouch.fingerId;
					}
				}
			}
			
			if ( !Mathf.Approximately(0,wheelAngle) ){
				float deltaAngle = wheelFreeSpeed * Time.deltaTime;
				// If the step would overshoot zero, the wheel snaps to 0 instead of swinging past
				// it.
				if ( Mathf.Abs(deltaAngle) > Mathf.Abs(wheelAngle) ){
					wheelAngle = 0;
				} else if ( wheelAngle > 0 ){
					wheelAngle -= deltaAngle;
				} else {
					wheelAngle += deltaAngle;
				}
			}
		}
		
		
	}
	

	
	void OnGUI (){
		
		if(!carAcc.canInput || PauseButton._pauseStatus)
			return;
		Matrix4x4 oldMat = GUI.matrix;
		GUIUtility.RotateAroundPivot(-wheelAngle, wheelPosition.center + deltaPivot);	
		GUI.DrawTexture(wheelPosition,wheelTexture);
		GUI.matrix = oldMat;
	}
	
	void FixedUpdate(){
		// The first physics step comes before the invoked wakeMe has found the car.
		if(carAcc == null)
			return;
		if(carAcc.canInput){
			CarMain.SendInputSteer(playerCar,GetAngle());
		}
		else if(!carAcc.canInput || PauseButton._pauseStatus)
			CarMain.SendInputSteer(playerCar,0);
	}

}
