using System.Collections; using System.Collections.Generic; using UnityEngine; public class MainGhostManager : MonoBehaviour { 


public GhostController Blue; public GhostController Pink; public GhostController Orange; public GhostController Red;

void OnEnable () {
	
	SpaceTrackingAR.OnCallibrated += HandleCalibrationComplete;
	PointCollector.OnSuperPowerBallCollected += HandleOnSuperPowerBallCollected;
	
} void HandleOnSuperPowerBallCollected()  { RenderSettings.fogColor = Color.blue;  Blue.DeadGhostTime();Red.DeadGhostTime();Pink.DeadGhostTime(); Orange.DeadGhostTime();


	// All four ghosts stay edible for 10 seconds. A second power pellet within that time cancels
	// the pending end, so they get the full 10 seconds again.
	CancelInvoke("SuperPowerEnd"); Invoke("SuperPowerEnd",10); } private void SuperPowerEnd() { RenderSettings.fogColor = Color.black; Blue.AliveGhostTime();Red.AliveGhostTime();Pink.AliveGhostTime(); Orange.AliveGhostTime(); }
void OnDisable () {
	
	SpaceTrackingAR.OnCallibrated -= HandleCalibrationComplete; PointCollector.OnSuperPowerBallCollected -= HandleOnSuperPowerBallCollected;
	
}	private void HandleCalibrationComplete() {
	
	// Ghosts are released in a staggered order: blue at once, then pink, orange and red 5 seconds
	// apart.
	Blue.StartGhost(); 
	
	Invoke("StartPink",5);
	Invoke("StartOrange",10);
	Invoke("StartRed",15);
	
} private void StartPink () { Pink.StartGhost(); } private void StartOrange() { Orange.StartGhost(); } private void StartRed() { Red.StartGhost(); }

void Start () {
	
}

// Update is called once per frame
void Update () {  
}

}
