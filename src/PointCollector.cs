/*
 * Raises static events when the player's controller touches collectibles, recognized by object
 * name.
 */
using System.Collections; using System.Collections.Generic; using UnityEngine; public class PointCollector : MonoBehaviour { public delegate void PointCollectorEvent(); public static event PointCollectorEvent OnBallCollected; public static event PointCollectorEvent OnSuperPowerBallCollected;

void Start () {
	
}

// Update is called once per frame
void Update () {
	
}

/// <summary>
/// The object is destroyed before the event fires; PointBall feeds scoring and SUPERPOWERBALL makes
/// ghosts edible.
/// </summary>
void OnControllerColliderHit(ControllerColliderHit hit) { if(hit.transform.name.Equals("PointBall")) { Destroy(hit.gameObject); if(OnBallCollected != null) { OnBallCollected(); } } 
	
	if(hit.transform.name.Equals("SUPERPOWERBALL")) { Destroy(hit.gameObject); if(OnSuperPowerBallCollected != null) { OnSuperPowerBallCollected(); } } }
}
