using System.Collections; using System.Collections.Generic; using UnityEngine; [AddComponentMenu("SolmeZo/SpaceTrackingAR")]  public class SpaceTrackingAR : MonoBehaviour {

public delegate void SpaceTrackingEvent(); public static event SpaceTrackingEvent OnCallibrated;

private static SpaceTrackingAR _instance; public static SpaceTrackingAR Instance { get { return _instance;}}

private void Awake () {_instance = this; }

public bool groundWalk = true;

	// For mat/desk tracking:
	private UnityEngine.Vector3 walkDirection;
	public UnityEngine.Transform CameraRig;
	private UnityEngine.Vector3 walk = UnityEngine.Vector3.zero;
	public float walkSpeed = 14;
	 
	
	// Gyro bool
	private bool gyroBool;
	// Our attached gyroscope
	private UnityEngine.Gyroscope gyro;
	// Rotation fix - This changes our orientation since gyroscopes use right-hand rule
	private UnityEngine.Quaternion rotFix;
	
	// Reference to this transform
	private UnityEngine.Transform _transform;
	
	// Reference point to base ground height off of - Optional
	private Vector3 referencePoint;
	
	// Original ground point
	private float originalGround;
	
	public CharacterController Character;
	public float STEPSIZE = 2;
	public float Gravity = 20;
	
	public GUIText CallibrationInstructions;
	
	
	// Empty parent object created when the script initializes
	private GameObject cameraGyroscope;
	
	// Previous screen orientation code...
	private ScreenOrientation prevScreenOrientation;
	
	void Start(){

// Reference this transform	
_transform = transform;
// The starting camera height is kept, so steps move the camera only across the ground plane.
yO = _transform.position.y;

cameraGyroscope = new GameObject("Camera Gyroscope");
// Set parent position of parent of this to camera position
cameraGyroscope.transform.position = transform.position;
// Set parent to this
transform.parent = cameraGyroscope.transform;  		

// Check if gyroscopes exist on this device
gyroBool = Input.isGyroAvailable;

originalGround = _transform.position.y;

if(gyroBool){

// Collect gyro from Input
gyro = Input.gyro;
// Enable gyroscope
Input.gyro.enabled = true;

// Set update interval to 30hz/frames per second
Input.gyro.updateInterval = 0.033333333F;

}

// Calibration runs as a coroutine so the countdown text can update between waits.
StartCoroutine(FirstBaseline());

}


private IEnumerator FirstBaseline () {

CallibrationInstructions.text = "please stand still!";
yield return new WaitForSeconds(2);

CallibrationInstructions.text = "callibrating in...";
yield return new WaitForSeconds(1);

CallibrationInstructions.text = "3";
yield return new WaitForSeconds(1);

CallibrationInstructions.text = "2";
yield return new WaitForSeconds(1);

CallibrationInstructions.text = "1";
yield return new WaitForSeconds(1);

CallibrationInstructions.text = "callibrating!";
yield return new WaitForSeconds(1);

// Collect baseline data of current accelerations for 60 frames - Please stand still while in profile view!
while(baselineCounter > 0) {

// Sixty frames of user acceleration are sampled while the player stands still.
BaselineX.Add(Input.gyro.userAcceleration.x);

BaselineY.Add(Input.gyro.userAcceleration.y);

BaselineZ.Add(Input.gyro.userAcceleration.z);

CallibrationInstructions.text = "stand still please:" + baselineCounter.ToString();
yield return new WaitForEndOfFrame();
baselineCounter--;

}

int i = 0;

// Find the total of the baseline accelerations to create an average

while(i < BaselineX.Count) {

totalX += BaselineX[i];

totalY += BaselineY[i];

totalZ += BaselineZ[i];

i++;

}

// Find the average of the baseline in each orientation
baseX = totalX/BaselineX.Count;

// Divides by the X count for all three axes. This works because the three lists always grow
// together.
baseY = totalY/BaselineX.Count;

baseZ = totalZ/BaselineX.Count;

// Callibration complete

calibrated = true;

yield return new WaitForSeconds(1);

CallibrationInstructions.text = "callibration complete!";
yield return new WaitForSeconds(1);
CallibrationInstructions.text = "please walk and play now!";

yield return new WaitForSeconds(2);

CallibrationInstructions.text = "watch out for ghosts!";

yield return new WaitForSeconds(2);

// Ghosts are released only here, after the last message, about 7 seconds after calibration itself
// finishes.
if(OnCallibrated != null) { OnCallibrated(); }

CallibrationInstructions.text = string.Empty;

}
	
	/// <summary>
	/// Callibration variables
	/// </summary>
	
	private int baselineCounter = 60;
	private List<float> BaselineX = new List<float>();
	private List<float> BaselineY = new List<float>();
	private List<float> BaselineZ = new List<float>();
	private CollisionFlags _flags;
	private float baseX;
	private float baseY;
	private float baseZ;
	
	private float totalX;
	private float totalY;
	private float totalZ;
	private float yO;
	
public GUIText Tracer1;public GUIText Tracer2;

public GUIText Tracer3;
public GUIText StepCounter;
private bool calibrated;

public bool CharacterControllerUsed;


// Track changes within the FixedUpate - This is mainly due to screen orientation conflicts!
void FixedUpdate(){

// The parent is forced to look straight down each physics step, so the gyro attitude below is
// applied relative to a fixed frame.
cameraGyroscope.transform.eulerAngles = new Vector3(90,180,0);

// Create a 180 degree rotation on the Z-axis to flip our gyro Y into landscape Y for modern 3D
rotFix = Quaternion.Euler(new Vector3(0,0,180));

if(gyroBool){
// Here we'll slerp, or move towards the target rotation over time. Change the 30 speed for faster or slower reactions to rotations
_transform.localRotation = Quaternion.Slerp(transform.localRotation, Input.gyro.attitude * rotFix, Time.deltaTime * 30);

}


//Space / ARM walking using gyroscope / accelerometer to track steps

walk = transform.position;

if(groundWalk) {

if (calibrated) {

// A step begins only when all three axes exceed their baseline by the margins given, and the step
// lock then latches.
if(Mathf.Abs(Input.gyro.userAcceleration.x) > baseX+.035f && Mathf.Abs(Input.gyro.userAcceleration.z) > baseZ+.050f && Mathf.Abs(Input.gyro.userAcceleration.y) > baseY+0.015f && !STEPLOCK) {

STEPLOCK = true;
}

// While latched, each physics step with X still above the threshold moves one STEPSIZE forward. A
// single stride can therefore move the player several steps.
if(Mathf.Abs(Input.gyro.userAcceleration.x) > baseX+.035f && STEPLOCK) {
		
		shiftcounter = 0;
		
		if(!CharacterControllerUsed) {
			
			transform.position = (transform.position + (transform.forward)*STEPSIZE);
			transform.position = new Vector3(transform.position.x,yO,transform.position.z);
		
		} else {
			walk = ((transform.forward)*STEPSIZE);
			
			_flags = Character.Move(walk);
			// The height is reset after the move so collisions or gravity cannot lift or sink the
			// camera.
			transform.position = new Vector3(transform.position.x,yO,transform.position.z);
			
		} 
		StepCount ++;

}
else {

shiftcounter++;
if(shiftcounter > 10 && STEPLOCK) {STEPLOCK = false; }

}




if(TRACE) 
{
if(Mathf.Abs(Input.gyro.userAcceleration.x) > baseX + 0.035f){Tracer1.text = (Input.gyro.userAcceleration.x - baseX) + "x";}
else{}

if(Mathf.Abs(Input.gyro.userAcceleration.y) > baseY + 0.035f){Tracer2.text = (Input.gyro.userAcceleration.y - baseY) + "y";}
else{}

if(Mathf.Abs(Input.gyro.userAcceleration.z) > baseZ + 0.035f){Tracer3.text = (Input.gyro.userAcceleration.z - baseZ) + "z";}
else{}

StepCounter.text = StepCount.ToString();
}
else { Tracer1.text = string.Empty; Tracer2.text = string.Empty; Tracer3.text = string.Empty; StepCounter.text = string.Empty; }



}}}

private int shiftcounter; private int StepCount; private bool STEPLOCK;

private IEnumerator StepUnlock() { yield return new WaitForSeconds(0.65f); STEPLOCK = false; }

public bool TRACE;
}
